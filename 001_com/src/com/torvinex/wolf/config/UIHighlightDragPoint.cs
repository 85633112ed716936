/*
 * Extends DragPoint with a highlight key and an overlay flag, stored as a nested block under outer
 * key 0x1. The _rwself flag switches ReadKey and Write between the base DragPoint fields and this
 * class's own fields, which are handled by re-entering the same methods on the same object.
 */
using System.ComponentModel;
using raksha;
namespace com.torvinex.wolf.config
{
	public class UIHighlightDragPoint : DragPoint
	{
		
			[DefaultValue(false)]
		public bool copyScalingSpriteToOverlay;
		private bool _rwself = false;
		
		[DefaultValue("")]
		public string highlightKey = string.Empty;
		
		public UIHighlightDragPoint():base()
		{
		}
		
		public UIHighlightDragPoint(RakshaRoot root):base(root)
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// True only while the nested block is being processed, where keys 0x1 and 0x2 name
			// this class's fields rather than outer ones.
			if(_rwself)
			{
				switch (_key)
                {
                    case 0x1: {
                        this.highlightKey = _input.ReadString();
                        break;
                    }
                    
                    case 0x2: {
                        this.copyScalingSpriteToOverlay = _input.ReadBool();
                        break;
                    }
                    
                    default: {
                        _input.Skip();
                        break;
                    }
                }
				
			}
			else if (_key == 0x1)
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
				// Base fields are written first, then the class's own fields nested under 0x1. The
				// flag is set around the nested write so the inner call takes the else branch.
				base.Write(_output);
				_rwself = true;
				_output.Write(0x1, this);
				_rwself = false;
			}
			else
			{
					if (!string.IsNullOrEmpty(this.highlightKey))
                    {
                        _output.Write(0x1, this.highlightKey);
                    }
                    if (this.copyScalingSpriteToOverlay != false)
                    {
                        _output.Write(0x2, this.copyScalingSpriteToOverlay);
                    }
			}
		}
	}
}
