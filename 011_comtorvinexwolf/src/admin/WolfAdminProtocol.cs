/*
 * Defines protobuf-net message contracts: plain data classes whose properties map to numbered
 * protobuf fields, with no logic beyond storage. The classes never call one another; they only
 * nest transfer types from the model, commands and config namespaces as fields or list elements.
 * Every class implements IExtensible, so fields with tags it does not declare are kept in a lazily
 * created extension object and written back out when the instance is serialized again. Optional
 * members pair a field initializer with a matching DefaultValue so that default values are left
 * off the wire. Repeated members are get-only lists that deserialization fills by appending.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.admin
{
	/// <summary>
	/// Carries one required string at tag 1 and three optional strings at tags 2 to 4. Only the tag
	/// numbers reach the wire, not the Name values, so a property can be renamed without breaking
	/// peers, but renumbering a tag breaks them.
	/// </summary>
	[ProtoContract (Name = "RespGetCMSVersion")]
	[global::System.Serializable]
	public class RespGetCMSVersion : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net needs a public parameterless constructor to create an instance before it
		/// fills in the fields it reads.
		/// </summary>
		public RespGetCMSVersion () {}
		
		/// <summary>
		/// Has no initializer, so it stays null until set. Because the member is marked required,
		/// it gets no DefaultValue, and the default-based skipping used by the other three strings
		/// does not apply to it.
		/// </summary>
		private string _cmsVersion;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "cmsVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string cmsVersion
		{
			get { return _cmsVersion; }
			set { _cmsVersion = value; }
		}
		/// <summary>
		/// The initializer "" matches the DefaultValue(""), so an empty value is left off the wire,
		/// and a reader that never sees tag 2 keeps "". If the two ever differed, an omitted value
		/// would read back as the initializer instead of the value that was sent.
		/// </summary>
		private string _langVersion = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "langVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string langVersion
		{
			get { return _langVersion; }
			set { _langVersion = value; }
		}
		private string _serverVersion = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "serverVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverVersion
		{
			get { return _serverVersion; }
			set { _serverVersion = value; }
		}
		private string _newsVersion = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "newsVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string newsVersion
		{
			get { return _newsVersion; }
			set { _newsVersion = value; }
		}
		/// <summary>
		/// Holds every field read with a tag this class does not declare and writes those fields
		/// back on serialization, so a round trip keeps data this class does not know about.
		/// GetExtensionObject creates the holder only when createIfMissing is true, so instances
		/// without unknown fields never allocate one.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares only tag 2. A field 1 that arrives from a peer is not mapped to any property and
	/// ends up in the extension object.
	/// </summary>
	[ProtoContract (Name = "RespGetContest")]
	[global::System.Serializable]
	public class RespGetContest : global::ProtoBuf.IExtensible
	{
		public RespGetContest () {}
		
		/// <summary>
		/// Null is the declared default, so an unset contest writes nothing and decodes as null.
		/// Readers must handle null here.
		/// </summary>
		private com.torvinex.wolf.model.ContestTO _contest = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "contest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.ContestTO contest
		{
			get { return _contest; }
			set { _contest = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract (Name = "RespGetErrorReport")]
	[global::System.Serializable]
	public class RespGetErrorReport : global::ProtoBuf.IExtensible
	{
		public RespGetErrorReport () {}
		
		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net adds each decoded element to
		/// this existing instance. The property is therefore never null: an empty list writes no
		/// bytes and decodes as an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ErrorItemTO> _errors = new global::System.Collections.Generic.List<ErrorItemTO>();
		[global::ProtoBuf.ProtoMember(1, Name = "errors", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ErrorItemTO> errors
		{
			get { return _errors; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds a single repeated field at tag 1. The order of the elements is kept through encoding
	/// and decoding.
	/// </summary>
	[ProtoContract (Name = "RespGetJobs")]
	[global::System.Serializable]
	public class RespGetJobs : global::ProtoBuf.IExtensible
	{
		public RespGetJobs () {}
		
		private readonly global::System.Collections.Generic.List<JobTO> _jobs = new global::System.Collections.Generic.List<JobTO>();
		[global::ProtoBuf.ProtoMember(1, Name = "jobs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<JobTO> jobs
		{
			get { return _jobs; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds two optional flags and one optional count. Each of them is omitted from the wire when
	/// it holds its default of false or 0.
	/// </summary>
	[ProtoContract (Name = "RespGetMaintenance")]
	[global::System.Serializable]
	public class RespGetMaintenance : global::ProtoBuf.IExtensible
	{
		public RespGetMaintenance () {}
		
		/// <summary>
		/// False equals both the initializer and the DefaultValue, so false is never written and a
		/// reader gets false from the initializer. If the initializer were changed to true while
		/// the attribute stayed false, a sent false would be dropped and read back as true.
		/// </summary>
		private bool _androidMaintenance = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "androidMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool androidMaintenance
		{
			get { return _androidMaintenance; }
			set { _androidMaintenance = value; }
		}
		private bool _iosMaintenance = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iosMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool iosMaintenance
		{
			get { return _iosMaintenance; }
			set { _iosMaintenance = value; }
		}
		/// <summary>
		/// TwosComplement stores the int as a plain varint. For example, 5 encodes as key byte 0x18
		/// ((3 &lt;&lt; 3) | 0) followed by 0x05, two bytes in total. A negative value such as -1
		/// takes the key byte plus ten value bytes, and 0 is omitted entirely because it matches
		/// the DefaultValue.
		/// </summary>
		private int _softConnections = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "softConnections", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int softConnections
		{
			get { return _softConnections; }
			set { _softConnections = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The two repeated fields at tags 1 and 2 are independent. Either one may be empty without
	/// affecting the other, and an empty list writes nothing.
	/// </summary>
	[ProtoContract (Name = "RespGetOffenceReport")]
	[global::System.Serializable]
	public class RespGetOffenceReport : global::ProtoBuf.IExtensible
	{
		public RespGetOffenceReport () {}
		
		private readonly global::System.Collections.Generic.List<PlayerOffenceTO> _playerOffences = new global::System.Collections.Generic.List<PlayerOffenceTO>();
		[global::ProtoBuf.ProtoMember(1, Name = "playerOffences", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerOffenceTO> playerOffences
		{
			get { return _playerOffences; }
		}
		private readonly global::System.Collections.Generic.List<AllianceOffenceTO> _allianceOffences = new global::System.Collections.Generic.List<AllianceOffenceTO>();
		[global::ProtoBuf.ProtoMember(2, Name = "allianceOffences", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AllianceOffenceTO> allianceOffences
		{
			get { return _allianceOffences; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds one repeated field at tag 1. The elements decode in the order they were written, and
	/// they are appended to the existing list instance.
	/// </summary>
	[ProtoContract (Name = "RespGetPaymentHistory")]
	[global::System.Serializable]
	public class RespGetPaymentHistory : global::ProtoBuf.IExtensible
	{
		public RespGetPaymentHistory () {}
		
		private readonly global::System.Collections.Generic.List<PaymentRecordTO> _payments = new global::System.Collections.Generic.List<PaymentRecordTO>();
		[global::ProtoBuf.ProtoMember(1, Name = "payments", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PaymentRecordTO> payments
		{
			get { return _payments; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds a required player at tag 1, repeated fields at tags 2, 3 and 5 to 10, and an optional
	/// nested message at tag 11. No member uses tag 4, so a field 4 that arrives is kept only in
	/// the extension object.
	/// </summary>
	[ProtoContract (Name = "RespGetPlayerDetail")]
	[global::System.Serializable]
	public class RespGetPlayerDetail : global::ProtoBuf.IExtensible
	{
		public RespGetPlayerDetail () {}
		
		/// <summary>
		/// Has no initializer and no DefaultValue, so it is null until set. Being required, it is
		/// not subject to default-based omission.
		/// </summary>
		private com.torvinex.wolf.model.PlayerTO _player;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "player", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public com.torvinex.wolf.model.PlayerTO player
		{
			get { return _player; }
			set { _player = value; }
		}
		/// <summary>
		/// The attack log and the defence log share the element type BattleResultTO, and on the
		/// wire they are told apart only by tags 2 and 3. Swapping those numbers would silently
		/// exchange the contents of the two lists for any peer.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.BattleResultTO> _battleAttackLog = new global::System.Collections.Generic.List<com.torvinex.wolf.model.BattleResultTO>();
		[global::ProtoBuf.ProtoMember(2, Name = "battleAttackLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torvinex.wolf.model.BattleResultTO> battleAttackLog
		{
			get { return _battleAttackLog; }
		}
		private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.BattleResultTO> _battleDefenceLog = new global::System.Collections.Generic.List<com.torvinex.wolf.model.BattleResultTO>();
		[global::ProtoBuf.ProtoMember(3, Name = "battleDefenceLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torvinex.wolf.model.BattleResultTO> battleDefenceLog
		{
			get { return _battleDefenceLog; }
		}
		/// <summary>
		/// Takes its element type from the commands namespace, unlike the model types around it.
		/// Its tag is 5, which follows the unused tag 4.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.torvinex.wolf.commands.RewardTO> _rewards = new global::System.Collections.Generic.List<com.torvinex.wolf.commands.RewardTO>();
		[global::ProtoBuf.ProtoMember(5, Name = "rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torvinex.wolf.commands.RewardTO> rewards
		{
			get { return _rewards; }
		}
		private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceProjectDonationTO> _projectDonations = new global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceProjectDonationTO>();
		[global::ProtoBuf.ProtoMember(6, Name = "projectDonations", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceProjectDonationTO> projectDonations
		{
			get { return _projectDonations; }
		}
		private readonly global::System.Collections.Generic.List<PlayerOffenceTO> _playerOffences = new global::System.Collections.Generic.List<PlayerOffenceTO>();
		[global::ProtoBuf.ProtoMember(7, Name = "playerOffences", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerOffenceTO> playerOffences
		{
			get { return _playerOffences; }
		}
		private readonly global::System.Collections.Generic.List<RedeemedPromoCodeTO> _redeemedPromoCodes = new global::System.Collections.Generic.List<RedeemedPromoCodeTO>();
		[global::ProtoBuf.ProtoMember(8, Name = "redeemedPromoCodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RedeemedPromoCodeTO> redeemedPromoCodes
		{
			get { return _redeemedPromoCodes; }
		}
		/// <summary>
		/// Contests at tag 9 and past contests at tag 10 both hold ContestTO elements. As with the
		/// battle logs, only the tag keeps the two lists apart.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> _contests = new global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO>();
		[global::ProtoBuf.ProtoMember(9, Name = "contests", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> contests
		{
			get { return _contests; }
		}
		private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> _pastContests = new global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO>();
		[global::ProtoBuf.ProtoMember(10, Name = "pastContests", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> pastContests
		{
			get { return _pastContests; }
		}
		/// <summary>
		/// Optional with a null default: when unset it adds no bytes, and readers receive null.
		/// </summary>
		private VillageAttributesTO _villageAttributes = null;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "villageAttributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public VillageAttributesTO villageAttributes
		{
			get { return _villageAttributes; }
			set { _villageAttributes = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares only tag 3. Fields 1 and 2, if they arrive, are not bound to any property and go to
	/// extension storage.
	/// </summary>
	[ProtoContract (Name = "RespGetRecentContests")]
	[global::System.Serializable]
	public class RespGetRecentContests : global::ProtoBuf.IExtensible
	{
		public RespGetRecentContests () {}
		
		private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> _contests = new global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO>();
		[global::ProtoBuf.ProtoMember(3, Name = "contests", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> contests
		{
			get { return _contests; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries five optional strings at tags 1 to 5. Combining the attributes in one bracket and
	/// using verbatim @"" names changes nothing about how it serializes.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"RespGetVersions")]
	public class RespGetVersions : global::ProtoBuf.IExtensible
	{
		public RespGetVersions() {}
		
		/// <summary>
		/// Each platform has a minimum and a latest version, kept as uninterpreted strings; nothing
		/// here parses or compares them. An empty string is omitted and reads back as "".
		/// </summary>
		private string _minIOSVersion = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minIOSVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string minIOSVersion
		{
			get { return _minIOSVersion; }
			set { _minIOSVersion = value; }
		}
	
		private string _latestIOSVersion = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"latestIOSVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string latestIOSVersion
		{
			get { return _latestIOSVersion; }
			set { _latestIOSVersion = value; }
		}

		/// <summary>
		/// Follows the same encoding as the two fields above: optional strings at tags 3 and 4 that
		/// are left off the wire when empty.
		/// </summary>
		private string _minAndroidVersion = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minAndroidVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string minAndroidVersion
		{
			get { return _minAndroidVersion; }
			set { _minAndroidVersion = value; }
		}

		private string _latestAndroidVersion = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"latestAndroidVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string latestAndroidVersion
		{
			get { return _latestAndroidVersion; }
			set { _latestAndroidVersion = value; }
		}

		/// <summary>
		/// Is an optional string at tag 5 with the same empty-string omission as the other version
		/// fields.
		/// </summary>
		private string _reviewVersion = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reviewVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string reviewVersion
		{
			get { return _reviewVersion; }
			set { _reviewVersion = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds a single optional string at tag 1. An empty rewardId is omitted, so a reader cannot
	/// tell it apart from one that was never set.
	/// </summary>
	[ProtoContract (Name = "RespGiveReward")]
	[global::System.Serializable]
	public class RespGiveReward : global::ProtoBuf.IExtensible
	{
		public RespGiveReward () {}
		
		private string _rewardId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "rewardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardId
		{
			get { return _rewardId; }
			set { _rewardId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds one repeated field at tag 1, filled by appending to the readonly list.
	/// </summary>
	[ProtoContract (Name = "RespListPromoCodeFiles")]
	[global::System.Serializable]
	public class RespListPromoCodeFiles : global::ProtoBuf.IExtensible
	{
		public RespListPromoCodeFiles () {}
		
		private readonly global::System.Collections.Generic.List<PromoCodeFileInfoTO> _files = new global::System.Collections.Generic.List<PromoCodeFileInfoTO>();
		[global::ProtoBuf.ProtoMember(1, Name = "files", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PromoCodeFileInfoTO> files
		{
			get { return _files; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds a single repeated field at tag 1. An empty result writes zero bytes for this member.
	/// </summary>
	[ProtoContract (Name = "RespListPromoCodes")]
	[global::System.Serializable]
	public class RespListPromoCodes : global::ProtoBuf.IExtensible
	{
		public RespListPromoCodes () {}
		
		private readonly global::System.Collections.Generic.List<PromoCodeTO> _promoCodes = new global::System.Collections.Generic.List<PromoCodeTO>();
		[global::ProtoBuf.ProtoMember(1, Name = "promoCodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PromoCodeTO> promoCodes
		{
			get { return _promoCodes; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares tags 2 and 3 only, so a field 1 goes to extension storage. The layout type comes
	/// from the config namespace, and both members are null when unset.
	/// </summary>
	[ProtoContract (Name = "RespLoadTestBattle")]
	[global::System.Serializable]
	public class RespLoadTestBattle : global::ProtoBuf.IExtensible
	{
		public RespLoadTestBattle () {}
		
		private com.torvinex.wolf.model.BattleResultTO _battleResult = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "battleResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.BattleResultTO battleResult
		{
			get { return _battleResult; }
			set { _battleResult = value; }
		}
		/// <summary>
		/// A null layout is omitted, so the reader gets null regardless of what battleResult holds.
		/// The two members are decoded independently.
		/// </summary>
		private com.torvinex.wolf.config.VillageLayout _villageLayout = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "villageLayout", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.config.VillageLayout villageLayout
		{
			get { return _villageLayout; }
			set { _villageLayout = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds two repeated search result lists at tags 1 and 2 plus an optional nested message at
	/// tag 3. Any of them can be empty or null independently of the others.
	/// </summary>
	[ProtoContract (Name = "RespLookupPlayers")]
	[global::System.Serializable]
	public class RespLookupPlayers : global::ProtoBuf.IExtensible
	{
		public RespLookupPlayers () {}
		
		private readonly global::System.Collections.Generic.List<PlayerSearchTO> _players = new global::System.Collections.Generic.List<PlayerSearchTO>();
		[global::ProtoBuf.ProtoMember(1, Name = "players", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerSearchTO> players
		{
			get { return _players; }
		}
		private readonly global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceSearchTO> _alliances = new global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceSearchTO>();
		[global::ProtoBuf.ProtoMember(2, Name = "alliances", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceSearchTO> alliances
		{
			get { return _alliances; }
		}
		/// <summary>
		/// Null is the declared default, so an absent contest costs no bytes and reads back as
		/// null.
		/// </summary>
		private com.torvinex.wolf.model.ContestTO _contest = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "contest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.ContestTO contest
		{
			get { return _contest; }
			set { _contest = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds a single repeated field at tag 2. A tag 1 that arrives is kept only in the extension
	/// object.
	/// </summary>
	[ProtoContract (Name = "RespMatchingStats")]
	[global::System.Serializable]
	public class RespMatchingStats : global::ProtoBuf.IExtensible
	{
		public RespMatchingStats () {}
		
		private readonly global::System.Collections.Generic.List<MatchingQueueTO> _queues = new global::System.Collections.Generic.List<MatchingQueueTO>();
		[global::ProtoBuf.ProtoMember(2, Name = "queues", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MatchingQueueTO> queues
		{
			get { return _queues; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has no declared fields, so an instance serializes to no bytes unless it holds extension data
	/// captured during an earlier read.
	/// </summary>
	[ProtoContract (Name = "RespMergeMatchingQueueUp")]
	[global::System.Serializable]
	public class RespMergeMatchingQueueUp : global::ProtoBuf.IExtensible
	{
		public RespMergeMatchingQueueUp () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Also has no members: its serialized form is empty apart from any unknown fields carried
	/// through the extension object.
	/// </summary>
	[ProtoContract (Name = "RespNudgeContest")]
	[global::System.Serializable]
	public class RespNudgeContest : global::ProtoBuf.IExtensible
	{
		public RespNudgeContest () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds a single repeated string field at tag 1.
	/// </summary>
	[ProtoContract (Name = "RespPeekMatchingQueue")]
	[global::System.Serializable]
	public class RespPeekMatchingQueue : global::ProtoBuf.IExtensible
	{
		public RespPeekMatchingQueue () {}
		
		/// <summary>
		/// The strings are not packed. Each element is written as its own length-delimited record:
		/// for example, ["a","bc"] encodes as 0x0A 0x01 'a' 0x0A 0x02 'b' 'c', where 0x0A is (1
		/// &lt;&lt; 3) | 2. On decoding, the records are appended in order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _clides = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name = "clides", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> clides
		{
			get { return _clides; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds one optional string at tag 1, which is omitted when it equals "".
	/// </summary>
	[ProtoContract (Name = "RespPublishDebugCMS")]
	[global::System.Serializable]
	public class RespPublishDebugCMS : global::ProtoBuf.IExtensible
	{
		public RespPublishDebugCMS () {}
		
		private string _version = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string version
		{
			get { return _version; }
			set { _version = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has no declared members and is empty on the wire unless extension data is present.
	/// </summary>
	[ProtoContract (Name = "RespReconfigureMatchingQueues")]
	[global::System.Serializable]
	public class RespReconfigureMatchingQueues : global::ProtoBuf.IExtensible
	{
		public RespReconfigureMatchingQueues () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has no fields of its own, so only extension data can add bytes when it is serialized.
	/// </summary>
	[ProtoContract (Name = "RespReindexPlayer")]
	[global::System.Serializable]
	public class RespReindexPlayer : global::ProtoBuf.IExtensible
	{
		public RespReindexPlayer () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Is an empty contract with extension support only.
	/// </summary>
	[ProtoContract (Name = "RespRemovePerk")]
	[global::System.Serializable]
	public class RespRemovePerk : global::ProtoBuf.IExtensible
	{
		public RespRemovePerk () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares no members, so a freshly constructed instance serializes to zero bytes.
	/// </summary>
	[ProtoContract (Name = "RespRenameAlliance")]
	[global::System.Serializable]
	public class RespRenameAlliance : global::ProtoBuf.IExtensible
	{
		public RespRenameAlliance () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares no members; any fields it receives are kept in the extension object.
	/// </summary>
	[ProtoContract (Name = "RespRenamePlayer")]
	[global::System.Serializable]
	public class RespRenamePlayer : global::ProtoBuf.IExtensible
	{
		public RespRenamePlayer () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Is empty apart from extension storage.
	/// </summary>
	[ProtoContract (Name = "RespResetPlayerSkill")]
	[global::System.Serializable]
	public class RespResetPlayerSkill : global::ProtoBuf.IExtensible
	{
		public RespResetPlayerSkill () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds one repeated field at tag 1. The list is created at construction, so it is empty
	/// rather than null when nothing was restored.
	/// </summary>
	[ProtoContract (Name = "RespRestoreBackup")]
	[global::System.Serializable]
	public class RespRestoreBackup : global::ProtoBuf.IExtensible
	{
		public RespRestoreBackup () {}
		
		private readonly global::System.Collections.Generic.List<RestoreReportTO> _restored = new global::System.Collections.Generic.List<RestoreReportTO>();
		[global::ProtoBuf.ProtoMember(1, Name = "restored", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RestoreReportTO> restored
		{
			get { return _restored; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has no declared members and encodes as empty unless it carries unknown fields.
	/// </summary>
	[ProtoContract (Name = "RespSaveTestBattle")]
	[global::System.Serializable]
	public class RespSaveTestBattle : global::ProtoBuf.IExtensible
	{
		public RespSaveTestBattle () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares no fields; only unknown fields captured on read produce bytes on write.
	/// </summary>
	[ProtoContract (Name = "RespScheduleDebugAttack")]
	[global::System.Serializable]
	public class RespScheduleDebugAttack : global::ProtoBuf.IExtensible
	{
		public RespScheduleDebugAttack () {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds a single optional nested message at tag 1.
	/// </summary>
	[ProtoContract (Name = "RespSearchPromoCode")]
	[global::System.Serializable]
	public class RespSearchPromoCode : global::ProtoBuf.IExtensible
	{
		public RespSearchPromoCode () {}
		
		/// <summary>
		/// Null is the declared default and is never written, so a reader cannot distinguish an
		/// explicitly null promoCode from one that was never assigned.
		/// </summary>
		private PromoCodeTO _promoCode = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "promoCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PromoCodeTO promoCode
		{
			get { return _promoCode; }
			set { _promoCode = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
