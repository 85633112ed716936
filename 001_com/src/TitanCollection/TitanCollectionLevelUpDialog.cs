/*
 * Counts the level number up from the level the player last saw to the current collection level
 * each time the dialog is enabled. It then records the new level, so the next showing starts from
 * it.
 */
using com.torvinex.wolf.config;

using Holoville.HOTween;
using Holoville.HOTween.Core;

using UnityEngine;

namespace TitanCollection
{
    public class TitanCollectionLevelUpDialog : BaseDialog
    {
        [SerializeField] private UILabel LevelNumber;
        [SerializeField] private float TweenTime = 1.0f;

        public int VisibleLevel { get; set; }	// We use this for the tween, so don't rename/delete it.

        public void OnEnable()
        {
            if( LevelNumber != null )
            {
                VisibleLevel = GetOldLevel();
                var newLevel = GetCurrentLevel();
                var parms = new TweenParms();
                parms.NewProp( "VisibleLevel", newLevel );
                parms.OnUpdate( OnLevelChanged );
                HOTween.To( this, TweenTime, parms );
                // Stored as soon as the tween starts rather than when it ends, so closing the
                // dialog early still counts the level as seen.
                DeviceSettings.LastViewedTitanCollectionLevel = newLevel;
            }
        }

        private void OnLevelChanged()
        {
            if( this != null )	// dialog can be destroyed before tween completes
            {
                LevelNumber.text = VisibleLevel.ToString();
            }
        }

        private int GetOldLevel()
        {
            return DeviceSettings.LastViewedTitanCollectionLevel;
        }

        private int GetCurrentLevel()
        {
            // One-based like the CollectionLevel label: a summary level of 4 is shown and saved as
            // 5.
            return Utils.GetCollectionLevel().CurrentLevel + 1;
        }
    }
}
