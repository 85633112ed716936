/*
 * Carries a mana range, written as key 1 in a nested block under key 17 after the base class has
 * written its own fields.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class ManaRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(null)]
	public IntRange manaRange;
	private bool _rwself;
	
	public ManaRequirement() {
	}
	public ManaRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					manaRange = (IntRange)_input.ReadObject(typeof(IntRange));
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 17) {
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			} else {
				base.ReadKey(_key, _input);
			}
		}
	}
	/// <summary>
	/// The flag is set around the nested write so that a Write call made for that block takes the
	/// inner branch and emits only manaRange.
	/// </summary>
	public override void Write(raksha.ProtoOutput _output) {
		if(!_rwself) {
			base.Write(_output);
			_rwself = true;
			_output.Write(17, this);
			_rwself = false;
		} else {
			if(manaRange != null) {
				_output.Write(1, manaRange);
			}
		}
	}
}
}
