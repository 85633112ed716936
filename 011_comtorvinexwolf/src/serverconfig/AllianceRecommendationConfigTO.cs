/*
 * Carries the alliance recommendation settings as a protobuf-net message and only holds values,
 * computing nothing. Nearly every scalar has an initializer and a [DefaultValue] that agree, so a
 * field left at its default is not written, and a reader that finds it absent keeps the
 * initializer. Tags 9 to 33 form five groups of five settings: function, scale, offset, decay and
 * boost, for creation time, recruit time, project donation time, contest start time and league.
 * League levels and key/value extensions sit in readonly lists that deserialization fills in
 * place. Unknown fields survive through the IExtensible hook.
 */
using System;
				using System.Collections.Generic;
				using ProtoBuf;
				using System.ComponentModel;

namespace com.torvinex.wolf.serverconfig					{
					/// <summary>
					/// The ProtoMember numbers, not the property names, identify each field on the
					/// wire. A property can be renamed freely, but changing or reusing a number
					/// makes stored or sent messages land in the wrong field.
					/// </summary>
					[Serializable, ProtoContract(Name=@"AllianceRecommendationConfigTO")]
					public class AllianceRecommendationConfigTO : IExtensible
			{
		/// <summary>
		/// The initializer and [DefaultValue] must stay equal, because protobuf-net skips writing a
		/// value equal to the attribute and the reader keeps the initializer. If the initializer
		/// became 3 while the attribute stayed 2, a sender that set 2 would write nothing and the
		/// receiver would read 3.
		/// </summary>
		private  uint _recruitTsBoost = 2;
		/// <summary>
		/// TwosComplement on a uint is a plain varint: the default 2 takes one byte, and any value
		/// above 127 takes two or more.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recruitTsBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(2L)]
		public  uint recruitTsBoost
		{
			get { return _recruitTsBoost; }
			set { _recruitTsBoost = value; }
		}
		/// <summary>
		/// Only the number is stored here; nothing in this class ties it to recruitTsBoost or to
		/// the recruit time group at tags 14 to 18.
		/// </summary>
		private  uint _recruitTsBoostPastMinutes = 60;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recruitTsBoostPastMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(60L)]
		public  uint recruitTsBoostPastMinutes
		{
			get { return _recruitTsBoostPastMinutes; }
			set { _recruitTsBoostPastMinutes = value; }
		}
		/// <summary>
		/// Stored independently of openSpacesBoost below; nothing here checks that the two are set
		/// together or that either is non-zero.
		/// </summary>
		private  uint _minOpenSpacesToBoost = 4;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minOpenSpacesToBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(4L)]
		public  uint minOpenSpacesToBoost
		{
			get { return _minOpenSpacesToBoost; }
			set { _minOpenSpacesToBoost = value; }
		}
		private  uint _openSpacesBoost = 3;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openSpacesBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(3L)]
		public  uint openSpacesBoost
		{
			get { return _openSpacesBoost; }
			set { _openSpacesBoost = value; }
		}
		/// <summary>
		/// Like the other plain boosts, this is an unsigned whole number, so it cannot hold a
		/// negative or fractional weight. The fractional settings in this contract are the float
		/// fields such as membersCountFactor.
		/// </summary>
		private  uint _openAllianceBoost = 5;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"openAllianceBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(5L)]
		public  uint openAllianceBoost
		{
			get { return _openAllianceBoost; }
			set { _openAllianceBoost = value; }
		}
		private  uint _leagueBoost = 4;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"leagueBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(4L)]
		public  uint leagueBoost
		{
			get { return _leagueBoost; }
			set { _leagueBoost = value; }
		}
		/// <summary>
		/// Floats use FixedSize, so each takes exactly four bytes on the wire whatever its value.
		/// The default check compares floats exactly, and 0.5f matches because the initializer and
		/// the attribute use the same literal.
		/// </summary>
		private float _membersCountFactor = 0.5f;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"membersCountFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(0.5f)]
		public float membersCountFactor
		{
			get { return _membersCountFactor; }
			set { _membersCountFactor = value; }
		}
		/// <summary>
		/// Plain text with no check against allowed words, so any string, misspelt or not, is
		/// stored and sent as is. A null assigned here is not written, so the reader of that
		/// message gets the initializer back.
		/// </summary>
		private string _membersCountModifier = "none";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"membersCountModifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("none")]
		public string membersCountModifier
		{
			get { return _membersCountModifier; }
			set { _membersCountModifier = value; }
		}
		/// <summary>
		/// First of the five groups. Fn, Scale, Offset, Decay and FnBoost repeat with the same
		/// types for recruit (14 to 18), project donation (19 to 23), contest start (24 to 28) and
		/// league (29 to 33). A setting added to one group does not appear in the others unless it
		/// is added there too.
		/// </summary>
		private string _creationTsFn = "exp";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"creationTsFn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("exp")]
		public string creationTsFn
		{
			get { return _creationTsFn; }
			set { _creationTsFn = value; }
		}
		/// <summary>
		/// Scale and Offset are strings, so a value with a suffix such as "1d" and a bare number
		/// such as "3600000" in the recruit group fit the same type. Nothing in this class parses
		/// either one.
		/// </summary>
		private string _creationTsScale = "1d";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"creationTsScale", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("1d")]
		public string creationTsScale
		{
			get { return _creationTsScale; }
			set { _creationTsScale = value; }
		}
		private string _creationTsOffset = "2d";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"creationTsOffset", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("2d")]
		public string creationTsOffset
		{
			get { return _creationTsOffset; }
			set { _creationTsOffset = value; }
		}
		/// <summary>
		/// Decay defaults differ by group: 0.05 here and for recruit, 0.005 for project donation
		/// and contest start, and 0.5 for league.
		/// </summary>
		private float _creationTsDecay = 0.05f;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"creationTsDecay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(0.05f)]
		public float creationTsDecay
		{
			get { return _creationTsDecay; }
			set { _creationTsDecay = value; }
		}
		/// <summary>
		/// Each group's FnBoost is separate from the plain boosts. recruitTsBoost at tag 1 and
		/// recruitTsFnBoost at tag 18, for example, are two distinct recruit values.
		/// </summary>
		private  uint _creationTsFnBoost = 5;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"creationTsFnBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(5L)]
		public  uint creationTsFnBoost
		{
			get { return _creationTsFnBoost; }
			set { _creationTsFnBoost = value; }
		}
		private string _recruitTsFn = "exp";
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"recruitTsFn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("exp")]
		public string recruitTsFn
		{
			get { return _recruitTsFn; }
			set { _recruitTsFn = value; }
		}
		private string _recruitTsScale = "3600000";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"recruitTsScale", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("3600000")]
		public string recruitTsScale
		{
			get { return _recruitTsScale; }
			set { _recruitTsScale = value; }
		}
		private string _recruitTsOffset = "0";
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"recruitTsOffset", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("0")]
		public string recruitTsOffset
		{
			get { return _recruitTsOffset; }
			set { _recruitTsOffset = value; }
		}
		private float _recruitTsDecay = 0.05f;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"recruitTsDecay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(0.05f)]
		public float recruitTsDecay
		{
			get { return _recruitTsDecay; }
			set { _recruitTsDecay = value; }
		}
		/// <summary>
		/// Default 10, the largest of the five FnBoost defaults (5, 10, 6, 4, 3).
		/// </summary>
		private  uint _recruitTsFnBoost = 10;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"recruitTsFnBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(10L)]
		public  uint recruitTsFnBoost
		{
			get { return _recruitTsFnBoost; }
			set { _recruitTsFnBoost = value; }
		}
		private string _projDonationTsFn = "exp";
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"projDonationTsFn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("exp")]
		public string projDonationTsFn
		{
			get { return _projDonationTsFn; }
			set { _projDonationTsFn = value; }
		}
		private string _projDonationTsScale = "3600000";
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"projDonationTsScale", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("3600000")]
		public string projDonationTsScale
		{
			get { return _projDonationTsScale; }
			set { _projDonationTsScale = value; }
		}
		private string _projDonationTsOffset = "0";
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"projDonationTsOffset", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("0")]
		public string projDonationTsOffset
		{
			get { return _projDonationTsOffset; }
			set { _projDonationTsOffset = value; }
		}
		private float _projDonationTsDecay = 0.005f;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"projDonationTsDecay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(0.005f)]
		public float projDonationTsDecay
		{
			get { return _projDonationTsDecay; }
			set { _projDonationTsDecay = value; }
		}
		private  uint _projDonationTsFnBoost = 6;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"projDonationTsFnBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(6L)]
		public  uint projDonationTsFnBoost
		{
			get { return _projDonationTsFnBoost; }
			set { _projDonationTsFnBoost = value; }
		}
		/// <summary>
		/// Same defaults as the project donation group except FnBoost, which is 4 here against 6.
		/// </summary>
		private string _contestStartTsFn = "exp";
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"contestStartTsFn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("exp")]
		public string contestStartTsFn
		{
			get { return _contestStartTsFn; }
			set { _contestStartTsFn = value; }
		}
		private string _contestStartTsScale = "3600000";
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"contestStartTsScale", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("3600000")]
		public string contestStartTsScale
		{
			get { return _contestStartTsScale; }
			set { _contestStartTsScale = value; }
		}
		private string _contestStartTsOffset = "0";
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"contestStartTsOffset", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("0")]
		public string contestStartTsOffset
		{
			get { return _contestStartTsOffset; }
			set { _contestStartTsOffset = value; }
		}
		private float _contestStartTsDecay = 0.005f;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"contestStartTsDecay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(0.005f)]
		public float contestStartTsDecay
		{
			get { return _contestStartTsDecay; }
			set { _contestStartTsDecay = value; }
		}
		private  uint _contestStartTsFnBoost = 4;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"contestStartTsFnBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(4L)]
		public  uint contestStartTsFnBoost
		{
			get { return _contestStartTsFnBoost; }
			set { _contestStartTsFnBoost = value; }
		}
		private string _leagueFn = "exp";
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"leagueFn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("exp")]
		public string leagueFn
		{
			get { return _leagueFn; }
			set { _leagueFn = value; }
		}
		/// <summary>
		/// League scale and offset are bare numbers kept as text, "1" and "0", with no unit suffix.
		/// </summary>
		private string _leagueScale = "1";
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"leagueScale", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("1")]
		public string leagueScale
		{
			get { return _leagueScale; }
			set { _leagueScale = value; }
		}
		private string _leagueOffset = "0";
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"leagueOffset", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("0")]
		public string leagueOffset
		{
			get { return _leagueOffset; }
			set { _leagueOffset = value; }
		}
		private float _leagueDecay = 0.5f;
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"leagueDecay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(0.5f)]
		public float leagueDecay
		{
			get { return _leagueDecay; }
			set { _leagueDecay = value; }
		}
		private  uint _leagueFnBoost = 3;
		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"leagueFnBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(3L)]
		public  uint leagueFnBoost
		{
			get { return _leagueFnBoost; }
			set { _leagueFnBoost = value; }
		}
		/// <summary>
		/// scoreMode and boostMode are free text like the Fn fields; only their defaults,
		/// "multiply" and "replace", are fixed here.
		/// </summary>
		private string _scoreMode = "multiply";
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"scoreMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("multiply")]
		public string scoreMode
		{
			get { return _scoreMode; }
			set { _scoreMode = value; }
		}
		private string _boostMode = "replace";
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"boostMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("replace")]
		public string boostMode
		{
			get { return _boostMode; }
			set { _boostMode = value; }
		}
		/// <summary>
		/// Unsigned, so it cannot be negative; 0 is accepted and stored like any other value.
		/// </summary>
		private  uint _querySize = 50;
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"querySize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(50L)]
		public  uint querySize
		{
			get { return _querySize; }
			set { _querySize = value; }
		}
		/// <summary>
		/// Readonly with no setter, so protobuf-net adds each incoming entry to this existing list.
		/// Reading a message into an object that already holds entries therefore appends rather
		/// than replaces. A repeated field takes no default or IsRequired, and when it is absent
		/// the list stays empty.
		/// </summary>
		private readonly List<RecommendedLeagueLevelTO> _leagueLevels = new List<RecommendedLeagueLevelTO>();
		[global::ProtoBuf.ProtoMember(37, Name=@"leagueLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RecommendedLeagueLevelTO> leagueLevels
		{
			get { return _leagueLevels; }
		}
  
		/// <summary>
		/// languageBoost and countryBoost are typed and defaulted like the plain boosts at tags 1
		/// to 6; both default to 2.
		/// </summary>
		private  uint _languageBoost = 2;
		[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"languageBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(2L)]
		public  uint languageBoost
		{
			get { return _languageBoost; }
			set { _languageBoost = value; }
		}
		private  uint _countryBoost = 2;
		[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"countryBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(2L)]
		public  uint countryBoost
		{
			get { return _countryBoost; }
			set { _countryBoost = value; }
		}
		/// <summary>
		/// A whole number of days; as a uint it cannot carry a fraction, so half a day cannot be
		/// expressed.
		/// </summary>
		private  uint _maxLastContestStartAgeInDays = 15;
		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"maxLastContestStartAgeInDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(15L)]
		public  uint maxLastContestStartAgeInDays
		{
			get { return _maxLastContestStartAgeInDays; }
			set { _maxLastContestStartAgeInDays = value; }
		}
		/// <summary>
		/// Free key/value strings at tag 99, which leaves tags 41 to 98 open for named fields. Like
		/// leagueLevels, the list is filled in place.
		/// </summary>
		private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
		[global::ProtoBuf.ProtoMember(99, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<StringKeyStringValuePair> extensions
		{
			get { return _extensions; }
		}

  /// <summary>
  /// protobuf-net keeps fields whose tags this class does not declare in this object, so they
  /// survive being read and written again here. GetExtensionObject creates the store only when
  /// createIfMissing is true.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}
