/*
 * Records one point milestone, whether its rewards were processed, and an optional alliance id, as
 * keys 1 to 3 of the raksha format.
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
    public class AllianceTotaliserRewardStateTO : ProtoItem
    {
        public AllianceTotaliserRewardStateTO() { }

        /// <summary>
        /// Unsigned and without DefaultValueAttribute. Write always emits it, including 0, so key 1
        /// is present in every output.
        /// </summary>
        public UInt32 pointMilestone;

        /// <summary>
        /// Also written unconditionally, so false is sent explicitly under key 2 instead of being
        /// left out.
        /// </summary>
        public bool rewardsProcessed;

        [DefaultValueAttribute("")]
        public string allianceId = string.Empty;

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: { pointMilestone = _input.ReadUint(); break; }
                case 2: { rewardsProcessed = _input.ReadBool(); break; }
                case 3: { allianceId = _input.ReadString(); break; }
                default: { _input.Skip(); break; }

            }
        }
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, pointMilestone);
            _output.Write(2, rewardsProcessed);
            // Only this field follows the omit-when-default rule in this class; an empty id leaves
            // key 3 out.
            if (!string.IsNullOrEmpty(allianceId))
            {
                _output.Write(3, allianceId);
            }
        }
    }
}
