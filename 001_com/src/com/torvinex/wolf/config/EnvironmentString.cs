/*
 * Holds one string setting tagged with an environment, build environment, device platform,
 * environment group and language, mapped to keys 1 to 6 in ReadKey and Write.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EnvironmentString : RakshaItem {

		[DefaultValue("")]
		public string environment = string.Empty;
		[DefaultValue("")]
		public string value = string.Empty;
		[DefaultValue("")]
		public string buildEnv = string.Empty;
		[DefaultValue(DevicePlatform.UnknownPlatform)]
		public DevicePlatform platform;
		[DefaultValue("")]
		public string envGroup = string.Empty;
		[DefaultValue("")]
		public string lang = string.Empty;

		public EnvironmentString() {
		}

		public EnvironmentString(RakshaRoot root)
			: base(root) {
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: environment = _input.ReadString(); break;
				case 2: value = _input.ReadString(); break;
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
			// An empty value is not written, so it reads back as the empty initializer.
			if (!string.IsNullOrEmpty(value))
				_output.Write(2, value);
			if (!string.IsNullOrEmpty(buildEnv))
				_output.Write(3, buildEnv);
			if (0 != platform)
				_output.Write(4, (uint)platform);
			if (!string.IsNullOrEmpty(envGroup))
				_output.Write(5, envGroup);
			// An empty lang is left out, so a reader keeps the empty initializer and the setting
			// carries no language tag.
			if (string.Empty != lang)
				_output.Write(6, lang);
		}
	}
}
