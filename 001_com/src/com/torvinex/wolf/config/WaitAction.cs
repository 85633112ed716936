/*
 * Holds a duration in seconds and a worldBound flag and serializes them under key 31 after the
 * BaseAction fields. The _rwself flag switches Write and ReadKey between the outer pass and the
 * nested field pass.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class WaitAction : BaseAction
	{
		public WaitAction()
			: base()
		{
		}
		
		public WaitAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (0f)]
		public float seconds = 0f;

		[System.ComponentModel.DefaultValue (true)]
		public bool worldBound = true;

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
				_output.Write(31, this);
				_rwself = false;
				return;
			}
	
			if (seconds != 0f)
			{
				_output.Write(1, seconds);
			}
			// worldBound defaults to true, so only false goes out, under key 3. This class does
			// not use key 2, and a key 2 would be skipped on read.
			if (worldBound != true)
			{
				_output.Write(3, worldBound);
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
				        seconds = _input.ReadFloat();
				        break;
				    case 3:
				        worldBound = _input.ReadBool();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 31)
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
