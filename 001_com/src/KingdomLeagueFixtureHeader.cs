/*
 * Header above one fixture day. The day label reads "today" or shows the day number. The note
 * shows the time left in the current war, "complete" for past days, or the local start time for
 * future days. PopulateFixtureDay stores the stage and the 1-based day and renders once, and
 * Unity's per-frame Update keeps the countdown and labels current as the stage's DayIndex
 * advances.
 */
using com.torvinex.wolf.config;
using Wolf;

public class KingdomLeagueFixtureHeader : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField] private UILabel dayLabel;
    [UnityEngine.SerializeField] private UILabel noteLabel;

    private KingdomLeagueStage kingdomLeague;
    /// <summary>
    /// Day is 1-based, while the stage's DayIndex is 0-based.
    /// </summary>
    private int day;

    public void PopulateFixtureDay(KingdomLeagueStage kingdomLeague, int day)
    {
        this.kingdomLeague = kingdomLeague;
        this.day = day;

        Update();
    }

    private void Update()
    {
        if (kingdomLeague == null)
        {
            return;
        }

        // For example, day 3 gives dayIndex 2. If DayIndex is 2 the day is today, 3 means
        // complete, and 1 means it has not started yet.
        int dayIndex = day - 1;

        if (kingdomLeague.DayIndex == dayIndex)
        {
            PopulateUtil.Populate(dayLabel, Lang.Tran("kl-today", "day", day.ToString(), "TODAY"));
        }
        else 
        {
            PopulateUtil.Populate(dayLabel, Lang.Tran("kl-day", "day", day.ToString(), "Day [day]"));
        }

        if (kingdomLeague.DayIndex == dayIndex)
        {
            // The countdown comes from the session's current war, not from this stage.
            var warStage = Session.Instance.Contests.War;
            if (warStage is WarStageInProgress)
            {
                var timeToAdvance = warStage.GetTimeToExpire();
                // Once the expiry time has passed, the note is emptied instead of showing a
                // non-positive time.
                if (timeToAdvance.TotalSeconds > 0)
                {
                    PopulateUtil.Populate(noteLabel, Lang.Tran("kl-remaining", "time", DateUtils.CreateFriendlyTimeSpanString(timeToAdvance, string.Empty, false), "[time] REMAINING"));
                }
                else
                {
                    PopulateUtil.Populate(noteLabel, string.Empty);
                }
                
            }
            else
            {
                PopulateUtil.Populate(noteLabel, string.Empty);
            }
        }
        else if (kingdomLeague.DayIndex > dayIndex)
        {
            PopulateUtil.Populate(noteLabel, Lang.Tran("kl-complete", "COMPLETE"));
        }
        else
        {
            
            var startDate = kingdomLeague.GetStartDateForFixtureDay(dayIndex);
            // The fixture start is converted from server time to local time before formatting.
            var localDate = BasicServerTime.Instance.ServerToLocalTime(startDate);
            var text = DateUtils.CreateFriendlyDateString(localDate);

            PopulateUtil.Populate(noteLabel, Lang.Tran("kl-beginsat", "time", text, "RAID BEGINS AT [time]"));
        }
    }
}
