/*
 * Holds an integer value and an @add flag and serializes them under key 35 after the BaseAction
 * fields. The _rwself flag switches Write and ReadKey between the outer pass and the nested field
 * pass.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class ManaAction : BaseAction
	{
		public ManaAction()
			: base()
		{
		}
		
		public ManaAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (0)]
		public int value;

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
				_output.Write(35, this);
				_rwself = false;
				return;
			}
	
			if (value != 0)
			{
				// value is written with WriteZ and read with ReadIntZ, so the two calls must stay
				// paired. A zero value is left out. For example, value 0 with @add true writes an
				// empty nested object under key 35.
				_output.WriteZ(1, value);
			}
			// Only false is written, because true is the default restored on read.
			if (@add != true)
			{
				_output.Write(2, @add);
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
				        value = _input.ReadIntZ();
				        break;
				    case 2:
				        @add = _input.ReadBool();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 35)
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
