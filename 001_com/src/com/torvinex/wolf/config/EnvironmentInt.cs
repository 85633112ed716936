/*
 * Holds one integer setting tagged with an environment, build environment, device platform and
 * environment group. ReadKey and Write map these fields to keys 1 to 5.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EnvironmentInt : RakshaItem {

		[DefaultValue("")]
		public string environment = string.Empty;
		[DefaultValue(0)]
		public int value;
		[DefaultValue("")]
		public string buildEnv = string.Empty;
		[DefaultValue(DevicePlatform.UnknownPlatform)]
		public DevicePlatform platform;
		[DefaultValue("")]
		public string envGroup = string.Empty;

		public EnvironmentInt() {
		}

		public EnvironmentInt(RakshaRoot root)
			: base(root) {
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: environment = _input.ReadString(); break;
				// The value is read with ReadIntZ here and written with WriteZ in Write. The two
				// calls must use the same encoding for the value to round-trip.
				case 2: value = _input.ReadIntZ(); break;
				case 3: buildEnv = _input.ReadString(); break;
				case 4:  platform = (DevicePlatform)_input.ReadUint(); break;
				case 5: envGroup = _input.ReadString(); break;
				// Key 6, which holds lang in EnvironmentBool and EnvironmentString, has no field
				// here and is skipped.
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (!string.IsNullOrEmpty(environment))
				_output.Write(1, environment);
			if (0 != value)
				_output.WriteZ(2, value);
			if (!string.IsNullOrEmpty(buildEnv))
				_output.Write(3, buildEnv);
			if (0 != platform)
				_output.Write(4, (uint)platform);
			if (!string.IsNullOrEmpty(envGroup))
				_output.Write(5, envGroup);
		}
	}
}
