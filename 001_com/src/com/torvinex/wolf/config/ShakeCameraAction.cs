/*
 * Holds a shake intensity and duration and serializes them under key 23 after the BaseAction
 * fields. The _rwself flag switches Write and ReadKey between the outer pass and the nested field
 * pass.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class ShakeCameraAction : BaseAction
	{
		public ShakeCameraAction()
			: base()
		{
		}
		
		public ShakeCameraAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (0.1f)]
		public float intensity = 0.1f;

		[System.ComponentModel.DefaultValue (0.25f)]
		public float time = 0.25f;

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
				_output.Write(23, this);
				_rwself = false;
				return;
			}
	
			// The defaults here are nonzero, so each check compares against the exact float
			// default. An intensity of 0.1f is omitted, while 0.2f is written under key 2. A
			// reader missing a key keeps the initializer, so the initializers and these constants
			// must agree.
			if (intensity != 0.1f)
			{
				_output.Write(2, intensity);
			}
			if (time != 0.25f)
			{
				_output.Write(3, time);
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
				    case 2:
				        intensity = _input.ReadFloat();
				        break;
				    case 3:
				        time = _input.ReadFloat();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 23)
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
