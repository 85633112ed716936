/*
 * Names a troop and a banner by id, plus an @add flag, and serializes them under key 43 after the
 * BaseAction fields. The troop and banner properties turn the ids into templates from GameConfig
 * on first need, and cache them until the helper reports them stale. Write and ReadKey share the
 * _rwself flag to move between the outer pass and the nested field pass. Empty ids and a true @add
 * are omitted from the output.
 */
using System;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class GiveSquadsAction : BaseAction
	{
		public GiveSquadsAction()
			: base()
		{
		}
		
		public GiveSquadsAction(RakshaRoot root)
			: base(root)
		{
		}
	
	    private TroopTemplate _troop = null;
	
		[JsonIgnore]
		public TroopTemplate troop
		{
			get
			{
				// Re-resolves the troop through GameConfig when _IsPropertyDirty reports the
				// cached template as stale for troop_id. Otherwise it returns the cached template.
				if (_IsPropertyDirty(_troop, troop_id))
				{
					_troop = GetDb<GameConfig>().GetTroopById(troop_id);
				}
				return _troop;
			}
		}
	
	    private BannerTemplate _banner = null;
	
		[JsonIgnore]
		public BannerTemplate banner
		{
			get
			{
				// The banner follows the same caching rule, keyed by banner_id.
				if (_IsPropertyDirty(_banner, banner_id))
				{
					_banner = GetDb<GameConfig>().GetBannerById(banner_id);
				}
				return _banner;
			}
		}

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue ("")]
		public string troop_id = string.Empty;

		[System.ComponentModel.DefaultValue ("")]
		public string banner_id = string.Empty;

		[System.ComponentModel.DefaultValue (true)]
		public bool @add = true;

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
				_output.Write(43, this);
				_rwself = false;
				return;
			}
	
		    if (String.IsNullOrEmpty(troop_id) == false)
		    {
				_output.Write(1, troop_id);
		    }
		    if (String.IsNullOrEmpty(banner_id) == false)
		    {
				_output.Write(2, banner_id);
		    }
			// @add defaults to true, so only false is written. A reader that finds no key 3 keeps
			// true.
			if (@add != true)
			{
				_output.Write(3, @add);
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
				        troop_id = _input.ReadString();
				        break;
				    case 2:
				        banner_id = _input.ReadString();
				        break;
				    case 3:
				        @add = _input.ReadBool();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			// Key 43 marks this class's nested object. Any other outer key is handed to
			// BaseAction.
			if (_key == 43)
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
