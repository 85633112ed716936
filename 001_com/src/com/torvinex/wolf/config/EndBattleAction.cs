/*
 * Holds a three-state attackerWon setting and serializes it under key 47, nested after the
 * BaseAction fields. The _rwself flag switches Write and ReadKey between the outer pass and the
 * nested field pass.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class EndBattleAction : BaseAction
	{
		public EndBattleAction()
			: base()
		{
		}
		
		public EndBattleAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (BooleanOrDontCare.True)]
		public BooleanOrDontCare attackerWon = BooleanOrDontCare.True;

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
				_output.Write(47, this);
				_rwself = false;
				return;
			}
	
			// True is the default and is never written. DontCare, for example, goes out as its
			// uint value under key 1. When key 1 is absent, a reader keeps the True initializer.
			if (attackerWon != BooleanOrDontCare.True)
			{
				_output.Write(1, (uint) attackerWon);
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
				        attackerWon = (BooleanOrDontCare)_input.ReadUint();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 47)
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
