/*
 * Holds a start time and an end time as ulongs, each written as its own key inside a nested block
 * under key 32 and skipped when zero.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class DateTimeRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(0f)]
	public ulong startTime;
	[System.ComponentModel.DefaultValue(0f)]
	public ulong endTime;
	private bool _rwself;
	
	public DateTimeRequirement() {
	}
	public DateTimeRequirement(raksha.RakshaRoot root) : base(root) {
	}
	/// <summary>
	/// Outside the nested block, only key 32 is handled here. Inside it, keys 1 and 2 fill
	/// startTime and endTime, and any other key is skipped.
	/// </summary>
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					startTime = _input.ReadUlong();
					break;
				case 2:
					endTime = _input.ReadUlong();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 32) {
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
			_output.Write(32, this);
			_rwself = false;
		} else {
			if(startTime != 0) {
				_output.Write(1, startTime);
			}
			if(endTime != 0) {
				_output.Write(2, endTime);
			}
		}
	}
}
}
