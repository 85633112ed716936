/*
 * Pairs a perk modifier type with a float value range, both stored in a nested block under key 28:
 * the type as a uint at key 1 and the range as an object at key 2.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class PerkModifierRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(PerkModifierType.Unassigned)]
	public PerkModifierType perkModifier;
	[System.ComponentModel.DefaultValue(null)]
	public FloatRange valueRange;
	private bool _rwself;
	
	public PerkModifierRequirement() {
	}
	public PerkModifierRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					perkModifier = (PerkModifierType)_input.ReadUint();
					break;
				case 2:
					// A null range is never written, so when key 2 is absent valueRange stays
					// null.
					valueRange = (FloatRange)_input.ReadObject(typeof(FloatRange));
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 28) {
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
			_output.Write(28, this);
			_rwself = false;
		} else {
			// Unassigned is the default, so it is left out and a reader falls back to it.
			if(perkModifier != PerkModifierType.Unassigned) {
				_output.Write(1, (uint)perkModifier);
			}
			if(valueRange != null) {
				_output.Write(2, valueRange);
			}
		}
	}
}
}
