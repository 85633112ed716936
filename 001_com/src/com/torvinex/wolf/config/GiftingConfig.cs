/*
 * Lists the gift offers for players and for alliances as ShopCategoryItem arrays under keys 1 and
 * 2.
 */
using System;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class GiftingConfig : RakshaItem
	{
		public ShopCategoryItem[] playerGifts = new ShopCategoryItem[0];
		
		public ShopCategoryItem[] allianceGifts = new ShopCategoryItem[0];
		
		public GiftingConfig()
			: base()
		{
		}
		
		public GiftingConfig(RakshaRoot root)
			: base(root)
		{
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						playerGifts = (ShopCategoryItem[])_input.ReadObjects(typeof(ShopCategoryItem));
						break;
					case 2:
						allianceGifts = (ShopCategoryItem[])_input.ReadObjects(typeof(ShopCategoryItem));
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Both arrays start empty rather than null, so unless they are set to null they are
			// written even with no entries.
			if (playerGifts != null){ _output.Write(1, playerGifts); }
			if (allianceGifts != null){ _output.Write(2, allianceGifts); }
		}
	}
}
