/*
 * Declares protobuf-net wire enums for admin response status, backup kind, reporting time window
 * and matchmaking type, each pinning member names and numeric values so serialized messages keep
 * their meaning. Renumbering or renaming a member changes how already-sent or stored values are
 * read.
 */
namespace com.torvinex.wolf.admin
{
	/// <summary>
	/// The nonzero values equal the HTTP status codes 200, 401 and 500, so a status can be compared
	/// with or converted from an HTTP code directly.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"AdminRespStatus")]
	public enum AdminRespStatus
	{
		
		/// <summary>
		/// Zero is the enum default, so a message whose status field is unset reads back as
		/// UNKNOWN_RESP.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_RESP", Value=0)]
		UNKNOWN_RESP = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"OK", Value=200)]
		OK = 200,
		[global::ProtoBuf.ProtoEnum(Name=@"NOT_AUTHORIZED", Value=401)]
		NOT_AUTHORIZED = 401,
		[global::ProtoBuf.ProtoEnum(Name=@"SERVER_ERROR", Value=500)]
		SERVER_ERROR = 500
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"BackupType")]
	public enum BackupType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"Unknown", Value=0)]
		Unknown = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerExport", Value=1)]
		PlayerExport = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"TopPlayers", Value=2)]
		TopPlayers = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"SamplePlayers", Value=3)]
		SamplePlayers = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerSnapshot", Value=4)]
		PlayerSnapshot = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"AllianceExport", Value=5)]
		AllianceExport = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"TopAlliances", Value=6)]
		TopAlliances = 6
	}
	    
	
	/// <summary>
	/// Inside this namespace, an unqualified TimeSpan refers to this enum rather than
	/// System.TimeSpan. Its values start at 1, so it has no member named for zero.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"TimeSpan")]
	public enum TimeSpan
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"LastDay", Value=1)]
		LastDay = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"LastTwoDays", Value=2)]
		LastTwoDays = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"LastWeek", Value=3)]
		LastWeek = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"LastMonth", Value=4)]
		LastMonth = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"LastTwoMonths", Value=5)]
		LastTwoMonths = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"LastSixMonths", Value=6)]
		LastSixMonths = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"LastYear", Value=7)]
		LastYear = 7
	}
	    
}

namespace com.torvinex.wolf.serverconfig
{
	[global::ProtoBuf.ProtoContract(Name=@"MatchMakingType")]
	public enum MatchMakingType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"NA", Value=0)]
		NA = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"PowerPoolMatch", Value=1)]
		PowerPoolMatch = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"CampaignMatch", Value=2)]
		CampaignMatch = 2,
		/// <summary>
		/// These names still occupy values 3 to 5 on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"NotUsed1", Value=3)]
		NotUsed1 = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"NotUsed2", Value=4)]
		NotUsed2 = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"NotUsed3", Value=5)]
		NotUsed3 = 5
	}
}
