/*
 * Stores a dialog name and an allDialogs flag and moves them through the raksha proto stream.
 * Write emits the BaseAction fields first, then this class's fields as a nested object under key
 * 36. Write and ReadKey share the _rwself flag to tell the outer pass from the nested pass. Fields
 * still at their defaults are not written.
 */
using System;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class CloseDialogAction : BaseAction
	{
		public CloseDialogAction()
			: base()
		{
		}
		
		public CloseDialogAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue ("")]
		public string dialog = string.Empty;

		[System.ComponentModel.DefaultValue (false)]
		public bool allDialogs = false;

        //##GENSTART.MEMBERS
        //##GENEND.MEMBERS

        private bool _rwself = false;

		public override void Write(ProtoOutput _output)
		{
			// The outer pass writes the base fields, then sets the flag so that a call back into
			// Write during the nested write under key 36 takes the field branch below. Clearing
			// the flag afterwards lets the next Write start from the outer pass again.
			if (_rwself == false)
			{
				//##GENSTART.WRITEBASE
				base.Write(_output);
				//##GENEND.WRITEBASE
				_rwself = true;
				_output.Write(36, this);
				_rwself = false;
				return;
			}
	
		    if (String.IsNullOrEmpty(dialog) == false)
		    {
				_output.Write(1, dialog);
		    }
			if (allDialogs != false)
			{
				_output.Write(2, allDialogs);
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
				        dialog = _input.ReadString();
				        break;
				    case 2:
				        allDialogs = _input.ReadBool();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 36)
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
