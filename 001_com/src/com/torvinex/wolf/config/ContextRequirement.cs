/*
 * Wraps a ClientContext in a nested block under key 11, writing it only when set and rebuilding it
 * through ClientContext.ReadAndCreate on read.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class ContextRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(null)]
	public ClientContext context;
	/// <summary>
	/// Set only while the nested block is being handled, so ReadKey knows to read context instead
	/// of passing keys to the base.
	/// </summary>
	private bool _rwself;
	
	public ContextRequirement() {
	}
	public ContextRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					context = ClientContext.ReadAndCreate(_input);
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 11) {
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			} else {
				base.ReadKey(_key, _input);
			}
		}
	}
	public override void Write(raksha.ProtoOutput _output) {
		if(!_rwself) {
			base.Write(_output);
			_rwself = true;
			_output.Write(11, this);
			_rwself = false;
		} else {
			if(context != null) {
				_output.Write(1, context);
			}
		}
	}
}
}
