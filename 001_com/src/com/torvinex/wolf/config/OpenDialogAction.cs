/*
 * Holds a DialogChoice and serializes it as a uint under key 25, nested after the BaseAction
 * fields. The _rwself flag switches Write and ReadKey between the outer pass and the nested field
 * pass.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class OpenDialogAction : BaseAction
	{
		public OpenDialogAction()
			: base()
		{
		}
		
		public OpenDialogAction(RakshaRoot root)
			: base(root)
		{
		}
	

		//
		// Configurable fields from game.data
		//

		[System.ComponentModel.DefaultValue (DialogChoice.NoDialog)]
		public DialogChoice dialog = DialogChoice.NoDialog;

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
				_output.Write(25, this);
				_rwself = false;
				return;
			}
	
			// NoDialog is the default and is omitted. Any other choice is written as its uint
			// value under key 1 and cast back to DialogChoice on read.
			if (dialog != DialogChoice.NoDialog)
			{
				_output.Write(1, (uint) dialog);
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
				        dialog = (DialogChoice)_input.ReadUint();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 25)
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
