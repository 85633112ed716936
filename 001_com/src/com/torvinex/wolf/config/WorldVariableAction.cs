/*
 * Holds a key string, a WorldVariableMode and a float value, and serializes them under key 18
 * after the BaseAction fields. An empty key, Add and 0f are left out of the output. The _rwself
 * flag lets Write and ReadKey tell the outer pass from the nested field pass.
 */
using System;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class WorldVariableAction : BaseAction
	{
		public WorldVariableAction()
			: base()
		{
		}
		
		public WorldVariableAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (WorldVariableMode.Add)]
		public WorldVariableMode mode = WorldVariableMode.Add;

		[System.ComponentModel.DefaultValue (0f)]
		public float value = 0f;

		[System.ComponentModel.DefaultValue ("")]
		public string key = string.Empty;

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
				_output.Write(18, this);
				_rwself = false;
				return;
			}
	
		    // Fields are written as key 1, mode 2 and value 3, which differs from their
		    // declaration order. For example, mode Add with value 2.5f and a non-empty key writes
		    // keys 1 and 3 only.
		    if (String.IsNullOrEmpty(key) == false)
		    {
				_output.Write(1, key);
		    }
			if (mode != WorldVariableMode.Add)
			{
				_output.Write(2, (uint) mode);
			}
			if (value != 0f)
			{
				_output.Write(3, value);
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
				        key = _input.ReadString();
				        break;
				    case 2:
				        // The mode read back is a raw uint cast to WorldVariableMode, matching the
				        // cast in Write.
				        mode = (WorldVariableMode)_input.ReadUint();
				        break;
				    case 3:
				        value = _input.ReadFloat();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 18)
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
