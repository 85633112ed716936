/*
 * Carries one event's entry: an event id, a last-update timestamp and an array of
 * AllianceTotaliserRewardStateTO. ReadKey reads these by key, and Write writes them back in key
 * order.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class AllianceTotaliserRewardInfoTO : ProtoItem
    {
        public AllianceTotaliserRewardInfoTO() { }

        /// <summary>
        /// Has no DefaultValueAttribute, and Write emits it under key 1 unconditionally, even when
        /// it is the empty string.
        /// </summary>
        public string eventId = string.Empty;

        [DefaultValueAttribute(0L)]
        public long lastUpdatedTS;

        public AllianceTotaliserRewardStateTO[] rewardStates = new AllianceTotaliserRewardStateTO[0];

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: { eventId = _input.ReadString(); break; }
                case 2: { lastUpdatedTS = _input.ReadLong(); break; }
                case 3: { rewardStates = (AllianceTotaliserRewardStateTO[])_input.ReadObjects(typeof(AllianceTotaliserRewardStateTO)); break; }
                default: { _input.Skip(); break; }

            }
        }
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, eventId);
            // Zero counts as the default and is omitted, so a reader leaves lastUpdatedTS at 0
            // when key 2 is absent.
            if (lastUpdatedTS != 0L)
            {
                _output.Write(2, lastUpdatedTS);
            }
            if (rewardStates != null)
            {
                _output.Write(3, rewardStates);
            }
        }
    }
}
