/*
 * Protobuf-net message that wraps an alliance project status with extra detail: a required amount,
 * a completion date, a level, an upgrade path string and an update time. Every field is optional
 * with a DefaultValue matching its initializer, so unset fields cost nothing on the wire and read
 * back as zero, null or the empty string. Unknown tags survive a round trip through the extension
 * object.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.model;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="AllianceProjectStatusDetailTO")]
	[System.Serializable]
	public class AllianceProjectStatusDetailTO : IExtensible
	{
		/// <summary>
		/// A nested message. When it is null it is simply not written, so the detail can travel
		/// without its status.
		/// </summary>
		private AllianceProjectStatusTO _status = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AllianceProjectStatusTO status
		{
			get { return _status; }
			set { _status = value; }
		}

		private int _requiredAmount = default(int);
		/// <summary>
		/// An int varint. A value of 0 equals the default and is not written, so a receiver cannot
		/// tell an explicit zero from an unset amount.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="requiredAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int requiredAmount
		{
			get { return _requiredAmount; }
			set { _requiredAmount = value; }
		}

		/// <summary>
		/// Both long times here use varint encoding. Zero means unset, because zero is skipped on
		/// write and is also the initializer.
		/// </summary>
		private long _completionDate = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="completionDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long completionDate
		{
			get { return _completionDate; }
			set { _completionDate = value; }
		}

		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Initialised to the empty string rather than null, so a reader of a message without this
		/// tag gets "" and never null.
		/// </summary>
		private string _upgradePath = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="upgradePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string upgradePath
		{
			get { return _upgradePath; }
			set { _upgradePath = value; }
		}

		private long _updateTime = default(long);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="updateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long updateTime
		{
			get { return _updateTime; }
			set { _updateTime = value; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Lets protobuf-net store fields this contract does not declare, creating the holder only
		/// on request.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
