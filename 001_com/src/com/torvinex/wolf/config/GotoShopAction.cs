/*
 * Holds a shop category id and serializes it under key 38 after the BaseAction fields. The
 * shopCategory property resolves the id to a ShopCategory from GameConfig when needed. The _rwself
 * flag lets Write and ReadKey tell the outer pass from the nested field pass.
 */
using System;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class GotoShopAction : BaseAction
	{
		public GotoShopAction()
			: base()
		{
		}
		
		public GotoShopAction(RakshaRoot root)
			: base(root)
		{
		}
	
	    private ShopCategory _shopCategory = null;
	
		[JsonIgnore]
		public ShopCategory shopCategory
		{
			get
			{
				// Looks the category up again only when _IsPropertyDirty reports the cached object
				// as stale for shopCategory_id. Otherwise it reuses the cached object.
				if (_IsPropertyDirty(_shopCategory, shopCategory_id))
				{
					_shopCategory = GetDb<GameConfig>().GetShopCategoryById(shopCategory_id);
				}
				return _shopCategory;
			}
		}

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue ("")]
		public string shopCategory_id = string.Empty;

        //##GENSTART.MEMBERS
        //##GENEND.MEMBERS

        private bool _rwself = false;

		public override void Write(ProtoOutput _output)
		{
			if (_rwself == false)
			{
				//##GENSTART.WRITEBASE
				base.Write(_output);
				//##GENEND.WRITEBASE
				_rwself = true;
				_output.Write(38, this);
				_rwself = false;
				return;
			}
	
		    if (String.IsNullOrEmpty(shopCategory_id) == false)
		    {
				_output.Write(1, shopCategory_id);
		    }

	        //##GENSTART.OBJECTWRITE
	        //##GENEND.OBJECTWRITE
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself == true)
			{
				switch (_key)
				{
				    case 1:
				        shopCategory_id = _input.ReadString();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			// A nested object under key 38 is read back into this instance with the flag set. Any
			// other key goes to BaseAction.
			if (_key == 38)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
				return;
			}

			base.ReadKey(_key, _input);
		}
	}
}
