/*
 * Carries a minimum castle level, serialized as key 1 in a nested block under key 4 after the base
 * class's own fields.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class CastleLevelRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(0)]
	public int minCastleLevel;
	private bool _rwself;
	
	public CastleLevelRequirement() {
	}
	public CastleLevelRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					// Read with ReadIntZ to match the WriteZ call in Write; a plain ReadInt would
					// not mirror the writer.
					minCastleLevel = _input.ReadIntZ();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 4) {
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
			_output.Write(4, this);
			_rwself = false;
		} else {
			if(minCastleLevel != 0) {
				_output.WriteZ(1, minCastleLevel);
			}
		}
	}
}
}
