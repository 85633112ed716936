/*
 * Opens the titan collection leaderboard dialog set in the UI config by firing a show-dialog
 * event, and does nothing without a session.
 */
using com.torvinex.wolf.config;

using UnityEngine;

namespace TitanCollection
{
    public class TitanCollectionLeaderboardButton : MonoBehaviour
    {
        public void OnClick()
        {
            if( Session.HasInstance )
            {
                var dialog = Config.Shared.uiConfig.titanCollectionLeaderboard;
                Session.Instance.UiEvents.Fire( new OnShowDialog( dialog ) );
            }
        }
    }
}
