/*
 * Gathers statistics about one matchmaking pick and moves them through the raksha stream format as
 * keys 1 to 23. The fields are attacker and defender power, score and rating values, counters, two
 * float difficulties, a ghost flag and a queue name. ReadKey maps each key to one field and sends
 * unknown keys to Skip. Write tests every field against its DefaultValue and writes only those
 * that differ. A freshly constructed instance therefore produces no keys at all, and an empty
 * queue with all-zero values reads back unchanged.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class MatchMakingPickStats : ProtoItem {
        /// <summary>
        /// Every member here carries a DefaultValue equal to its type's zero or string.Empty, and
        /// Write uses exactly that value as the skip test for its key.
        /// </summary>
        [DefaultValue(0)]
        public int misses;

        [DefaultValue(0)]
        public int discards;

        /// <summary>
        /// The attacker and defender figures are independent ints, each on its own key. Nothing in
        /// this code derives one from another, so a caller must set every one that should be sent.
        /// </summary>
        [DefaultValue(0)]
        public int attackerOffensivePower;

        [DefaultValue(0)]
        public int attackerOffensiveEffScore;

        [DefaultValue(0)]
        public int attackerDefensivePower;

        [DefaultValue(0)]
        public int attackerOffensiveRating;

        /// <summary>
        /// Float fields are compared with != 0f, so 0.0 and -0.0 are both omitted and read back as
        /// 0, while NaN compares unequal and is written.
        /// </summary>
        [DefaultValue(0f)]
        public float difficulty;

        [DefaultValue(0)]
        public int power;

        [DefaultValue(0)]
        public int defenderDefensivePower;

        [DefaultValue(0)]
        public int defenderDefensiveRating;

        [DefaultValue(0)]
        public int streak;

        /// <summary>
        /// Only true is written for key 13, so a false ghost looks the same on the wire as an
        /// absent one.
        /// </summary>
        [DefaultValue(false)]
        public bool ghost;

        [DefaultValue(0)]
        public int defenderDefensiveScore;

        [DefaultValue(0)]
        public int attackerDefensiveRating;

        [DefaultValue(0)]
        public int attackerDefensiveScore;

        [DefaultValue(0)]
        public int attackerOffensiveEffPower;

        [DefaultValue(0)]
        public int defenderDefensiveEffPower;

        [DefaultValue(0f)]
        public float desiredDifficulty;

        [DefaultValue(0)]
        public int attackerOffensiveScore;

        [DefaultValue(0)]
        public int attackerOffensiveSurvivalEffScore;

        [DefaultValue(0)]
        public int attackerOffensiveSurvivalScore;

        [DefaultValue(0)]
        public int attackerOffensiveSurvivalRating;

        /// <summary>
        /// Declared last but carries key 1, the lowest key; the key numbers, not the field order,
        /// define the format.
        /// </summary>
        [DefaultValue("")]
        public string queue = string.Empty;

        public MatchMakingPickStats() {
        }

        /// <summary>
        /// Each field's key number is fixed, and a case here must keep the same number as its Write
        /// line, or values land in the wrong fields. Example: a stream holding only key 12 with
        /// value 3 sets streak to 3 and leaves the other 22 fields at their initial values.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                queue = _input.ReadString();
                break;
            case 2:
                misses = _input.ReadInt();
                break;
            case 3:
                discards = _input.ReadInt();
                break;
            case 4:
                attackerOffensivePower = _input.ReadInt();
                break;
            case 5:
                attackerOffensiveEffScore = _input.ReadInt();
                break;
            case 6:
                attackerDefensivePower = _input.ReadInt();
                break;
            case 7:
                attackerOffensiveRating = _input.ReadInt();
                break;
            case 8:
                // Keys 8 and 19 are the only ones read with ReadFloat; every other numeric key
                // uses ReadInt, and key 13 uses ReadBool.
                difficulty = _input.ReadFloat();
                break;
            case 9:
                power = _input.ReadInt();
                break;
            case 10:
                defenderDefensivePower = _input.ReadInt();
                break;
            case 11:
                defenderDefensiveRating = _input.ReadInt();
                break;
            case 12:
                streak = _input.ReadInt();
                break;
            case 13:
                ghost = _input.ReadBool();
                break;
            case 14:
                defenderDefensiveScore = _input.ReadInt();
                break;
            case 15:
                attackerDefensiveRating = _input.ReadInt();
                break;
            case 16:
                attackerDefensiveScore = _input.ReadInt();
                break;
            case 17:
                attackerOffensiveEffPower = _input.ReadInt();
                break;
            case 18:
                defenderDefensiveEffPower = _input.ReadInt();
                break;
            case 19:
                desiredDifficulty = _input.ReadFloat();
                break;
            case 20:
                attackerOffensiveScore = _input.ReadInt();
                break;
            case 21:
                attackerOffensiveSurvivalEffScore = _input.ReadInt();
                break;
            case 22:
                attackerOffensiveSurvivalScore = _input.ReadInt();
                break;
            case 23:
                attackerOffensiveSurvivalRating = _input.ReadInt();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// Checks run in key order from 1 to 23. Example: an instance with queue "a", misses 2 and
        /// difficulty 0.5f writes keys 1, 2 and 8 and nothing else.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (!(string.IsNullOrEmpty(this.queue))) {
                _output.Write(1, this.queue);
            }
            // The misses and discards counters on keys 2 and 3 are sent only when nonzero; a
            // negative count is nonzero and is therefore written.
            if (this.misses != 0) {
                _output.Write(2, this.misses);
            }
            if (this.discards != 0) {
                _output.Write(3, this.discards);
            }
            if (this.attackerOffensivePower != 0) {
                _output.Write(4, this.attackerOffensivePower);
            }
            if (this.attackerOffensiveEffScore != 0) {
                _output.Write(5, this.attackerOffensiveEffScore);
            }
            if (this.attackerDefensivePower != 0) {
                _output.Write(6, this.attackerDefensivePower);
            }
            if (this.attackerOffensiveRating != 0) {
                _output.Write(7, this.attackerOffensiveRating);
            }
            if (this.difficulty != 0f) {
                _output.Write(8, this.difficulty);
            }
            if (this.power != 0) {
                _output.Write(9, this.power);
            }
            if (this.defenderDefensivePower != 0) {
                _output.Write(10, this.defenderDefensivePower);
            }
            if (this.defenderDefensiveRating != 0) {
                _output.Write(11, this.defenderDefensiveRating);
            }
            if (this.streak != 0) {
                _output.Write(12, this.streak);
            }
            if (this.ghost) {
                _output.Write(13, this.ghost);
            }
            if (this.defenderDefensiveScore != 0) {
                _output.Write(14, this.defenderDefensiveScore);
            }
            if (this.attackerDefensiveRating != 0) {
                _output.Write(15, this.attackerDefensiveRating);
            }
            if (this.attackerDefensiveScore != 0) {
                _output.Write(16, this.attackerDefensiveScore);
            }
            if (this.attackerOffensiveEffPower != 0) {
                _output.Write(17, this.attackerOffensiveEffPower);
            }
            if (this.defenderDefensiveEffPower != 0) {
                _output.Write(18, this.defenderDefensiveEffPower);
            }
            if (this.desiredDifficulty != 0f) {
                _output.Write(19, this.desiredDifficulty);
            }
            if (this.attackerOffensiveScore != 0) {
                _output.Write(20, this.attackerOffensiveScore);
            }
            if (this.attackerOffensiveSurvivalEffScore != 0) {
                _output.Write(21, this.attackerOffensiveSurvivalEffScore);
            }
            if (this.attackerOffensiveSurvivalScore != 0) {
                _output.Write(22, this.attackerOffensiveSurvivalScore);
            }
            if (this.attackerOffensiveSurvivalRating != 0) {
                _output.Write(23, this.attackerOffensiveSurvivalRating);
            }
        }
    }
}
