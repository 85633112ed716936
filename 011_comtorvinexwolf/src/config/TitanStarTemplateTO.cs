/*
 * Protobuf-net message for one mastery star: battles won, titan level, a star number, a reward
 * description and the nested reward messages.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TitanStarTemplateTO")]
	public class TitanStarTemplateTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The int fields use TwosComplement, a plain varint, so a negative value such as -1 takes
		/// 10 bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"battlesWon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int battlesWon = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"titanLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int titanLevel = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"starNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int starNumber = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"rewardDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string rewardDesc = "";
		/// <summary>
		/// Rewards are embedded messages, decoded in place rather than referenced by id.
		/// </summary>
		[ProtoMember(5, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public BaseRewardTO[] rewards = new BaseRewardTO[0];
		public TitanStarTemplateTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
