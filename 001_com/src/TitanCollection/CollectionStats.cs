/*
 * On Start, fills three totals as comma-grouped current/max text. These are titans owned against
 * all titans, titan level points against their maximum, and collection points against their
 * maximum. It then sets the collected tooltip.
 */
using com.torvinex.wolf.config;

using UnityEngine;

namespace TitanCollection
{
    // Not using the built-in Rarity stuff since we may eventually want to divide by
    // element, mutation, etc - And just have taps on each category bring them to
    // a full screen with breakdown.
    public class CollectionStats : MonoBehaviour
    {
        [SerializeField] private UILabel Ancients;
        [SerializeField] private UILabel AncientLevels;
        [SerializeField] private UILabel TotalCollectionPoints;
        
        [SerializeField] private CustomTextTooltipAnchor Tooltip;
        
        private void Start()
        {
            // Each label is optional; unassigned ones are skipped, and their Utils queries are
            // never made.
            if( Ancients != null )
            {
                string numOwned = StringUtils.AddCommasToNumber( Utils.GetNumberOfOwnedTitans() );
                string total = StringUtils.AddCommasToNumber( Utils.GetTotalNumberOfTitans() );
                Ancients.text = numOwned + "/" + total;
            }

            if( AncientLevels != null )
            {
                string current = StringUtils.AddCommasToNumber( Utils.GetTitanLevelsPoints() );
                string max = StringUtils.AddCommasToNumber( Utils.GetMaxTitanLevelsPoints() );
                AncientLevels.text = current + "/" + max;
            }

            if( TotalCollectionPoints != null )
            {
                string current = StringUtils.AddCommasToNumber( Utils.GetTitanCollectionPoints() );
                string max = StringUtils.AddCommasToNumber( Utils.GetMaxTitanCollectionPoints() );
                TotalCollectionPoints.text = current + "/" + max;
            }

            if( Tooltip != null )
            {
                string header = Lang.Tran( "collected" );
                string message = Lang.Tran( "collectionUI-tooltip-collectionPoints" );
                Tooltip.Set( header, message );	
            }	
        }
    }
}
