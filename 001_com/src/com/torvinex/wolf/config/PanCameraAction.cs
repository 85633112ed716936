/*
 * Holds x and y coordinates, an optional EntitySelector and a duration in seconds, and serializes
 * them under key 21 after the BaseAction fields. Each field is written only when it differs from
 * 0f or null. ReadKey restores the fields inside the nested object when the shared _rwself flag is
 * set.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class PanCameraAction : BaseAction
	{
		public PanCameraAction()
			: base()
		{
		}
		
		public PanCameraAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (0f)]
		public float x = 0f;

		[System.ComponentModel.DefaultValue (0f)]
		public float y = 0f;

		[System.ComponentModel.DefaultValue (null)]
		public EntitySelector selector = null;

		[System.ComponentModel.DefaultValue (0f)]
		public float seconds = 0f;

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
				_output.Write(21, this);
				_rwself = false;
				return;
			}
	
			// Field keys start at 2 here, so a key 1 inside the nested object reaches the default
			// case and is skipped.
			if (x != 0f)
			{
				_output.Write(2, x);
			}
			if (y != 0f)
			{
				_output.Write(3, y);
			}
			if (selector != null)
			{
			    _output.Write(4, selector);
			}
			if (seconds != 0f)
			{
				_output.Write(5, seconds);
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
				        x = _input.ReadFloat();
				        break;
				    case 3:
				        y = _input.ReadFloat();
				        break;
				    case 4:
				        // The selector is read as a nested object by passing its type to
				        // ReadObject, matching the object written under key 4.
				        selector = (EntitySelector)_input.ReadObject(typeof(EntitySelector));
				        break;
				    case 5:
				        seconds = _input.ReadFloat();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 21)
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
