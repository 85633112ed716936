/*
 * Holds one attack event with attacker and target ids, damage, raw damage and two info strings,
 * and converts it to and from the keyed protocol format. ReadKey maps keys 1 to 6 to these fields.
 * Write emits each field only when it differs from its zero or empty default.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.automated_testing
{
    public class AttackActivity : ProtoItem
    {
        [DefaultValue(0L)]
        public uint attackerId;

        [DefaultValue(0L)]
        public uint targetId;

        [DefaultValue((float) (0))]
        public float damage;

        [DefaultValue("")]
        public string attackerInfo = string.Empty;

        [DefaultValue("")]
        public string targetInfo = string.Empty;

        [DefaultValue((float) (0))]
        public float rawDamage;

        public AttackActivity()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    attackerId = _input.ReadUint();
                    break;
                case 2:
                    targetId = _input.ReadUint();
                    break;
                case 3:
                    damage = _input.ReadFloat();
                    break;
                case 4:
                    rawDamage = _input.ReadFloat();
                    break;
                case 5:
                    attackerInfo = _input.ReadString();
                    break;
                case 6:
                    targetInfo = _input.ReadString();
                    break;
                // Unknown keys are skipped rather than rejected, so input that carries extra keys
                // still reads.
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Write goes in key-number order, so rawDamage (key 4) comes before the two info strings
        /// even though it is declared last.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (attackerId != 0)
            {
                _output.Write(1, attackerId);
            }
            if (targetId != 0)
            {
                _output.Write(2, targetId);
            }
            // A damage of exactly 0 is left out, and a reader then keeps the field's initial 0, so
            // the value still round-trips.
            if (damage != 0)
            {
                _output.Write(3, damage);
            }
            if (rawDamage != 0)
            {
                _output.Write(4, rawDamage);
            }
            if (!string.IsNullOrEmpty(attackerInfo))
            {
                _output.Write(5, attackerInfo);
            }
            if (!string.IsNullOrEmpty(targetInfo))
            {
                _output.Write(6, targetInfo);
            }
        }
    }
}
