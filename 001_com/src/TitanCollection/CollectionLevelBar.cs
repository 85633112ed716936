/*
 * Shows progress from the current collection level to the next. A translated label gives the
 * points still needed and the next level number. A bar sprite's width tweens from zero to the
 * share of the level already earned.
 */
using System.Collections.Generic;

using com.torvinex.wolf.config;

using Holoville.HOTween;
using Holoville.HOTween.Core;

using UnityEngine;

namespace TitanCollection
{
    public class CollectionLevelBar : MonoBehaviour
    {
        [SerializeField] private UILabel ToNextLevelLabel;
        [SerializeField] private UISprite Bar;
        [SerializeField] private float TweenTime = 1.0f;

        public int VisibleLevel { get; set; }	// We use this for the tween, so don't rename/delete it.

        /// <summary>
        /// The full bar width is read in Awake, which Unity runs before Start sets the bar to zero,
        /// so the fill scales against the inspector width.
        /// </summary>
        private int OriginalWidth;

        private void Awake()
        {
            if( Bar != null )
            {
                OriginalWidth = Bar.width;
            }
        }
        private void Start()
        {
            var summary = Utils.GetCollectionLevel();

            if( ToNextLevelLabel != null )
            {
                var dict = new Dictionary<string, string>
                {
                    { "points", summary.PointsToNextLevel.ToString() },
                    { "level", ( 1 + summary.NextLevel ).ToString() },
                };
                
                ToNextLevelLabel.text = Lang.Tran( "titan-collection-to-next-level", dict );
            }

            if( Bar != null )
            {
                Bar.width = 0;
                // For example, with CurrentLevelPoints 100, NextLevelPoints 200 and CurrentPoints
                // 150, percent is 0.5, so an OriginalWidth of 300 tweens VisibleLevel up to 150.
                float percent = (float)( summary.CurrentPoints - summary.CurrentLevelPoints) / ( summary.NextLevelPoints - summary.CurrentLevelPoints );
                int width = (int)( OriginalWidth * percent );
                var parms = new TweenParms();
                parms.NewProp( "VisibleLevel", width );
                parms.OnUpdate( OnLevelChanged );
                HOTween.To( this, TweenTime, parms );
            }
        }

        private void OnLevelChanged()
        {
            if( this != null )	// dialog can be destroyed before tween completes
            {
                Bar.width = VisibleLevel;
            }
        }
    }
}
