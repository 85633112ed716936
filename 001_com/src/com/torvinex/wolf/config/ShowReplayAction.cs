/*
 * Holds an attackerClide string, a replay id and a BattleType, and serializes them under key 52
 * after the BaseAction fields. Empty strings and BTUnknown are left out of the output. The _rwself
 * flag lets Write and ReadKey tell the outer pass from the nested field pass.
 */
using System;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class ShowReplayAction : BaseAction
	{
		public ShowReplayAction()
			: base()
		{
		}
		
		public ShowReplayAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue ("")]
		public string attackerClide = string.Empty;

		[System.ComponentModel.DefaultValue ("")]
		public string replayId = string.Empty;

		[System.ComponentModel.DefaultValue (BattleType.BTUnknown)]
		public BattleType battleType = BattleType.BTUnknown;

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
				_output.Write(52, this);
				_rwself = false;
				return;
			}
	
		    // For example, with only replayId set and battleType left at BTUnknown, only key 2 is
		    // written inside the nested object.
		    if (String.IsNullOrEmpty(attackerClide) == false)
		    {
				_output.Write(1, attackerClide);
		    }
		    if (String.IsNullOrEmpty(replayId) == false)
		    {
				_output.Write(2, replayId);
		    }
			if (battleType != BattleType.BTUnknown)
			{
				_output.Write(3, (uint) battleType);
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
				        attackerClide = _input.ReadString();
				        break;
				    case 2:
				        replayId = _input.ReadString();
				        break;
				    case 3:
				        // The uint read is cast to BattleType as is, so a number outside the named
				        // members still becomes a BattleType value.
				        battleType = (BattleType)_input.ReadUint();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 52)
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
