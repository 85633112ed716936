/*
 * Holds three BooleanOrDontCare battle settings and serializes them as uints under key 44 after
 * the BaseAction fields. A setting left at DontCare is not written. ReadKey restores the settings
 * inside the nested object when the shared _rwself flag is set.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class WorldBattleParamsAction : BaseAction
	{
		public WorldBattleParamsAction()
			: base()
		{
		}
		
		public WorldBattleParamsAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (BooleanOrDontCare.DontCare)]
		public BooleanOrDontCare loseIfNoTroopsLeft = BooleanOrDontCare.DontCare;

		[System.ComponentModel.DefaultValue (BooleanOrDontCare.DontCare)]
		public BooleanOrDontCare showResultScreen = BooleanOrDontCare.DontCare;

		[System.ComponentModel.DefaultValue (BooleanOrDontCare.DontCare)]
		public BooleanOrDontCare winFromCastleDestroy = BooleanOrDontCare.DontCare;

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
				_output.Write(44, this);
				_rwself = false;
				return;
			}
	
			// DontCare is the default for all three settings. For example, with only
			// showResultScreen set to True, key 2 alone is written, and a reader keeps DontCare
			// for the other two.
			if (loseIfNoTroopsLeft != BooleanOrDontCare.DontCare)
			{
				_output.Write(1, (uint) loseIfNoTroopsLeft);
			}
			if (showResultScreen != BooleanOrDontCare.DontCare)
			{
				_output.Write(2, (uint) showResultScreen);
			}
			if (winFromCastleDestroy != BooleanOrDontCare.DontCare)
			{
				_output.Write(3, (uint) winFromCastleDestroy);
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
				        // Each uint is cast to BooleanOrDontCare as is, so the mapping from uint
				        // to value must match the casts in Write.
				        loseIfNoTroopsLeft = (BooleanOrDontCare)_input.ReadUint();
				        break;
				    case 2:
				        showResultScreen = (BooleanOrDontCare)_input.ReadUint();
				        break;
				    case 3:
				        winFromCastleDestroy = (BooleanOrDontCare)_input.ReadUint();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			// Key 44 opens this class's nested object. Any other outer key goes to BaseAction.
			if (_key == 44)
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
