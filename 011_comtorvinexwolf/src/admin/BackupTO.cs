/*
 * Protobuf-net message with a key string, a backup date and a backup type. The backup type uses
 * the same tag 3 and PlayerExport default as the payload's backupType.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="BackupTO")]
	[System.Serializable]
	public class BackupTO : IExtensible
	{
		/// <summary>
		/// An empty key equals the default and is not written, so it reads back as "" rather than
		/// null.
		/// </summary>
		private string _key = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}

		/// <summary>
		/// A varint long where 0 doubles as the unset value.
		/// </summary>
		private long _backupDate = default(long);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="backupDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long backupDate
		{
			get { return _backupDate; }
			set { _backupDate = value; }
		}

		/// <summary>
		/// PlayerExport is both the initializer and the DefaultValue, so that value is never put on
		/// the wire and is assumed whenever the tag is absent.
		/// </summary>
		private BackupType _backupType = BackupType.PlayerExport;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="backupType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(BackupType.PlayerExport)]
		public BackupType backupType
		{
			get { return _backupType; }
			set { _backupType = value; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Retains fields this type does not declare.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
