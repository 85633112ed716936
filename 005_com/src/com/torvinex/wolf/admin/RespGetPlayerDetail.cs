/*
 * Declares the player-detail admin response as a protobuf contract: one player, one village
 * attribute block and eight lists. Each member is mapped to the field number that the serializer's
 * Read switches on.
 */
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;

namespace com.torvinex.wolf.admin {
[ProtoContract(IgnoreListHandling=true)]
public partial class RespGetPlayerDetail : IExtensible {
	/// <summary>
	/// A single nested message that stays null until field 1 is read.
	/// </summary>
	[ProtoMember(1, IsRequired=false, Name=@"player", DataFormat = DataFormat.Default)]
	public PlayerTO player;
	
	/// <summary>
	/// The lists start empty rather than null, so a freshly constructed instance can be iterated
	/// without checks.
	/// </summary>
	[ProtoMember(2, IsRequired=false, Name=@"battleAttackLog", DataFormat = DataFormat.Default)]
	public List<BattleResultTO> battleAttackLog = new List<BattleResultTO>();
	
	[ProtoMember(3, IsRequired=false, Name=@"battleDefenceLog", DataFormat = DataFormat.Default)]
	public List<BattleResultTO> battleDefenceLog = new List<BattleResultTO>();
	
	[ProtoMember(5, IsRequired=false, Name=@"rewards", DataFormat = DataFormat.Default)]
	public List<RewardTO> rewards = new List<RewardTO>();
	
	[ProtoMember(6, IsRequired=false, Name=@"projectDonations", DataFormat = DataFormat.Default)]
	public List<AllianceProjectDonationTO> projectDonations = new List<AllianceProjectDonationTO>();
	
	[ProtoMember(7, IsRequired=false, Name=@"playerOffences", DataFormat = DataFormat.Default)]
	public List<PlayerOffenceTO> playerOffences = new List<PlayerOffenceTO>();
	
	[ProtoMember(8, IsRequired=false, Name=@"redeemedPromoCodes", DataFormat = DataFormat.Default)]
	public List<RedeemedPromoCodeTO> redeemedPromoCodes = new List<RedeemedPromoCodeTO>();
	
	[ProtoMember(9, IsRequired=false, Name=@"contests", DataFormat = DataFormat.Default)]
	public List<ContestTO> contests = new List<ContestTO>();
	
	/// <summary>
	/// No member uses number 4, so data arriving with that number ends up in extensionObject.
	/// </summary>
	[ProtoMember(10, IsRequired=false, Name=@"pastContests", DataFormat = DataFormat.Default)]
	public List<ContestTO> pastContests = new List<ContestTO>();
	
	[ProtoMember(11, IsRequired=false, Name=@"villageAttributes", DataFormat = DataFormat.Default)]
	public VillageAttributesTO villageAttributes;
	/// <summary>
	/// Backing store for undeclared fields; GetExtensionObject creates it only when called with
	/// createIfMissing true.
	/// </summary>
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
