/*
 * On Start, fills one label per element with owned titans against all titans, as comma-grouped
 * text, then sets the by-element tooltip. Each element's count also folds in its matching griffin
 * core type, so the two types share one label.
 */
using com.torvinex.wolf.config;

using UnityEngine;

namespace TitanCollection
{
    public class CollectionByClassStats : MonoBehaviour
    {
        [SerializeField] private UILabel Fire;
        [SerializeField] private UILabel Ice;
        [SerializeField] private UILabel Nature;
        [SerializeField] private UILabel Lightening;
        [SerializeField] private UILabel Death;
        [SerializeField] private UILabel Chaos;
        
        [SerializeField] private CustomTextTooltipAnchor Tooltip;
        
        private void Start()
        {
            SetLabel( TitanElementType.TitanElementFire, TitanElementType.GriffinCoreFire, Fire );
            SetLabel( TitanElementType.TitanElementIce, TitanElementType.GriffinCoreIce, Ice );
            SetLabel( TitanElementType.TitanElementNature, TitanElementType.GriffinCoreNature, Nature );
            SetLabel( TitanElementType.TitanElementLightning, TitanElementType.GriffinCoreLightning, Lightening );
            SetLabel( TitanElementType.TitanElementDeath, TitanElementType.GriffinCoreDeath, Death );
            SetLabel( TitanElementType.TitanElementChaos, TitanElementType.GriffinCoreChaos, Chaos );

            if( Tooltip != null )
            {
                string header = Lang.Tran( "titan-collection-by-class" );
                string message = Lang.Tran( "collectionUI-tooltip-byElement" );
                Tooltip.Set( header, message );	
            }	
        }

        /// <summary>
        /// Labels not assigned in the inspector are skipped, and their counts are never queried.
        /// </summary>
        private void SetLabel( TitanElementType element, TitanElementType griffinElement, UILabel label )
        {
            if( label != null )
            {
                // The titan element and its griffin core counts are added before formatting. For
                // example, 3 owned fire titans and 1 owned fire griffin core, against totals of 10
                // and 2, give 4/12.
                int numOwned = Utils.GetNumberOfOwnedTitans( element ) + Utils.GetNumberOfOwnedTitans( griffinElement );
                int total = Utils.GetTotalNumberOfTitans( element ) + Utils.GetTotalNumberOfTitans( griffinElement );
                string own = StringUtils.AddCommasToNumber( numOwned );
                string all = StringUtils.AddCommasToNumber( total );
                label.text = own + "/" + all;
            }
        }
    }
}
