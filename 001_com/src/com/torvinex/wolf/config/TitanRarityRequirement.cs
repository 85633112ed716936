/*
 * Links a titan id and a rarity id, both stored as strings in a nested block under key 47, and
 * resolves each lazily through GameConfig into a TitanTemplate and a Rarity.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class TitanRarityRequirement: RequirementTemplate {
	private TitanTemplate _titan;
	[System.ComponentModel.DefaultValue("")]
	public string titan_id = string.Empty;
	/// <summary>
	/// Cached lookup result for rarity_id, refreshed by the rarity property.
	/// </summary>
	private Rarity _rarity;
	[System.ComponentModel.DefaultValue("")]
	public string rarity_id = string.Empty;
	private bool _rwself;
	
	public TitanRarityRequirement() {
	}
	public TitanRarityRequirement(raksha.RakshaRoot root) : base(root) {
	}
	[JsonIgnore]
	public TitanTemplate titan {
		get {
			// The lookup repeats only when _IsPropertyDirty reports the cached titan stale for
			// titan_id.
			if(_IsPropertyDirty(_titan, this.titan_id)) {
				this._titan = GetDb<GameConfig>().GetTitanById(titan_id);
			}
			return this._titan;
		}
	}
	[JsonIgnore]
	public Rarity rarity {
		get {
			// Works the same way as titan, keyed on rarity_id.
			if(_IsPropertyDirty(_rarity, this.rarity_id)) {
				this._rarity = GetDb<GameConfig>().GetRarityById(rarity_id);
			}
			return this._rarity;
		}
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					titan_id = _input.ReadString();
					break;
				case 2:
					rarity_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 47) {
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
			_output.Write(47, this);
			_rwself = false;
		} else {
			// Each id is written only when non-empty, so an absent key leaves string.Empty in
			// place when read.
			if(!string.IsNullOrEmpty(titan_id)) {
				_output.Write(1, titan_id);
			}
			if(!string.IsNullOrEmpty(rarity_id)) {
				_output.Write(2, rarity_id);
			}
		}
	}
}
}
