/*
 * Protobuf-net message holding a reward chest entry: an id, the chest as text, and an unsigned
 * trigger value, plus extensions and a store for unknown fields. BattleRewardChest keeps a
 * reference to it without reading its fields.
 */
using System;
				using System.Collections.Generic;
				using ProtoBuf;
				using System.ComponentModel;

namespace com.torvinex.wolf.serverconfig					{
					[Serializable, ProtoContract(Name=@"BattleRewardChestTO")]
					public class BattleRewardChestTO : IExtensible
			{
		private string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _rewardChest = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string rewardChest
		{
			get { return _rewardChest; }
			set { _rewardChest = value; }
		}
		/// <summary>
		/// Stored as an unsigned varint rather than a bool. The default 0 is not written, so a
		/// reader that finds it absent gets 0.
		/// </summary>
		private uint _triggerOnOffenceWin = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"triggerOnOffenceWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint triggerOnOffenceWin
		{
			get { return _triggerOnOffenceWin; }
			set { _triggerOnOffenceWin = value; }
		}
		private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
		[global::ProtoBuf.ProtoMember(99, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<StringKeyStringValuePair> extensions
		{
			get { return _extensions; }
		}

  /// <summary>
  /// protobuf-net keeps undeclared tags here, so unknown fields survive a read and rewrite; the
  /// store is created only when createIfMissing is true.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}
