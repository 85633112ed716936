/*
 * Fills a horizontal pooled table with one cell for each titan collection badge in the shared
 * config. Each cell shows the badge sprite tinted by its hex colour, a translated name and a
 * translated ranking description. Setup hands the badge array and PopulateCell to the table.
 * PopulateCell works out whether the badge is the final array entry and passes that flag into
 * CollectionBadgeInfo.Populate.
 */
using System.Collections.Generic;

using com.torvinex.wolf.config;

using UnityEngine;

namespace TitanCollection
{
    public class CollectionBadgeInfo : MonoBehaviour
    {
        [SerializeField] private UISprite Badge;
        [SerializeField] private GameObject CurrentLevelBanner;
        [SerializeField] private UILabel Title;
        [SerializeField] private UILabel Descripton;

        public void Populate( com.torvinex.wolf.config.TitanCollectionBadge badge, bool isLast )
        {
            // CurrentLevelBanner is switched off for every badge, and nothing in these classes
            // turns it on again.
            GameObjectUtils.SetActiveIfExists( CurrentLevelBanner, false );
            
            if( Badge != null )
            {
                ResourceLoader.Instance.LoadInto( Badge, badge.badge_id, true );
                Badge.color = UnityStringUtils.GetColorFromHexString( badge.color );
            }

            if( Title != null )
            {
                Title.text = Lang.Tran( badge.name );
            }

            if( Descripton != null )
            {
                // For example, toPosition 11 and fromPosition 26 give first 11 and last 25, shown
                // as a range. toPosition 1 and fromPosition 2 give 1 and 1, which takes the
                // single-position text.
                int first = badge.toPosition;
                int last = badge.fromPosition - 1;
                // The final badge always uses the single form and shows only its toPosition,
                // whatever its fromPosition holds.
                if( first == last || isLast )
                {
                    var dict = new Dictionary<string, string>
                    {
                        { "pos", first.ToString() }
                    };
                    Descripton.text = Lang.Tran( "titan-collection-ranking-overview-single", dict );
                }
                else
                {
                    var dict = new Dictionary<string, string>
                    {
                        { "from", first.ToString() },
                        { "to", last.ToString() },
                    };
                    Descripton.text = Lang.Tran( "titan-collection-ranking-overview", dict );
                }
            }
        }
    }

    public class CollectionBadgeTable : MonoBehaviour
    {
        [SerializeField] private SAPooledUITable Table;
        [SerializeField] private CollectionBadgeInfo Prefab;

        public void Setup()
        {
            if( Table != null )
            {
                var collections = Config.Shared.titanCollectionPoints.badges;

                Table.Horizontal = true;
                Table.CentreIfFits = false;
                Table.Populate( Prefab, collections, PopulateCell );
            }
        }

        private void PopulateCell( CollectionBadgeInfo info, com.torvinex.wolf.config.TitanCollectionBadge template )
        {
            var collections = Config.Shared.titanCollectionPoints.badges;
            // Checks against the final entry of the same config array, so only that badge is
            // flagged as last.
            bool isLast = template == collections[ collections.Length - 1 ];
            info.Populate( template, isLast );
        }
    }
}
