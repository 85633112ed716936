/*
 * Protobuf-net message for one audit entry. It has three required fields (a timestamp, a message
 * and a type string) and an optional alliance id.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="AuditTO")]
	[System.Serializable]
	public class AuditTO : IExtensible
	{
		private long _timestamp;
		/// <summary>
		/// IsRequired makes protobuf-net write this field every time, even when it is zero. That is
		/// why it carries no DefaultValue attribute.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

		private string _message;
		/// <summary>
		/// The required strings have no initializer, so they stay null until a caller sets them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string message
		{
			get { return _message; }
			set { _message = value; }
		}

		private string _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// The only optional field here. An empty id equals the default and is left out of the
		/// payload.
		/// </summary>
		private string _allianceId = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string allianceId
		{
			get { return _allianceId; }
			set { _allianceId = value; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Keeps unrecognised fields so an entry passes through unchanged.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
