/*
 * Alliance records (membership requests, members, project donations, project status and search
 * results), each reading itself one key at a time in ReadKey and writing the same keys in Write.
 * These derive from raksha.ProtoItem and have only a parameterless constructor. Some fields go out
 * on every Write call, such as identifiers, names, the request status, the completion flag and the
 * perk list; the rest are left out when zero, false, null or empty, and strings are tested with
 * string.IsNullOrEmpty. AllianceProjectStatusTO nests AllianceProjectDonationTO entries,
 * AllianceSearchTO wraps an AllianceTO, and any unlisted key goes to _input.Skip().
 */
using System.ComponentModel;

namespace com.torvinex.wolf.model {
    /// <summary>
    /// A membership request or change entry. Keys 2 and 8 are not used in either direction.
    /// </summary>
    public class AllianceMembershipRequestTO : raksha.ProtoItem {
        [DefaultValueAttribute(0L)]
        public long timestamp;

        /// <summary>
        /// status has no DefaultValueAttribute and is written on every call, so Unknown, which is 0
        /// as the first member with no explicit value, is sent too.
        /// </summary>
        public AllianceMembershipRequestTO.AllianceMembershipStatus status;

        [DefaultValueAttribute(null)]
        public com.torvinex.wolf.config.PersonalFlag playerFlag;

        public string id = string.Empty;

        public string clide = string.Empty;

        public string playerName = string.Empty;

        [DefaultValueAttribute("")]
        public string comment = string.Empty;

        [DefaultValueAttribute("")]
        public string alliancePlayerName = string.Empty;

        [DefaultValueAttribute("")]
        public string role = string.Empty;

        [DefaultValueAttribute("")]
        public string allianceId = string.Empty;

        [DefaultValueAttribute("")]
        public string allianceName = string.Empty;

        [DefaultValueAttribute("")]
        public string alliancePlayerRole = string.Empty;

        [DefaultValueAttribute("")]
        public string previousRole = string.Empty;

        public AllianceMembershipRequestTO() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.id = _input.ReadString();
                break;
            case 3:
                this.timestamp = _input.ReadLong();
                break;
            case 4:
                this.clide = _input.ReadString();
                break;
            case 5:
                this.playerName = _input.ReadString();
                break;
            case 6:
                // The uint is cast without a range check, so a value such as 4, which no member
                // names (Declined is 5), is kept as an unnamed AllianceMembershipStatus.
                this.status = (AllianceMembershipRequestTO.AllianceMembershipStatus)_input.ReadUint();
                break;
            case 7:
                this.comment = _input.ReadString();
                break;
            case 9:
                this.alliancePlayerName = _input.ReadString();
                break;
            case 10:
                this.role = _input.ReadString();
                break;
            case 11:
                this.allianceId = _input.ReadString();
                break;
            case 12:
                this.allianceName = _input.ReadString();
                break;
            case 13:
                this.alliancePlayerRole = _input.ReadString();
                break;
            case 14:
                this.previousRole = _input.ReadString();
                break;
            case 15:
                this.playerFlag = (com.torvinex.wolf.config.PersonalFlag)_input.ReadObject(typeof(com.torvinex.wolf.config.PersonalFlag));
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// id, clide, playerName and status are written unconditionally, while the optional strings
        /// use IsNullOrEmpty, so both null and empty values are left out.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            _output.Write(1, this.id);
            if (this.timestamp != 0L) {
                _output.Write(3, this.timestamp);
            }
            _output.Write(4, this.clide);
            _output.Write(5, this.playerName);
            _output.Write(6, (uint)this.status);
            if (!string.IsNullOrEmpty(this.comment)) {
                _output.Write(7, this.comment);
            }
            if (!string.IsNullOrEmpty(this.alliancePlayerName)) {
                _output.Write(9, this.alliancePlayerName);
            }
            if (!string.IsNullOrEmpty(this.role)) {
                _output.Write(10, this.role);
            }
            if (!string.IsNullOrEmpty(this.allianceId)) {
                _output.Write(11, this.allianceId);
            }
            if (!string.IsNullOrEmpty(this.allianceName)) {
                _output.Write(12, this.allianceName);
            }
            if (!string.IsNullOrEmpty(this.alliancePlayerRole)) {
                _output.Write(13, this.alliancePlayerRole);
            }
            if (!string.IsNullOrEmpty(this.previousRole)) {
                _output.Write(14, this.previousRole);
            }
            if (this.playerFlag != null) {
                _output.Write(15, this.playerFlag);
            }
        }

