/*
 * Shows the player's titan collection level on this object's UILabel, either inside the translated
 * level title or as the bare number. The whole object is deactivated when the
 * ancientCollectionLeaderboard feature flag is off.
 */
using System.Collections.Generic;

using com.torvinex.wolf.config;

using UnityEngine;

namespace TitanCollection
{
    public class CollectionLevel : MonoBehaviour
    {
        [SerializeField] private bool DisplayTitle = true;
        
        private void Start()
        {
            if( FeatureFlags.CheckFlag( "ancientCollectionLeaderboard" ) )
            {
                var label = gameObject.GetComponent<UILabel>();
                if( label != null )
                {
                    var summary = Utils.GetCollectionLevel();
                    // The level shown is CurrentLevel plus one, so a summary level of 0 reads as
                    // 1.
                    string value = StringUtils.AddCommasToNumber( summary.CurrentLevel + 1 );
                    if( DisplayTitle )
                    {
                        var dict = new Dictionary<string, string>
                        {
                            { "level",  value }
                        };
                        label.text = Lang.Tran( "titan-collection-level", dict );
                    }
                    else
                    {
                        label.text = value;
                    }
                }
            }
            else
            {
                gameObject.SetActive( false );
            }
        }
    }
}
