/*
 * Names a titan and a rarity by id, plus a level, and serializes them under key 30 after the
 * BaseAction fields. The titan and rarity properties resolve the ids to templates from GameConfig
 * when needed, and keep them until the helper reports them stale. Write and ReadKey share the
 * _rwself flag to tell the outer pass from the nested field pass. Empty ids and a zero level are
 * omitted.
 */
using System;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class SetTitanGivenAction : BaseAction
	{
		public SetTitanGivenAction()
			: base()
		{
		}
		
		public SetTitanGivenAction(RakshaRoot root)
			: base(root)
		{
		}
	
	    private TitanTemplate _titan = null;
	
		[JsonIgnore]
		public TitanTemplate titan
		{
			get
			{
				// Re-resolves the titan when _IsPropertyDirty reports the cached template as stale
				// for titan_id. Otherwise it returns the cached template.
				if (_IsPropertyDirty(_titan, titan_id))
				{
					_titan = GetDb<GameConfig>().GetTitanById(titan_id);
				}
				return _titan;
			}
		}
	
	    private Rarity _rarity = null;
	
		[JsonIgnore]
		public Rarity rarity
		{
			get
			{
				// The rarity follows the same caching rule, keyed by rarity_id.
				if (_IsPropertyDirty(_rarity, rarity_id))
				{
					_rarity = GetDb<GameConfig>().GetRarityById(rarity_id);
				}
				return _rarity;
			}
		}

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue ("")]
		public string titan_id = string.Empty;

		[System.ComponentModel.DefaultValue (0)]
		public int level;

		[System.ComponentModel.DefaultValue ("")]
		public string rarity_id = string.Empty;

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
				_output.Write(30, this);
				_rwself = false;
				return;
			}
	
		    if (String.IsNullOrEmpty(titan_id) == false)
		    {
				_output.Write(1, titan_id);
		    }
			// level is written with WriteZ only when it is nonzero, and read back with ReadIntZ.
			// For example, level 3 with an empty rarity_id writes keys 1 and 2 only.
			if (level != 0)
			{
				_output.WriteZ(2, level);
			}
		    if (String.IsNullOrEmpty(rarity_id) == false)
		    {
				_output.Write(3, rarity_id);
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
				        titan_id = _input.ReadString();
				        break;
				    case 2:
				        level = _input.ReadIntZ();
				        break;
				    case 3:
				        rarity_id = _input.ReadString();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 30)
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