        /// <summary>
        /// Unknown to Joined are 0 to 3, and the members from Declined on count up from 5:
        /// Cancelled 6, Left 7, Invited 8, RejectedAsFull 9, Kicked 10 and RoleChanged 11. These
        /// numbers are what Write sends, so reordering or inserting members changes how an existing
        /// stream decodes.
        /// </summary>
        public enum AllianceMembershipStatus {
            Unknown,
            Requested,
            Approved,
            Joined,
            Declined = 5,
            Cancelled,
            Left,
            Invited,
            RejectedAsFull,
            Kicked,
            RoleChanged
        }
    }

    /// <summary>
    /// An alliance member entry: identity, role, honor, a flag object, join and role dates, and two
    /// stat arrays.
    /// </summary>
    public class AllianceMemberTO : raksha.ProtoItem {
        [DefaultValueAttribute(0)]
        public int honor;

        [DefaultValueAttribute(null)]
        public com.torvinex.wolf.config.PersonalFlag flag;

        [DefaultValueAttribute(0L)]
        public long joinDate;

        [DefaultValueAttribute(0L)]
        public long roleDate;

        public string clide = string.Empty;

        public string name = string.Empty;

        [DefaultValueAttribute("")]
        public string role = string.Empty;

        public StatsByTimeTO[] statsByTime = new StatsByTimeTO[0];

        public StatTO[] stats = new StatTO[0];

        public AllianceMemberTO() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.clide = _input.ReadString();
                break;
            case 2:
                this.name = _input.ReadString();
                break;
            case 3:
                this.role = _input.ReadString();
                break;
            case 4:
                // honor uses the plain ReadInt and Write pair, not the Z variants used for
                // TotaliserReward's points.
                this.honor = _input.ReadInt();
                break;
            case 5:
                this.statsByTime = ((StatsByTimeTO[])_input.ReadObjects(typeof(StatsByTimeTO)));
                break;
            case 6:
                this.flag = (com.torvinex.wolf.config.PersonalFlag)_input.ReadObject(typeof(com.torvinex.wolf.config.PersonalFlag));
                break;
            case 7:
                this.joinDate = _input.ReadLong();
                break;
            case 8:
                this.roleDate = _input.ReadLong();
                break;
            case 9:
                this.stats = ((StatTO[])_input.ReadObjects(typeof(StatTO)));
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// clide and name always go out. honor, joinDate and roleDate are left out at 0, and the
        /// two arrays are left out only when null, so an empty array is still written.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            _output.Write(1, this.clide);
            _output.Write(2, this.name);
            if (!string.IsNullOrEmpty(this.role)) {
                _output.Write(3, this.role);
            }
            if (this.honor != 0) {
                _output.Write(4, this.honor);
            }
            if (this.statsByTime != null) {
                _output.Write(5, this.statsByTime);
            }
            if (this.flag != null) {
                _output.Write(6, this.flag);
            }
            if (this.joinDate != 0L) {
                _output.Write(7, this.joinDate);
            }
            if (this.roleDate != 0L) {
                _output.Write(8, this.roleDate);
            }
            if (this.stats != null) {
                _output.Write(9, this.stats);
            }
        }
    }

    /// <summary>
    /// One member's donation state for a project. Key 2 is unused, and the donated amount travels
    /// as a long under key 8.
    /// </summary>
    public class AllianceProjectDonationTO : raksha.ProtoItem {
        [DefaultValueAttribute(0L)]
        public long lastDonationTimestamp;

        [DefaultValueAttribute(0L)]
        public long cooldownTimestamp;

        [DefaultValueAttribute(false)]
        public bool inCooldown;

        [DefaultValueAttribute(0L)]
        public long donated64;

        public string clide = string.Empty;

        [DefaultValueAttribute("")]
        public string projectTemplateId = string.Empty;

        [DefaultValueAttribute("")]
        public string playerName = string.Empty;

        public AllianceProjectDonationTO() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.clide = _input.ReadString();
                break;
            case 3:
                this.lastDonationTimestamp = _input.ReadLong();
                break;
            case 4:
                this.cooldownTimestamp = _input.ReadLong();
                break;
            case 5:
                this.projectTemplateId = _input.ReadString();
                break;
            case 6:
                this.inCooldown = _input.ReadBool();
                break;
            case 7:
                this.playerName = _input.ReadString();
                break;
            case 8:
                this.donated64 = _input.ReadLong();
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// Only clide is written unconditionally, and inCooldown goes out only when true.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            _output.Write(1, this.clide);
            if (this.lastDonationTimestamp != 0L) {
                _output.Write(3, this.lastDonationTimestamp);
            }
            if (this.cooldownTimestamp != 0L) {
                _output.Write(4, this.cooldownTimestamp);
            }
            if (!string.IsNullOrEmpty(this.projectTemplateId)) {
                _output.Write(5, this.projectTemplateId);
            }
            if (this.inCooldown) {
                _output.Write(6, this.inCooldown);
            }
            if (!string.IsNullOrEmpty(this.playerName)) {
                _output.Write(7, this.playerName);
            }
            if (this.donated64 != 0L) {
                _output.Write(8, this.donated64);
            }
        }
    }

    /// <summary>
    /// Project status with its donation list, current perk ids, expiry, relic id and a long
    /// donation total.
    /// </summary>
    public class AllianceProjectStatusTO : raksha.ProtoItem {
        public bool completed;

        [DefaultValueAttribute(0)]
        public long expiry;

        [DefaultValueAttribute(0L)]
        public long totalDonated64;

        public string projectTemplateId = string.Empty;

        public AllianceProjectDonationTO[] donations = new AllianceProjectDonationTO[0];

        public string[] currentPerkIds = new string[0];

        [DefaultValueAttribute("")]
        public string relicId = string.Empty;

        public AllianceProjectStatusTO() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 1:
                this.projectTemplateId = _input.ReadString();
                break;
            case 3:
                this.completed = _input.ReadBool();
                break;
            case 4:
                this.donations = ((AllianceProjectDonationTO[])_input.ReadObjects(typeof(AllianceProjectDonationTO)));
                break;
            case 5:
                this.currentPerkIds = _input.ReadStrings();
                break;
            case 6:
                this.expiry = _input.ReadLong();
                break;
            case 7:
                this.relicId = _input.ReadString();
                break;
            case 8:
                this.totalDonated64 = _input.ReadLong();
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// projectTemplateId, completed and currentPerkIds are written on every call, so
        /// completed=false is sent explicitly, unlike the optional booleans elsewhere; donations is
        /// skipped only when null.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            _output.Write(1, this.projectTemplateId);
            _output.Write(3, this.completed);
            if (this.donations != null) {
                _output.Write(4, this.donations);
            }
            _output.Write(5, this.currentPerkIds);
            if (this.expiry != 0L) {
                _output.Write(6, this.expiry);
            }
            if (!string.IsNullOrEmpty(this.relicId)) {
                _output.Write(7, this.relicId);
            }
            if (this.totalDonated64 != 0L) {
                _output.Write(8, this.totalDonated64);
            }
        }
    }

    /// <summary>
    /// A search or ranking result wrapping an AllianceTO. Its keys begin at 7, so keys 1 to 6 reach
    /// the default branch.
    /// </summary>
    public class AllianceSearchTO : raksha.ProtoItem {
        [DefaultValueAttribute(null)]
        public AllianceTO alliance;

        [DefaultValueAttribute(0)]
        public int position;

        [DefaultValueAttribute(0)]
        public int score;

        [DefaultValueAttribute(0)]
        public int rewardPosition;

        [DefaultValueAttribute(0L)]
        public long score64;

        public AllianceSearchTO() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
            case 7:
                this.alliance = (AllianceTO)_input.ReadObject(typeof(AllianceTO));
                break;
            case 8:
                this.position = _input.ReadInt();
                break;
            case 9:
                this.score = _input.ReadInt();
                break;
            case 10:
                this.rewardPosition = _input.ReadInt();
                break;
            case 11:
                this.score64 = _input.ReadLong();
                break;
            default:
                _input.Skip();
                break;
            }
        }

        /// <summary>
        /// score and score64 are separate keys (9 and 11), each written when non-zero, and nothing
        /// here keeps them in step; a total of 5000000000 is above int's maximum of 2147483647 and
        /// fits only in score64.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            if (this.alliance != null) {
                _output.Write(7, this.alliance);
            }
            if (this.position != 0) {
                _output.Write(8, this.position);
            }
            if (this.score != 0) {
                _output.Write(9, this.score);
            }
            if (this.rewardPosition != 0) {
                _output.Write(10, this.rewardPosition);
            }
            if (this.score64 != 0L) {
                _output.Write(11, this.score64);
            }
        }
    }
}
