/*
 * Holds a caster side, x and y coordinates and a list of ability ids, and serializes them under
 * key 17 after the BaseAction fields. The abilities property resolves the ids to AbilityTemplate
 * entries from GameConfig. Write and ReadKey share the _rwself flag to tell the outer pass from
 * the nested field pass.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class WorldAbilityAction : BaseAction
	{
		public WorldAbilityAction()
			: base()
		{
		}
		
		public WorldAbilityAction(RakshaRoot root)
			: base(root)
		{
		}
	
	    private AbilityTemplate[] _abilities = null;
	
		[JsonIgnore]
		public AbilityTemplate[] abilities
		{
			get
			{
				// The list is resolved only while the cache is null, so replacing abilities_id
				// after the first access does not change abilities.
				if (_abilities == null)
				{
					_abilities = GetDb<GameConfig>().GetAbilitiesList(abilities_id);
				}
				return _abilities;
			}
		}

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (AbilityTargets.Enemy)]
		public AbilityTargets caster = AbilityTargets.Enemy;

		[System.ComponentModel.DefaultValue (0f)]
		public float x = 0f;

		[System.ComponentModel.DefaultValue (0f)]
		public float y = 0f;

		public string[] abilities_id = new string[0];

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
				_output.Write(17, this);
				_rwself = false;
				return;
			}
	
			// caster is omitted when it is Enemy, and x and y are omitted when they are 0f,
			// because those values are the initializers a reader falls back to.
			if (caster != AbilityTargets.Enemy)
			{
				_output.Write(1, (uint) caster);
			}
			if (x != 0f)
			{
				_output.Write(2, x);
			}
			if (y != 0f)
			{
				_output.Write(3, y);
			}
			// The id list is written without a check under key 5, even when it is empty. Key 4 is
			// not used and is skipped on read.
			_output.Write(5, abilities_id);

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
				        caster = (AbilityTargets)_input.ReadUint();
				        break;
				    case 2:
				        x = _input.ReadFloat();
				        break;
				    case 3:
				        y = _input.ReadFloat();
				        break;
				    case 5:
				        abilities_id = _input.ReadStrings();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 17)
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
