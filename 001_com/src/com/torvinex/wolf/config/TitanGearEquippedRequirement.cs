/*
 * Has no fields of its own: it writes the base fields and then an empty nested block under key 53.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class TitanGearEquippedRequirement: RequirementTemplate {
	private bool _rwself;
	
	public TitanGearEquippedRequirement() {
	}
	public TitanGearEquippedRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				// Every key inside the nested block is skipped, since this class has no field to
				// fill.
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 53) {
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
			_output.Write(53, this);
			_rwself = false;
		} else {
		}
	}
}
}
