/*
 * Holds one bool setting value alongside environment, build environment, platform, environment
 * group and language fields, as a protobuf-net contract whose member numbers 1 to 6 are the wire
 * keys. Keys this class has no member for are kept in the extension object, so they survive a read
 * and write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// One bool value of a setting for the environments, build, platform and group it names.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"EnvironmentBoolTO")]
	public partial class EnvironmentBoolTO : IExtensible
	{
		/// <summary>
		/// Stays null until GetExtensionObject is called with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;

		public EnvironmentBoolTO() {}

		/// <summary>
		/// Because IsRequired is false and DefaultValue is "", protobuf-net leaves this field off
		/// the wire while it equals "", and a reader that misses it keeps the initialiser.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"environment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string environment = "";

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool value = false;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buildEnv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buildEnv = "";

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DevicePlatform platform = default(DevicePlatform);

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"envGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string envGroup = "";

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lang", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lang = "";
		/// <summary>
		/// Extensible.GetExtensionObject takes the field by ref so it can create and store the
		/// extension on first demand.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
