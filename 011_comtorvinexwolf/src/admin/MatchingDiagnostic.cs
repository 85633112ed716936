/*
 * Protobuf-net message pairing a matching queue message with an attack time and a queue position.
 * All three fields are required and always written.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="MatchingDiagnostic")]
	[System.Serializable]
	public class MatchingDiagnostic : IExtensible
	{
		/// <summary>
		/// A required nested message. It has no initializer, so it is null until assigned.
		/// </summary>
		private MatchingQueueTO _queue;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="queue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public MatchingQueueTO queue
		{
			get { return _queue; }
			set { _queue = value; }
		}

		private long _attackTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="attackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long attackTime
		{
			get { return _attackTime; }
			set { _attackTime = value; }
		}

		/// <summary>
		/// A required long varint, written even at 0. A negative position would take ten bytes on
		/// the wire.
		/// </summary>
		private long _queuePosition;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="queuePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long queuePosition
		{
			get { return _queuePosition; }
			set { _queuePosition = value; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Holds unknown fields for round-tripping.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
