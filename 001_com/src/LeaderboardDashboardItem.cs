/*
 * Drives one leaderboard tile on a dashboard. Setup stores the type, sets the title, wires the
 * button and shows the loading overlay. Populate then fills the viewer's own row and a fixed set
 * of row slots from a LeaderboardDataTO, and switches the overlays; SetNoData is the route taken
 * when no result arrives. Setup has to run before Populate, because Populate hands the stored Type
 * to every row it fills. Row slots are existing LeaderboardItem objects filled in array order, and
 * slots left over are hidden.
 */
using System;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class LeaderboardDashboardItem : MonoBehaviour
{
    public GameObject NoDataOverlay;
    public GameObject LoadingOverlay;
    public ButtonSymbol Button;
    public UILabel LeaderboardTitleLabel;
    public LeaderboardItem MyLeaderboardItem;

    /// <summary>
    /// Preset row slots. Result rows beyond this count are dropped. With the default empty array,
    /// PopulateItems returns true without touching anything.
    /// </summary>
    public LeaderboardItem[] items = new LeaderboardItem[0];

    public LeaderboardType Type { get; private set; }

    public int cellsWide = 1;
    public int cellsHigh = 1;

    public UIWidget Widget
    {
        // Looked up on every access rather than cached.
        get { return this.GetComponent<UIWidget>(); }
    }

    public void Setup(LeaderboardDashboardConfig config)
    {
        Type = config.type;
        PopulateUtil.Populate(LeaderboardTitleLabel, Lang.Tran(config.title));

        // The lambda reads items when the button is clicked, not when Setup runs. It forwards the
        // Item of every slot at that moment, hidden slots included.
        Button.ResetOnClick(sym =>
        {
            var itemLoader = SingleLeaderboardDialog.Show().Setup(config);
            itemLoader.AddItems(items.ToList().ConvertAll<object>(i => i.Item));
        });

        // The overlays are optional. Unity's bool conversion also treats destroyed objects as
        // missing.
        if (LoadingOverlay)
        {
            LoadingOverlay.SetActive(true);
        }
        if (NoDataOverlay)
        {
            NoDataOverlay.SetActive(false);
        }
    }

    public void Populate(LeaderboardDataTO leaderboardResult)
    {
        var singlePopulated = false;

        // The own row is chosen by priority: player entry first, then alliance entry, then a bare
        // position, and otherwise it is hidden.
        if (MyLeaderboardItem != null)
        {
            MyLeaderboardItem.SetLeaderboardType(Type);

            if (leaderboardResult.myItem != null)
            {
                MyLeaderboardItem.gameObject.SetActive(true);
                // Result positions are 1-based while Populate takes a 0-based index, so position 1
                // becomes index 0.
                MyLeaderboardItem.Populate(leaderboardResult.myItem, leaderboardResult.myItem.position - 1);
                singlePopulated = true;
            }
            else if (leaderboardResult.myAllianceItem != null)
            {
                MyLeaderboardItem.gameObject.SetActive(true);
                var alliance = Session.Instance.Alliances.PopulateFromTO(leaderboardResult.myAllianceItem.alliance);
                MyLeaderboardItem.Populate(alliance, leaderboardResult.myAllianceItem.position - 1, () =>
                {
                    // Guards against the tile having been destroyed before the row's callback
                    // fires.
                    if (this)
                        RootUI.Instance.CloseAllDialogs();
                });
                singlePopulated = true;
            }
            else if (leaderboardResult.myPosition > 0)
            {
                MyLeaderboardItem.gameObject.SetActive(true);
                // When only a position is known, a placeholder with zero scores is shown.
                // singlePopulated stays false, so the no-data overlay can still appear if the
                // lists are empty.
                MyLeaderboardItem.Populate(new PlayerLeaderBoardItemTO()
                {
                    score = 0,
                    score64 = 0,
                    position = leaderboardResult.myPosition
                }, leaderboardResult.myPosition - 1);
            }
            else
            {
                MyLeaderboardItem.gameObject.SetActive(false);
            }
        }

        var itemsPopulated = PopulateItems(leaderboardResult);

        if (LoadingOverlay)
        {
            LoadingOverlay.SetActive(false);
        }
        if (NoDataOverlay)
        {
            // The overlay appears only if neither the own row nor the list produced anything.
            // PopulateItems returns true when there are no slots, so a tile without slots never
            // shows it here.
            NoDataOverlay.SetActive(!(singlePopulated || itemsPopulated));
        }
    }

    public void SetNoData()
    {
        if (LoadingOverlay)
        {
            LoadingOverlay.SetActive(false);
        }
        if (NoDataOverlay)
        {
            NoDataOverlay.SetActive(true);
        }
    }

    /// <summary>
    /// Player rows take precedence over alliance rows. This returns false only when slots exist and
    /// the result has neither kind of row.
    /// </summary>
    private bool PopulateItems(LeaderboardDataTO leaderboardResult)
    {
        if (items != null && items.Length > 0)
        {
            var populated = true;
            // One enumerator is shared by the fill loop and the hide loop below, so hiding resumes
            // at the first slot that was not filled.
            var itemsEnumerator = items.GetEnumerator();
            if (leaderboardResult.items != null && leaderboardResult.items.Length > 0)
            {
                var count = 0;
                foreach (var item in leaderboardResult.items)
                {
                    if (itemsEnumerator.MoveNext())
                    {
                        var leaderboardItem = (LeaderboardItem)itemsEnumerator.Current;
                        leaderboardItem.SetLeaderboardType(Type);
                        // The rank index comes from list order, counting from 0, not from the
                        // entry's position field.
                        leaderboardItem.Populate(item, count++);
                        leaderboardItem.gameObject.SetActive(true);

                    }
                    else
                    {
                        // Every slot is used, so there is nothing left to hide.
                        return true;
                    }
                }
            }
            else if (leaderboardResult.allianceItems != null && leaderboardResult.allianceItems.Length > 0)
            {
                var count = 0;
                foreach (var allianceItem in leaderboardResult.allianceItems)
                {
                    if (itemsEnumerator.MoveNext())
                    {
                        var leaderboardItem = (LeaderboardItem)itemsEnumerator.Current;
                        leaderboardItem.SetLeaderboardType(Type);

                        if (allianceItem.alliance != null)
                        {
                            var alliance = Session.Instance.Alliances.PopulateFromTO(allianceItem.alliance);
                            leaderboardItem.Populate(alliance, count++, null);
                            leaderboardItem.gameObject.SetActive(true);
                        }
                        else
                        {
                            // Returns at the first entry with no alliance, without reaching the
                            // hide loop below.
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                populated = false;
            }

            // Hides the remaining slots. For example, 10 slots and 3 rows leave slots 4 to 10
            // inactive.
            while (itemsEnumerator.MoveNext())
            {
                var leaderboardItem = (LeaderboardItem)itemsEnumerator.Current;
                leaderboardItem.gameObject.SetActive(false);
            }

            return populated;
        }

        return true;
    }
}
