/*
 * Has no fields of its own. Write emits the base fields and then an empty nested object under key
 * 51, which ReadKey recognises using the shared _rwself flag.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class FakeBattleTimeAction : BaseAction
	{
		public FakeBattleTimeAction()
			: base()
		{
		}
		
		public FakeBattleTimeAction(RakshaRoot root)
			: base(root)
		{
		}
	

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
				_output.Write(51, this);
				_rwself = false;
				return;
			}
	
	
	        //##GENSTART.OBJECTWRITE
	        //##GENEND.OBJECTWRITE
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself == true)
			{
				// With no own fields, every key found inside the nested object is skipped.
				switch (_key)
				{
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 51)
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
