/*
 * Describes a contest requirement with a play limit, a contest type and a list of stage types,
 * nested under key 16. The enums travel as uints, and the stage list travels as one key-3 entry
 * per element.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class ContestRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(0L)]
	public uint maxTimesPlayed;
	[System.ComponentModel.DefaultValue(ContestType.ContestTypeUnknown)]
	public ContestType contestType;
	public ContestStageType[] requiredStages = new ContestStageType[0];
	private bool _rwself;
	
	public ContestRequirement() {
	}
	public ContestRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					maxTimesPlayed = _input.ReadUint();
					break;
				case 2:
					contestType = (ContestType)_input.ReadUint();
					break;
				case 3:
					// ReadUints returns the whole key-3 list at once, and each value is cast back
					// to ContestStageType. Filling from the end keeps the same order, so index i
					// stays index i.
					var requiredStages_array = _input.ReadUints();
					requiredStages = new ContestStageType[requiredStages_array.Length];
					for(int i = requiredStages.Length - 1; i >= 0; i--) requiredStages[i] = (ContestStageType)requiredStages_array[i];
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 16) {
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
			_output.Write(16, this);
			_rwself = false;
		} else {
			if(maxTimesPlayed != 0) {
				_output.Write(1, maxTimesPlayed);
			}
			if(contestType != ContestType.ContestTypeUnknown) {
				_output.Write(2, (uint)contestType);
			}
			if(requiredStages != null && requiredStages.Length > 0) {
				// Each stage is written as its own key-3 value; for stages [A, B] the stream holds
				// key 3 twice, A then B.
				for(int i = 0, n = requiredStages.Length; i < n; i++) _output.Write(3, (uint)requiredStages[i]);
			}
		}
	}
}
}
