/*
 * Names a troop by id, stored as key 1 in a nested block under key 41 and resolved lazily to a
 * TroopTemplate from GameConfig.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class TroopRequirement: RequirementTemplate {
	private TroopTemplate _troop;
	[System.ComponentModel.DefaultValue("")]
	public string troop_id = string.Empty;
	private bool _rwself;
	
	public TroopRequirement() {
	}
	public TroopRequirement(raksha.RakshaRoot root) : base(root) {
	}
	[JsonIgnore]
	public TroopTemplate troop {
		get {
			// A new GetTroopById lookup happens only when _IsPropertyDirty marks the cached troop
			// stale for troop_id.
			if(_IsPropertyDirty(_troop, this.troop_id)) {
				this._troop = GetDb<GameConfig>().GetTroopById(troop_id);
			}
			return this._troop;
		}
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					troop_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			// Keys other than 41 go to the base class, which reads its own fields.
			if(_key == 41) {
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
			_output.Write(41, this);
			_rwself = false;
		} else {
			if(!string.IsNullOrEmpty(troop_id)) {
				_output.Write(1, troop_id);
			}
		}
	}
}
}
