/*
 * Protobuf-net message describing one report raised against an alliance: the alliance, an enum
 * reason, a count, a reported name, a timestamp, the reporting player and a closed flag. Each
 * property wraps a private field whose initializer equals its DefaultValue attribute. Because of
 * that, a field left at its default is not written, and a reader that never sees it ends up with
 * the same value. Fields the reader does not recognise go into the extension object and are kept.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="AllianceOffenceTO")]
	[System.Serializable]
	public class AllianceOffenceTO : IExtensible
	{
		/// <summary>
		/// A null alliance is the default, so it is left off the wire. Code reading a report must
		/// allow for it being absent.
		/// </summary>
		private AllianceTO _alliance = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AllianceTO alliance
		{
			get { return _alliance; }
			set { _alliance = value; }
		}

		/// <summary>
		/// The initializer and DefaultValue both name ReportReasonUnknown. If they ever differ, a
		/// value equal to the attribute is skipped on write but read back as the initializer, so a
		/// round trip would change it.
		/// </summary>
		private ReportReason _reason = ReportReason.ReportReasonUnknown;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ReportReason.ReportReasonUnknown)]
		public ReportReason reason
		{
			get { return _reason; }
			set { _reason = value; }
		}

		private int _reportCount = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="reportCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reportCount
		{
			get { return _reportCount; }
			set { _reportCount = value; }
		}

		private string _reportedName = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="reportedName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string reportedName
		{
			get { return _reportedName; }
			set { _reportedName = value; }
		}

		/// <summary>
		/// TwosComplement is a plain varint. A small positive timestamp stays short on the wire,
		/// but a negative one takes ten bytes.
		/// </summary>
		private long _timestamp = default(long);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

		private PlayerTO _reportedBy = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="reportedBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerTO reportedBy
		{
			get { return _reportedBy; }
			set { _reportedBy = value; }
		}

		private bool _closed = default(bool);
		/// <summary>
		/// Tag numbers, not property names, identify fields on the wire. Keep each tag unchanged
		/// and never reuse it for another member, or stored data decodes into the wrong property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="closed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool closed
		{
			get { return _closed; }
			set { _closed = value; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// protobuf-net calls this to park unknown fields. The backing object is created only when
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
