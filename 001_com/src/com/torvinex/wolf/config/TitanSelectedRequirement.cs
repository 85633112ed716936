/*
 * Points to a titan by id, stored as key 1 in a nested block under key 26 and resolved lazily to a
 * TitanTemplate through GameConfig.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class TitanSelectedRequirement: RequirementTemplate {
	private TitanTemplate _titan;
	[System.ComponentModel.DefaultValue("")]
	public string titan_id = string.Empty;
	private bool _rwself;
	
	public TitanSelectedRequirement() {
	}
	public TitanSelectedRequirement(raksha.RakshaRoot root) : base(root) {
	}
	[JsonIgnore]
	public TitanTemplate titan {
		get {
			// The database lookup runs only when _IsPropertyDirty reports that the cached titan no
			// longer matches titan_id.
			if(_IsPropertyDirty(_titan, this.titan_id)) {
				this._titan = GetDb<GameConfig>().GetTitanById(titan_id);
			}
			return this._titan;
		}
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					titan_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 26) {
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
			_output.Write(26, this);
			_rwself = false;
		} else {
			// Empty ids are not written and read back as string.Empty.
			if(!string.IsNullOrEmpty(titan_id)) {
				_output.Write(1, titan_id);
			}
		}
	}
}
}
