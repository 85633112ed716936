/*
 * Stores a device platform enum, sent as a uint at key 1 inside a nested block under key 34.
 */
using JsonFx.Json;

namespace com.torvinex.wolf.config {
public class DevicePlatformRequirement: RequirementTemplate {
	[System.ComponentModel.DefaultValue(DevicePlatform.UnknownPlatform)]
	public DevicePlatform Platform;
	private bool _rwself;
	
	public DevicePlatformRequirement() {
	}
	public DevicePlatformRequirement(raksha.RakshaRoot root) : base(root) {
	}
	protected override void ReadKey(int _key, raksha.ProtoInput _input) {
		if(_rwself) {
			switch(_key) {
				case 1:
					// The uint is cast to the enum without a range check, so a number with no
					// named member is kept as it is.
					Platform = (DevicePlatform)_input.ReadUint();
					break;
				default:
					_input.Skip();
					break;
			}
		} else {
			if(_key == 34) {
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
			_output.Write(34, this);
			_rwself = false;
		} else {
			// UnknownPlatform is the default and is never written, so a missing key reads back as
			// UnknownPlatform.
			if(Platform != DevicePlatform.UnknownPlatform) {
				_output.Write(1, (uint)Platform);
			}
		}
	}
}
}
