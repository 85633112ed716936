/*
 * Holds one 64-bit integer setting tagged with an environment, build environment, device platform
 * and environment group, stored under keys 1 to 5.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EnvironmentLong : RakshaItem {

		[DefaultValue("")]
		public string environment = string.Empty;
		[DefaultValue(0L)]
		public long value;
		[DefaultValue("")]
		public string buildEnv = string.Empty;
		[DefaultValue(DevicePlatform.UnknownPlatform)]
		public DevicePlatform platform;
		[DefaultValue("")]
		public string envGroup = string.Empty;

		public EnvironmentLong() {
		}

		public EnvironmentLong(RakshaRoot root)
			: base(root) {
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: environment = _input.ReadString(); break;
				// The long value is read with ReadLongZ and written with WriteZ. A value of 0 is
				// left out and reads back as the 0L initializer.
				case 2: value = _input.ReadLongZ(); break;
				case 3: buildEnv = _input.ReadString(); break;
				case 4:  platform = (DevicePlatform)_input.ReadUint(); break;
				case 5: envGroup = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (!string.IsNullOrEmpty(environment))
				_output.Write(1, environment);
			if (0L != value)
				_output.WriteZ(2, value);
			if (!string.IsNullOrEmpty(buildEnv))
				_output.Write(3, buildEnv);
			// Platform is cast to uint for writing and cast back from ReadUint when reading, so
			// both sides must agree on that width.
			if (0 != platform)
				_output.Write(4, (uint)platform);
			if (!string.IsNullOrEmpty(envGroup))
				_output.Write(5, envGroup);
		}
	}
}
