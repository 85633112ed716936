/*
 * Extends DragPoint with a building selector nested under outer key 0x3. The _rwself flag switches
 * ReadKey and Write between the base fields and that nested block.
 */
using System.ComponentModel;
using raksha;
namespace com.torvinex.wolf.config
{
	public class WorldBuildingDragPoint : DragPoint
	{
		
			[DefaultValue(null)]
		public BuildingSelector selector;
		private bool _rwself = false;
		
		public WorldBuildingDragPoint():base()
		{
		}
		
		public WorldBuildingDragPoint(RakshaRoot root):base(root)
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if(_rwself)
			{
				switch (_key)
                {
                    case 0x1: {
                        this.selector = (BuildingSelector) _input.ReadObject(typeof(BuildingSelector));
                        break;
                    }
                    
                    default: {
                        _input.Skip();
                        break;
                    }
                }
				
			}
			else if (_key == 0x3)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				// Writing this object under 0x3 re-enters Write with the flag set. That inner call
				// emits only the selector, under inner key 0x1, and only when it is not null.
				_output.Write(0x3, this);
				_rwself = false;
			}
			else
			{
					if (this.selector != null)
                    {
                        _output.Write(0x1,  this.selector);
                    }
			}
		}
	}
}
