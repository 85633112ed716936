/*
 * Serializes an array of CountryState objects as key 1 inside a nested block under key 37, and
 * passes every other top-level key to RequirementTemplate.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class CountryRequirement: RequirementTemplate {
	/// <summary>
	/// Starts as an empty array; a null value is not written, while an empty array is still passed
	/// to the output.
	/// </summary>
	public CountryState[] countryStates = new CountryState[0];
	private bool _rwself;
	
	public CountryRequirement() {
	}
	public CountryRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					countryStates = (CountryState[])_input.ReadObjects(typeof(CountryState));
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 37) {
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
			_output.Write(37, this);
			_rwself = false;
		} else {
			if(countryStates != null) {
				_output.Write(1, countryStates);
			}
		}
	}
}
}
