/*
 * Plays the new-record sound and fills the labels with the new best streak and the previous
 * record. Setup has to run before Start, or the default of -1 leaves the labels unset or empty.
 */
using UnityEngine;

public class BattleStreakNewDialog : MonoBehaviour
{
    [SerializeField]
    private UILabel streakLabel;

    [SerializeField]
    private UILabel oldStreakLabel;

    private int bestStreakNow  = -1;
    private int bestStreakBefore = -1;

    private void Start()
    {
        Sound.PostEvent("new_streak_record", null);

        if (bestStreakNow != -1 && streakLabel != null)
        {
            PopulateUtil.Populate(streakLabel, bestStreakNow.AddCommasToNumber());
        }

        // The previous record is shown only when the new best is above 1; otherwise the label is
        // blanked.
        if (bestStreakNow > 1 && oldStreakLabel != null)
        {
            PopulateUtil.Populate(oldStreakLabel, Lang.Tran("battle-streak-prev", "streak", StringUtils.AddCommasToNumber(bestStreakBefore), "ALL TIME STREAK RECORD: [streak]"));
        }
        else
        {
            PopulateUtil.Populate(oldStreakLabel, string.Empty);
        }
    }

    public void Setup(int bestStreakNow, int bestStreakBefore)
    {
        this.bestStreakNow = bestStreakNow;
        this.bestStreakBefore = bestStreakBefore;
    }
}
