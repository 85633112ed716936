/*
 * On Start, fills six labels, common through mythic, with how many titans of each base rarity the
 * player owns against how many exist, as comma-grouped text like 12/40. It then sets the
 * by-base-rarity tooltip.
 */
using com.torvinex.wolf.config;

using UnityEngine;

namespace TitanCollection
{
    public class CollectionByRarityStats : MonoBehaviour
    {
        [SerializeField] private UILabel Common;
        [SerializeField] private UILabel Superior;
        [SerializeField] private UILabel Rare;
        [SerializeField] private UILabel Epic;
        [SerializeField] private UILabel Legendary;
        [SerializeField] private UILabel Mythic;

        [SerializeField] private CustomTextTooltipAnchor Tooltip;
        
        private void Start()
        {
            SetLabel( "common", Common );
            SetLabel( "superior", Superior );
            SetLabel( "rare", Rare );
            SetLabel( "epic", Epic );
            SetLabel( "legendary", Legendary );
            SetLabel( "mythic", Mythic );

            if( Tooltip != null )
            {
                string header = Lang.Tran( "titan-collection-by-rarity" );
                string message = Lang.Tran( "collectionUI-tooltip-byBaseRarity" );
                Tooltip.Set( header, message );	
            }	
        }

        /// <summary>
        /// Counts titans rather than points, and covers common, which the ascension panel leaves
        /// out.
        /// </summary>
        private void SetLabel( string rarityId, UILabel label )
        {
            Rarity rarity = Config.Shared.GetRarityById( rarityId );
            // Rarity ids unknown to config are skipped, and their labels keep whatever text they
            // had.
            if( rarity == null ) return;

            if( label != null )
            {
                string numOwned = StringUtils.AddCommasToNumber( Utils.GetNumberOfOwnedTitans( rarity ) );
                string total = StringUtils.AddCommasToNumber( Utils.GetTotalNumberOfTitans( rarity ) );
                label.text = numOwned + "/" + total;
            }
        }
    }
}
