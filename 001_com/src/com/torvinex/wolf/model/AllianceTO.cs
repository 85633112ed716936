/*
 * Holds an alliance record as public fields and converts it to and from the raksha ProtoItem
 * tagged-field format. ReadKey receives one field key at a time and assigns the matching field.
 * Fields absent from the input keep their initialiser values, and unknown keys are skipped. Write
 * emits each field under the same key only when it differs from its default, so reading the output
 * into a fresh instance restores omitted fields from their initialisers. Nested AllianceFlag and
 * PerkCollectionTO objects are read and written through the same base-class API.
 */
using System;
using System.ComponentModel;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class AllianceTO : ProtoItem
    {
        /// <summary>
        /// All starting state comes from the field initialisers; the constructor adds nothing.
        /// </summary>
        public AllianceTO() { }

        /// <summary>
        /// DefaultValueAttribute only records a default as metadata. The string.Empty initialiser
        /// is what sets the value, and the IsNullOrEmpty test in Write decides omission, so all
        /// three must change together.
        /// </summary>
        [DefaultValueAttribute("")]
        public string id = string.Empty;

        [DefaultValueAttribute("")]
        public string name = string.Empty;

        /// <summary>
        /// With no initialiser this starts as default(AllianceType), which is Open (0). That
        /// matches both the attribute and the value Write omits.
        /// </summary>
        [DefaultValueAttribute(AllianceTO.AllianceType.Open)]
        public AllianceType type;

        [DefaultValueAttribute(0)]
        public int nameId;

        /// <summary>
        /// Starts as an empty array rather than null. Write emits key 5 without a length or null
        /// check.
        /// </summary>
        public string[] perkIds = new String[0];

        [DefaultValueAttribute(0)]
        public int level;

        [DefaultValueAttribute(0)]
        public int honor;

        [DefaultValueAttribute(0)]
        public int warsWon;

        /// <summary>
        /// Stored as ulong and read with ReadUlong, so the full unsigned range is kept. Write omits
        /// it only when it is exactly zero.
        /// </summary>
        [DefaultValueAttribute(0f)]
        public ulong modifyTime;

        /// <summary>
        /// Null means no flag: Write leaves out key 11, and ReadKey replaces it with the object
        /// returned by ReadObject.
        /// </summary>
        [DefaultValueAttribute((object)null)]
        public AllianceFlag flag;

        [DefaultValueAttribute(0)]
        public int league;

        [DefaultValueAttribute(0)]
        public int membersCount;

        [DefaultValueAttribute(0)]
        public int titanStars;

        [DefaultValueAttribute(0)]
        public int offenceReportCount;

        [DefaultValueAttribute(false)]
        public bool whiteListed;

        [DefaultValueAttribute(0L)]
        public long creationTimestamp;

        [DefaultValueAttribute(0L)]
        public long lastRecruitmentTimestamp;

        [DefaultValueAttribute("")]
        public string motd = string.Empty;

        [DefaultValueAttribute(VerificationType.NotVerified)]
        public VerificationType verification;

        [DefaultValueAttribute(0L)]
        public long motdTimestamp;

        [DefaultValueAttribute("")]
        public string moto = string.Empty;

        [DefaultValueAttribute(false)]
        public bool hidden;

        [DefaultValueAttribute((object)null)]
        public PerkCollectionTO perks;

        [DefaultValueAttribute(0)]
        public int tempFame;

        [DefaultValueAttribute("")]
        public string relicId = string.Empty;

        [DefaultValueAttribute(0)]
        public int relicStreak;

        [DefaultValueAttribute("")]
        public string currentBiddingRelicId = string.Empty;

        [DefaultValueAttribute("")]
        public string nameBackup = string.Empty;

        [DefaultValueAttribute(0L)]
        public long temporaryNameExpirationTime;

        [DefaultValueAttribute(0)]
        public int titanCollectionPoints;

        /// <summary>
        /// Called once per field key found in the input, and each case reads the value with the
        /// reader matching that field's type. Key 7 has no case and, like any unlisted key, falls
        /// to Skip instead of failing the read.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: { id = _input.ReadString(); break; }
                case 2: { name = _input.ReadString(); break; }
                // Enums travel as unsigned integers and are cast through Int32 to AllianceType
                // without a range check. Wire value 2 becomes ByRequest, and a value outside 0 to
                // 2 is stored as an unnamed enum value rather than rejected.
                case 3: { type = (AllianceType)(Int32)_input.ReadUint(); break; }
                case 4: { nameId = _input.ReadInt(); break; }
                // Assignment replaces the whole array; a second occurrence of key 5 overwrites
                // rather than appends.
                case 5: { perkIds = _input.ReadStrings(); break; }
                case 6: { level = _input.ReadInt(); break; }
                case 8: { honor = _input.ReadInt(); break; }
                case 9: { warsWon = _input.ReadInt(); break; }
                case 10: { modifyTime = _input.ReadUlong(); break; }
                // ReadObject returns object, so this cast throws InvalidCastException if the
                // result is something other than an AllianceFlag.
                case 11: { flag = (AllianceFlag)_input.ReadObject(typeof(AllianceFlag)); break; }
                case 12: { league = _input.ReadInt(); break; }
                case 13: { membersCount = _input.ReadInt(); break; }
                case 14: { titanStars = _input.ReadInt(); break; }
                case 15: { offenceReportCount = _input.ReadInt(); break; }
                case 16: { whiteListed = _input.ReadBool(); break; }
                case 17: { creationTimestamp = _input.ReadLong(); break; }
                case 18: { lastRecruitmentTimestamp = _input.ReadLong(); break; }
                case 19: { motd = _input.ReadString(); break; }
                case 20: { verification = (VerificationType)(Int32)_input.ReadUint(); break; }
                case 21: { motdTimestamp = _input.ReadLong(); break; }
                case 22: { moto = _input.ReadString(); break; }
                case 23: { hidden = _input.ReadBool(); break; }
                case 24: { perks = (PerkCollectionTO)_input.ReadObject(typeof(PerkCollectionTO)); break; }
                case 25: { tempFame = _input.ReadInt(); break; }
                case 26: { relicId = _input.ReadString(); break; }
                case 27: { relicStreak = _input.ReadInt(); break; }
                case 28: { currentBiddingRelicId = _input.ReadString(); break; }
                case 29: { nameBackup = _input.ReadString(); break; }
                case 30: { temporaryNameExpirationTime = _input.ReadLong(); break; }
                case 31: { titanCollectionPoints = _input.ReadInt(); break; }
                default: { _input.Skip(); break; }

            }
        }
        /// <summary>
        /// Emits fields in ascending key order, each guarded by a test against its default. Empty
        /// strings, zero numbers, false, null objects and the Open and NotVerified enum defaults
        /// are left out. For example, level 0 writes nothing under key 6, while level 3 writes key
        /// 6 with 3.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(id))
            {
                _output.Write(1, id);
            }
            if (!string.IsNullOrEmpty(name))
            {
                _output.Write(2, name);
            }
            // The test keeps Open, the zero value, off the wire. The UInt32 cast mirrors the read
            // in ReadKey, so Closed goes out as 1.
            if (type != global::com.torvinex.wolf.model.AllianceTO.AllianceType.Open)
            {
                _output.Write(3, (UInt32)type);
            }
            if (nameId != 0)
            {
                _output.Write(4, nameId);
            }
            // Unlike the other fields, perkIds is written with no guard, so key 5 is emitted even
            // for an empty array. How an empty or null array is encoded is up to ProtoOutput.
            _output.Write(5, perkIds);
            if (level != 0)
            {
                _output.Write(6, level);
            }
            if (honor != 0)
            {
                _output.Write(8, honor);
            }
            if (warsWon != 0)
            {
                _output.Write(9, warsWon);
            }
            if (modifyTime != 0ul)
            {
                _output.Write(10, modifyTime);
            }
            if (flag != null)
            {
                _output.Write(11, flag);
            }
            if (league != 0)
            {
                _output.Write(12, league);
            }
            if (membersCount != 0)
            {
                _output.Write(13, membersCount);
            }
            if (titanStars != 0)
            {
                _output.Write(14, titanStars);
            }
            if (offenceReportCount != 0)
            {
                _output.Write(15, offenceReportCount);
            }
            if (whiteListed != false)
            {
                _output.Write(16, whiteListed);
            }
            if (creationTimestamp != 0L)
            {
                _output.Write(17, creationTimestamp);
            }
            if (lastRecruitmentTimestamp != 0L)
            {
                _output.Write(18, lastRecruitmentTimestamp);
            }
            if (!string.IsNullOrEmpty(motd))
            {
                _output.Write(19, motd);
            }
            if (verification != VerificationType.NotVerified)
            {
                _output.Write(20, (uint)verification);
            }
            if (motdTimestamp != 0L)
            {
                _output.Write(21, motdTimestamp);
            }
            if (!string.IsNullOrEmpty(moto))
            {
                _output.Write(22, moto);
            }
            if (hidden != false)
            {
                _output.Write(23, hidden);
            }
            if (perks != null)
            {
                _output.Write(24, perks);
            }
            if (tempFame != 0)
            {
                _output.Write(25, tempFame);
            }
            if (!string.IsNullOrEmpty(relicId))
            {
                _output.Write(26, relicId);
            }
            if (relicStreak != 0)
            {
                _output.Write(27, relicStreak);
            }
            if (!string.IsNullOrEmpty(currentBiddingRelicId))
            {
                _output.Write(28, currentBiddingRelicId);
            }
            if (!string.IsNullOrEmpty(nameBackup))
            {
                _output.Write(29, nameBackup);
            }
            if (temporaryNameExpirationTime != 0L)
            {
                _output.Write(30, temporaryNameExpirationTime);
            }
            if (titanCollectionPoints != 0)
            {
                _output.Write(31, titanCollectionPoints);
            }
        }
        /// <summary>
        /// The underlying values are the numbers sent under key 3, so renumbering a member changes
        /// how existing data is read.
        /// </summary>
        public enum AllianceType
        {
            Open = 0,
            Closed = 1,
            ByRequest = 2,
        }
    }
}
