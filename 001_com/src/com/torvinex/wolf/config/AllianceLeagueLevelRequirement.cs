/*
 * Reads and writes an alliance league level range as a nested block under key 18 of the
 * RequirementTemplate stream, with the _rwself flag choosing between the base-class keys and this
 * class's own keys.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class AllianceLeagueLevelRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(null)]
	public IntRange levelRange;
	/// <summary>
	/// True only while this object's nested block is being read or written.
	/// </summary>
	private bool _rwself;
	
	public AllianceLeagueLevelRequirement() {
	}
	public AllianceLeagueLevelRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					levelRange = (IntRange)_input.ReadObject(typeof(IntRange));
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 18) {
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
			_output.Write(18, this);
			_rwself = false;
		} else {
			if(levelRange != null) {
				_output.Write(1, levelRange);
			}
		}
	}
}
}
