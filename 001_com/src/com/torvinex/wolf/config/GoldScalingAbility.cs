/*
 * Holds four float multipliers, a min and a max for damage and for effect time, and moves them to
 * and from the Raksha binary format. ReadKey fills a field from keys 2 to 5. Write emits only the
 * multipliers that differ from 1, so a value left at 1 reads back through the field initializer.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class GoldScalingAbility : RakshaItem
    {
        [DefaultValue(1F)]
        public float minDamageMultiplier = 1F;
        [DefaultValue(1F)]
        public float maxDamageMultiplier = 1F;
        [DefaultValue(1F)]
        public float minEffectTimeMultiplier = 1F;
        [DefaultValue(1F)]
        public float maxEffectTimeMultiplier = 1F;

        public GoldScalingAbility()
            : base()
        {
        }

        public GoldScalingAbility(RakshaRoot root)
            : base(root)
        {
        }

        /// <summary>
        /// Called once per field header. Any key other than 2 to 5 is skipped, so data that carries
        /// extra keys still loads.
        /// </summary>
        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 2:
                    minDamageMultiplier = _input.ReadFloat();
                    break;
                case 3:
                    maxDamageMultiplier = _input.ReadFloat();
                    break;
                case 4:
                    minEffectTimeMultiplier = _input.ReadFloat();
                    break;
                case 5:
                    maxEffectTimeMultiplier = _input.ReadFloat();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        override public void Write(ProtoOutput _output)
        {
            // The 1F comparison must match both the initializer and the DefaultValue attribute.
            // Otherwise an omitted field would read back as a different number.
            if (minDamageMultiplier != 1F)
                _output.Write(2, minDamageMultiplier);
            if (maxDamageMultiplier != 1F)
                _output.Write(3, maxDamageMultiplier);
            if (minEffectTimeMultiplier != 1F)
                _output.Write(4, minEffectTimeMultiplier);
            if (maxEffectTimeMultiplier != 1F)
                _output.Write(5, maxEffectTimeMultiplier);
        }
    }
}
