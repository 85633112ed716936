/*
 * Requires a titan by id with a minimum level and a minimum count, kept in a nested block under
 * key 20 and resolved lazily to a TitanTemplate through GameConfig.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class TitanRequirement: RequirementTemplate {
	private TitanTemplate _titan;
	[System.ComponentModel.DefaultValue("")]
	public string titan_id = string.Empty;
	/// <summary>
	/// Defaults to 1, not 0, so Write omits the value only when it equals 1; a missing key 2 reads
	/// back as 1.
	/// </summary>
	[System.ComponentModel.DefaultValue(1)]
	public uint minLevel = 1;
	[System.ComponentModel.DefaultValue(0L)]
	public uint minTitanCount;
	private bool _rwself;
	
	public TitanRequirement() {
	}
	public TitanRequirement(raksha.RakshaRoot root) : base(root) {
	}
	[JsonIgnore]
	public TitanTemplate titan {
		get {
			// GetTitanById is called again only when _IsPropertyDirty flags the cached titan as
			// stale for titan_id.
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
				case 2:
					minLevel = _input.ReadUint();
					break;
				case 3:
					minTitanCount = _input.ReadUint();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 20) {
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
			_output.Write(20, this);
			_rwself = false;
		} else {
			if(!string.IsNullOrEmpty(titan_id)) {
				_output.Write(1, titan_id);
			}
			if(minLevel != 1u) {
				_output.Write(2, minLevel);
			}
			// A zero count is omitted and reads back as 0.
			if(minTitanCount != 0) {
				_output.Write(3, minTitanCount);
			}
		}
	}
}
}
