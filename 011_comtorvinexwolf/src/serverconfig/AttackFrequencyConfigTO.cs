/*
 * Protobuf-net message holding an id and two unsigned attack frequency settings, plus free
 * key/value extensions and a store for unknown fields. It has no logic of its own;
 * AttackFrequencyConfig keeps a reference to it.
 */
using System;
				using System.Collections.Generic;
				using ProtoBuf;
				using System.ComponentModel;

namespace com.torvinex.wolf.serverconfig					{
					[Serializable, ProtoContract(Name=@"AttackFrequencyConfigTO")]
					public class AttackFrequencyConfigTO : IExtensible
			{
		private string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Both uint settings default to 0, so a zero value is not written and a reader that sees
		/// no field keeps 0. A uint cannot be negative.
		/// </summary>
		private uint _attackRateThreshold = 0;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attackRateThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint attackRateThreshold
		{
			get { return _attackRateThreshold; }
			set { _attackRateThreshold = value; }
		}
		private uint _targetCycleTimeSecs = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetCycleTimeSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint targetCycleTimeSecs
		{
			get { return _targetCycleTimeSecs; }
			set { _targetCycleTimeSecs = value; }
		}
		private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
		/// <summary>
		/// Extensions sit at tag 100 here, where the other contracts in this namespace use 99. Tags
		/// are numbered per message, so they do not clash.
		/// </summary>
		[global::ProtoBuf.ProtoMember(100, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<StringKeyStringValuePair> extensions
		{
			get { return _extensions; }
		}

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}
