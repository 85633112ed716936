/*
 * Holds one boolean setting tagged with the environment, build environment, device platform,
 * environment group and language it applies to, read from and written to numbered keys.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EnvironmentBool : RakshaItem {

		[DefaultValue("")]
		public string environment = string.Empty;
		[DefaultValue(false)]
		public bool value;
		[DefaultValue("")]
		public string buildEnv = string.Empty;
		[DefaultValue(DevicePlatform.UnknownPlatform)]
		public DevicePlatform platform;
		[DefaultValue("")]
		public string envGroup = string.Empty;
		[DefaultValue("")]
		public string lang = string.Empty;

		public EnvironmentBool() {
		}

		public EnvironmentBool(RakshaRoot root)
			: base(root) {
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: environment = _input.ReadString(); break;
				case 2: value = _input.ReadBool(); break;
				case 3: buildEnv = _input.ReadString(); break;
				case 4:  platform = (DevicePlatform)_input.ReadUint(); break;
				case 5: envGroup = _input.ReadString(); break;
				case 6: lang = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (!string.IsNullOrEmpty(environment))
				_output.Write(1, environment);
			// Only true is written. False is the initializer, so a missing key 2 reads back as
			// false.
			if (value)
				_output.Write(2, value);
			if (!string.IsNullOrEmpty(buildEnv))
				_output.Write(3, buildEnv);
			// The platform enum is stored as a uint and written only when it is non-zero, so enum
			// value 0 is never sent.
			if (0 != platform)
				_output.Write(4, (uint)platform);
			if (!string.IsNullOrEmpty(envGroup))
				_output.Write(5, envGroup);
			if (string.Empty != lang)
				_output.Write(6, lang);
		}
	}
}
