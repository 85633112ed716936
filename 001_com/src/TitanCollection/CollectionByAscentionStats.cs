/*
 * On Start, fills five rarity labels, superior through mythic, with the player's ascension points
 * against that rarity's maximum, as comma-grouped text such as 1,250/4,000. It then sets the
 * by-ascension tooltip.
 */
using com.torvinex.wolf.config;

using UnityEngine;

namespace TitanCollection
{
    public class CollectionByAscentionStats : MonoBehaviour
    {
        [SerializeField] private UILabel Superior;
        [SerializeField] private UILabel Rare;
        [SerializeField] private UILabel Epic;
        [SerializeField] private UILabel Legendary;
        [SerializeField] private UILabel Mythic;
        
        [SerializeField] private CustomTextTooltipAnchor Tooltip;
        
        private void Start()
        {
            SetLabel( "superior", Superior );
            SetLabel( "rare", Rare );
            SetLabel( "epic", Epic );
            SetLabel( "legendary", Legendary );
            SetLabel( "mythic", Mythic );

            if( Tooltip != null )
            {
                string header = Lang.Tran( "titan-collection-by-acension" );
                string message = Lang.Tran( "collectionUI-tooltip-byAscension" );
                Tooltip.Set( header, message );	
            }	
        }

        private void SetLabel( string rarityId, UILabel label )
        {
            Rarity rarity = Config.Shared.GetRarityById( rarityId );
            // A rarity id missing from config leaves its label untouched instead of failing.
            if( rarity == null ) return;

            if( label != null )
            {
                // Both numbers come from Utils for the same Rarity, so each label pairs current
                // and maximum points of one rarity.
                string current = StringUtils.AddCommasToNumber( Utils.GetTitanAscentionPoints( rarity ) );
                string max = StringUtils.AddCommasToNumber( Utils.GetMaxTitanAscentionPoints( rarity ) );
                label.text = current + "/" + max;
            }
        }
    }
}
