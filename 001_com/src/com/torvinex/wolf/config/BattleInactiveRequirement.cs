/*
 * Stores an inactivity time in seconds and round-trips it as key 1 inside a nested block under key
 * 31, while RequirementTemplate handles the base fields.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class BattleInactiveRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(0f)]
	public float timeSeconds;
	private bool _rwself;
	
	public BattleInactiveRequirement() {
	}
	public BattleInactiveRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					timeSeconds = _input.ReadFloat();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 31) {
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
			_output.Write(31, this);
			_rwself = false;
		} else {
			// Zero is omitted because it matches the field's default, so a missing key reads back
			// as 0.
			if(timeSeconds != 0f) {
				_output.Write(1, timeSeconds);
			}
		}
	}
}
}
