/*
 * Names a crafting resource by id plus a minimum amount, serialized in a nested block under key
 * 42, and lazily resolves the id to a CraftingResourceTemplate through GameConfig.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class CraftingResourceRequirement: RequirementTemplate {
	private CraftingResourceTemplate _craftingResource;
	[System.ComponentModel.DefaultValue("")]
	public string craftingResource_id = string.Empty;
	[System.ComponentModel.DefaultValue(0)]
	public int minAmount;
	private bool _rwself;
	
	public CraftingResourceRequirement() {
	}
	public CraftingResourceRequirement(raksha.RakshaRoot root) : base(root) {
	}
	[JsonIgnore]
	public CraftingResourceTemplate craftingResource {
		get {
			// The lookup runs again only when _IsPropertyDirty flags the cached template as stale
			// for craftingResource_id.
			if(_IsPropertyDirty(_craftingResource, this.craftingResource_id)) {
				this._craftingResource = GetDb<GameConfig>().GetCraftingResourceById(craftingResource_id);
			}
			return this._craftingResource;
		}
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					craftingResource_id = _input.ReadString();
					break;
				case 2:
					// Plain ReadInt here mirrors the plain Write in Write, unlike the Z-encoded
					// ints used for castle level and tutorial group.
					minAmount = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 42) {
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
			_output.Write(42, this);
			_rwself = false;
		} else {
			if(!string.IsNullOrEmpty(craftingResource_id)) {
				_output.Write(1, craftingResource_id);
			}
			// A zero amount is skipped and reads back as the default 0.
			if(minAmount != 0) {
				_output.Write(2, minAmount);
			}
		}
	}
}
}
