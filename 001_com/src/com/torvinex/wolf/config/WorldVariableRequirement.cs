/*
 * Pairs a world variable key string with a float range, written as keys 1 and 2 in a nested block
 * under key 13.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class WorldVariableRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(null)]
	public FloatRange range;
	/// <summary>
	/// This string field is separate from the _key tag number passed to ReadKey.
	/// </summary>
	[System.ComponentModel.DefaultValue("")]
	public string key = string.Empty;
	private bool _rwself;
	
	public WorldVariableRequirement() {
	}
	public WorldVariableRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					key = _input.ReadString();
					break;
				case 2:
					range = (FloatRange)_input.ReadObject(typeof(FloatRange));
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 13) {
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
			_output.Write(13, this);
			_rwself = false;
		} else {
			// An empty key string and a null range are each left out, so a reader keeps
			// string.Empty and null.
			if(!string.IsNullOrEmpty(key)) {
				_output.Write(1, key);
			}
			if(range != null) {
				_output.Write(2, range);
			}
		}
	}
}
}
