/*
 * Serializes a members range requirement: the base fields are written first, then a nested block
 * under key 15 holds membersRange as key 2. The _rwself flag routes ReadKey and Write between
 * those two levels.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class AllianceMembersRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(null)]
	public IntRange membersRange;
	private bool _rwself;
	
	public AllianceMembersRequirement() {
	}
	public AllianceMembersRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 2:
					membersRange = (IntRange)_input.ReadObject(typeof(IntRange));
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			// Any key other than 15 belongs to the base class.
			if(_key == 15) {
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
			_output.Write(15, this);
			_rwself = false;
		} else {
			if(membersRange != null) {
				_output.Write(2, membersRange);
			}
		}
	}
}
}
