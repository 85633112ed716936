/*
 * Extends DragPoint with a world position kept in a nested block under outer key 0x2. _rwself
 * tells ReadKey and Write whether they are handling that block or the base fields.
 */
using System.ComponentModel;
using raksha;
namespace com.torvinex.wolf.config
{
	public class WorldAbsoluteDragPoint : DragPoint
	{
		
			[DefaultValue(null)]
		public Position position;
		private bool _rwself = false;
		
		public WorldAbsoluteDragPoint():base()
		{
		}
		
		public WorldAbsoluteDragPoint(RakshaRoot root):base(root)
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if(_rwself)
			{
				switch (_key)
                {
                    case 0x1: {
                        this.position = (Position) _input.ReadObject(typeof(Position));
                        break;
                    }
                    
                    default: {
                        _input.Skip();
                        break;
                    }
                }
				
			}
			else if (_key == 0x2)
			{
				// Reading the nested block calls back into ReadKey on this object, where key 0x1
				// is the position. The flag is cleared afterwards so later outer keys reach
				// base.ReadKey.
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
				_output.Write(0x2, this);
				_rwself = false;
			}
			else
			{
					if (this.position != null)
                    {
                        _output.Write(0x1,  this.position);
                    }
			}
		}
	}
}
