/*
 * Stores a tutorial group number as a Z-encoded int at key 1 inside a nested block under key 24.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class TutorialGroupRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(0)]
	public int tutorialGroup;
	private bool _rwself;
	
	public TutorialGroupRequirement() {
	}
	public TutorialGroupRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					// ReadIntZ matches the WriteZ call in Write; a zero group is never written and
					// reads back as 0.
					tutorialGroup = _input.ReadIntZ();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 24) {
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
			_output.Write(24, this);
			_rwself = false;
		} else {
			if(tutorialGroup != 0) {
				_output.WriteZ(1, tutorialGroup);
			}
		}
	}
}
}
