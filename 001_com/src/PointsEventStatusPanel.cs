/*
 * Lists an event's totaliser tiers in a pooled table, highest requirement first, with an empty row
 * at the end, and scrolls toward the next tier the player has not reached. A target in the middle
 * of the list is scrolled to during Populate. A first or last tier target is stored in flags that
 * OnEnable turns into a coroutine scroll. Refresh updates the countdown and only the rows that are
 * currently visible.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class PointsEventStatusPanel : MonoBehaviour
{
    [SerializeField] SAPooledUITable grid;
    [SerializeField] PointsEventStatusPanelItem itemPrefab;
    [SerializeField] Countdown countdownTimer;
    [SerializeField] int widthBuffer = 100;

    com.torvinex.wolf.liveconfig.PointsEvent pointsEvent;
    bool scrollToBottom;
    bool scrollToTop;

    public void Populate(com.torvinex.wolf.liveconfig.PointsEvent eventData, long timeStamp)
    {
        pointsEvent = eventData;
        // Each call adds widthBuffer to the table width.
        grid.width += widthBuffer;

        List<com.torvinex.wolf.liveconfig.TotaliserReward> items = new List<com.torvinex.wolf.liveconfig.TotaliserReward>(pointsEvent.totaliserRewards);
        items.Sort(brs);

        float currentBalance = PointsEventExtension.GetCurrentScore(pointsEvent);
        // Because the list is sorted descending, this finds the cheapest tier still above the
        // balance: requirements 300, 200, 100 with a balance of 150 give 1, and reaching every
        // tier gives -1.
        int currentValueIndex = items.FindLastIndex(x => x.eventPointsRequired > currentBalance);
#pragma warning disable 0618
        // Added after the search, so items.Count - 2 is the index of the last real tier.
        items.Add(null);
#pragma warning restore 0618
        grid.Populate(itemPrefab, items, (panel, item) => { panel.Populate(this, pointsEvent, item, timeStamp); } );

        if(currentValueIndex > 0 && currentValueIndex < items.Count - 2)
            grid.ScrollToIndex(currentValueIndex - 1, 20f);
        scrollToTop = (currentValueIndex == 0);
        scrollToBottom = (currentValueIndex == items.Count - 2);

        Refresh(pointsEvent, timeStamp);
    }

    void OnEnable()
    {
        if(grid != null && grid.ScrollView != null)
        {
            if(scrollToBottom)
                StartCoroutine(Scroll(Vector3.up));
            if(scrollToTop)
                StartCoroutine(Scroll(Vector3.down));
        }

        scrollToBottom = false;
        scrollToTop = false;
    }

    IEnumerator Scroll(Vector3 direction)
    {
        // Waits a frame for layout, moves the view by twice the bounds height, then
        // RestrictWithinBounds clamps it to that end.
        yield return null;

        float offsetSize = grid.ScrollView.bounds.size.y;
        grid.ScrollView.transform.localPosition += direction * offsetSize * 2;
    
        yield return null;
        grid.ScrollView.RestrictWithinBounds(true);
    }

    public void Refresh(com.torvinex.wolf.liveconfig.PointsEvent eventData, long timeStamp)
    {
        pointsEvent = eventData;
        PointsEventExtension.SetupCountdown(pointsEvent, countdownTimer, timeStamp);

        if(grid != null)
        {
            foreach(GameObject visibleCell in grid.VisibleCells)
            {
                PointsEventStatusPanelItem panel = visibleCell.GetComponent<PointsEventStatusPanelItem>();
                panel.Refresh(eventData, timeStamp);
            }
        }
    }

    /// <summary>
    /// Sorts descending by eventPointsRequired: the larger requirement returns -1 and comes first.
    /// </summary>
    static System.Comparison<com.torvinex.wolf.liveconfig.TotaliserReward> brs = delegate(com.torvinex.wolf.liveconfig.TotaliserReward x, com.torvinex.wolf.liveconfig.TotaliserReward y)
    {
        if(x.eventPointsRequired > y.eventPointsRequired) return -1;
        if(x.eventPointsRequired < y.eventPointsRequired) return 1;
        return 0;
    };
 
}
