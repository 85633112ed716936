/*
 * Names a player switch by id together with the value it must have, nested under key 10, and
 * lazily resolves the id to a PlayerSwitch through GameConfig.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class SwitchRequirement: RequirementTemplate {
	private PlayerSwitch _switchId;
	[System.ComponentModel.DefaultValue("")]
	public string switchId_id = string.Empty;
	/// <summary>
	/// Defaults to true, which is why only a false value is written; a missing key 2 reads back as
	/// true.
	/// </summary>
	[System.ComponentModel.DefaultValue(true)]
	public bool value = true;
	private bool _rwself;
	
	public SwitchRequirement() {
	}
	public SwitchRequirement(raksha.RakshaRoot root) : base(root) {
	}
	[JsonIgnore]
	public PlayerSwitch switchId {
		get {
			// Resolved again through GetPlayerSwitcheById only when _IsPropertyDirty marks the
			// cached switch stale for switchId_id.
			if(_IsPropertyDirty(_switchId, this.switchId_id)) {
				this._switchId = GetDb<GameConfig>().GetPlayerSwitcheById(switchId_id);
			}
			return this._switchId;
		}
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					switchId_id = _input.ReadString();
					break;
				case 2:
					value = _input.ReadBool();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 10) {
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
			_output.Write(10, this);
			_rwself = false;
		} else {
			if(!string.IsNullOrEmpty(switchId_id)) {
				_output.Write(1, switchId_id);
			}
			if(!value) {
				_output.Write(2, value);
			}
		}
	}
}
}
