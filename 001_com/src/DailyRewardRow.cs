/*
 * Lays out one row of up to seven day cells in the reward calendar.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class DailyRewardRow : MonoBehaviour {
    public const int rowSize = 7;
    
    [SerializeField]
    private Transform container = null;
    [SerializeField]
    private float itemSpace = 0;
    
    DailyRewardItem[] itemList = null;
    
    /// <summary>
    /// The cells are created on the first call only and reused after that, spaced itemSpace apart
    /// along x. Row 1 covers reward indices 7 to 13, and an index past the schedule's end gets a
    /// null reward, which hides that cell.
    /// </summary>
    public void Setup(DailyRewardSchedule schedule, DailyRewardItem itemPrefab, int rowIndex, int currentIndex) {
        if (itemList == null) {
            itemList = new DailyRewardItem[rowSize];
            for (int i = 0; i < rowSize; ++i) {
                var itemObject = (GameObject)ResourceLoader.Instantiate(itemPrefab.gameObject);
                itemObject.transform.parent = container;
                itemObject.transform.localScale = Vector3.one;
                itemObject.transform.localPosition = new Vector3(itemSpace * i, 0, 0);
                var item = itemObject.GetComponent<DailyRewardItem>();
                itemList[i] = item;
            }
        }
        for (int i = 0; i < rowSize; ++i) {
            var itemIndex = (rowIndex * rowSize) + i;
            var template = itemIndex < schedule.rewards.Length ? schedule.rewards[itemIndex] : null;
            itemList[i].Setup(template, itemIndex, currentIndex);
        }
    }
}
