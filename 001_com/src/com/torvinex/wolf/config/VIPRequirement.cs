/*
 * Carries a single vip flag in a nested block under key 50, written after the base fields.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class VIPRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(false)]
	public bool vip;
	private bool _rwself;
	
	public VIPRequirement() {
	}
	public VIPRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					vip = _input.ReadBool();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 50) {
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
			_output.Write(50, this);
			_rwself = false;
		} else {
			// Only true is written; false is the default, so a missing key 1 reads back as false.
			if(vip) {
				_output.Write(1, vip);
			}
		}
	}
}
}
