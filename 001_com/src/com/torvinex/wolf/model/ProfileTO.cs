/*
 * Core player profile: identity strings, resources, timestamps, league and titan counters,
 * moderation flags, log level and a personal flag, stored under keys 1 to 26 with key 3 unused.
 * Each scalar starts at the value its DefaultValue attribute names. Write leaves out strings that
 * are null or empty, numbers that are 0 and booleans that are false, so only values that differ
 * from these reach the output. Resources and the flag are nested config objects, read through
 * ReadObjects and ReadObject.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class ProfileTO : ProtoItem
	{
		[DefaultValue("")] public string clide = string.Empty;
		[DefaultValue("")] public string name = string.Empty;
		/// <summary>
		/// Starts as an empty Resource array. Reading key 4 replaces it, and Write sends it
		/// whenever it is non-null, even with no entries.
		/// </summary>
		public global::com.torvinex.wolf.config.Resource[] resources = new global::com.torvinex.wolf.config.Resource[0];
		[DefaultValue(0L)] public long lastPollTime;
		[DefaultValue("")] public string allianceRole = string.Empty;
		[DefaultValue(0)] public int nameId;
		[DefaultValue(0L)] public long previousOnlineTime;
		[DefaultValue(null)] public global::com.torvinex.wolf.config.PersonalFlag flag;
		[DefaultValue(0)] public int league;
		[DefaultValue(0L)] public long registrationTimestamp;
		[DefaultValue(0)] public int titanStars;
		[DefaultValue(false)] public bool debug;
		[DefaultValue(0L)] public long lastLoginTimestamp;
		[DefaultValue(0)] public int version;
		[DefaultValue(false)] public bool muted;
		[DefaultValue(0L)] public long muteEndTimestamp;
		[DefaultValue(false)] public bool whiteListed;
		[DefaultValue("")] public string language = string.Empty;
		[DefaultValue(false)] public bool banned;
		[DefaultValue("")] public string shard = string.Empty;
		[DefaultValue(0L)] public long lastTroopRequestTime;
		[DefaultValue(LogLevel.Log_None)] public LogLevel logLevel;
		[DefaultValue(false)] public bool guardian;
		[DefaultValue(0)] public int ownedMithril;
		[DefaultValue(0)] public int titanCollectionPoints;
		public ProfileTO() {}
		
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				clide = _input.ReadString ();
				break;
			case 2:
				name = _input.ReadString ();
				break;
			// Key 3 has no case, so it reaches the default branch and is skipped.
			case 4:
				resources = (global::com.torvinex.wolf.config.Resource[]) _input.ReadObjects (typeof (global::com.torvinex.wolf.config.Resource));
				break;
			case 5:
				lastPollTime = _input.ReadLong ();
				break;
			case 6:
				allianceRole = _input.ReadString ();
				break;
			case 7:
				nameId = _input.ReadInt ();
				break;
			case 8:
				previousOnlineTime = _input.ReadLong ();
				break;
			case 9:
				flag = (global::com.torvinex.wolf.config.PersonalFlag) _input.ReadObject (typeof (global::com.torvinex.wolf.config.PersonalFlag));
				break;
			case 10:
				league = _input.ReadInt ();
				break;
			case 11:
				registrationTimestamp = _input.ReadLong ();
				break;
			case 12:
				titanStars = _input.ReadInt ();
				break;
			case 13:
				debug = _input.ReadBool ();
				break;
			case 14:
				lastLoginTimestamp = _input.ReadLong ();
				break;
			case 15:
				version = _input.ReadInt ();
				break;
			case 16:
				muted = _input.ReadBool ();
				break;
			case 17:
				muteEndTimestamp = _input.ReadLong ();
				break;
			case 18:
				whiteListed = _input.ReadBool ();
				break;
			case 19:
				language = _input.ReadString ();
				break;
			case 20:
				banned = _input.ReadBool ();
				break;
			case 21:
				shard = _input.ReadString ();
				break;
			case 22:
				lastTroopRequestTime = _input.ReadLong ();
				break;
			case 23:
				// The log level arrives as a uint and is cast through int to LogLevel, so 2u
				// becomes the LogLevel value 2. A value with no named member still converts,
				// because C# enum casts don't check range.
				logLevel = (LogLevel) ( int ) _input.ReadUint ();
				break;
			case 24:
				guardian = _input.ReadBool ();
				break;
			case 25:
				ownedMithril = _input.ReadInt ();
				break;
			case 26:
				titanCollectionPoints = _input.ReadInt ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		/// <summary>
		/// Keys go out in ascending order and match the ReadKey cases. A field whose number changes
		/// on only one side would be read into the wrong member or skipped.
		/// </summary>
		public override void Write (ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty (clide)) {
				_output.Write (1u, clide);
			}
			if (!string.IsNullOrEmpty (name)) {
				_output.Write (2u, name);
			}
			if (resources != null) {
				_output.Write (4u, resources);
			}
			if (lastPollTime != 0L) {
				_output.Write (5u, lastPollTime);
			}
			if (!string.IsNullOrEmpty (allianceRole)) {
				_output.Write (6u, allianceRole);
			}
			if (nameId != 0) {
				_output.Write (7u, nameId);
			}
			if (previousOnlineTime != 0L) {
				_output.Write (8u, previousOnlineTime);
			}
			if (flag != null) {
				_output.Write (9u, flag);
			}
			if (league != 0) {
				_output.Write (10u, league);
			}
			if (registrationTimestamp != 0L) {
				_output.Write (11u, registrationTimestamp);
			}
			if (titanStars != 0) {
				_output.Write (12u, titanStars);
			}
			// debug, muted, whiteListed, banned and guardian are each written only when true, so
			// false is never sent.
			if (debug) {
				_output.Write (13u, debug);
			}
			if (lastLoginTimestamp != 0L) {
				_output.Write (14u, lastLoginTimestamp);
			}
			if (version != 0) {
				_output.Write (15u, version);
			}
			if (muted) {
				_output.Write (16u, muted);
			}
			if (muteEndTimestamp != 0L) {
				_output.Write (17u, muteEndTimestamp);
			}
			if (whiteListed) {
				_output.Write (18u, whiteListed);
			}
			if (!string.IsNullOrEmpty (language)) {
				_output.Write (19u, language);
			}
			if (banned) {
				_output.Write (20u, banned);
			}
			if (!string.IsNullOrEmpty (shard)) {
				_output.Write (21u, shard);
			}
			if (lastTroopRequestTime != 0L) {
				_output.Write (22u, lastTroopRequestTime);
			}
			// Written as the enum's int value cast to uint, the inverse of the read in ReadKey.
			// The check compares against numeric 0, not against a named member.
			if (logLevel != 0) {
				_output.Write (23u, (uint) ( int ) logLevel);
			}
			if (guardian) {
				_output.Write (24u, guardian);
			}
			if (ownedMithril != 0) {
				_output.Write (25u, ownedMithril);
			}
			if (titanCollectionPoints != 0) {
				_output.Write (26u, titanCollectionPoints);
			}
		}
	}
}
