/*
 * Holds a WorldGameEventType and serializes it as a uint under key 26 after the BaseAction fields.
 * The _rwself flag switches Write and ReadKey between the outer pass and the nested field pass.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class WorldGameEventAction : BaseAction
	{
		public WorldGameEventAction()
			: base()
		{
		}
		
		public WorldGameEventAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (WorldGameEventType.Init)]
		public WorldGameEventType type = WorldGameEventType.Init;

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
				_output.Write(26, this);
				_rwself = false;
				return;
			}
	
			// Init is the default and is omitted. For example, any other type is written as its
			// uint value under key 1 and cast back on read, while a missing key leaves type at
			// Init.
			if (type != WorldGameEventType.Init)
			{
				_output.Write(1, (uint) type);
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
				        type = (WorldGameEventType)_input.ReadUint();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 26)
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
