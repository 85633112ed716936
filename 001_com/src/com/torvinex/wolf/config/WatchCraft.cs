/*
 * Describes one craftable entry: an alchemy item id, gold and ring costs, a time requirement,
 * per-environment time requirements, a reward and extension pairs. ReadKey and Write move these on
 * the keyed stream, and Write leaves out empty strings, zeros and null references.
 */
using System;
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class WatchCraft : RakshaItem {

        /// alchemy item
        [DefaultValue("")]
        public string alchemyId = String.Empty;

        [DefaultValue(0L)]
        public uint goldCost = 0;

        [DefaultValue(0L)]
        public uint ringCost = 0;

        [DefaultValue(0F)]
        public ulong defunctecondsNeeded = 0L;

        public EnvironmentSeconds[] envSecondsNeeded = new EnvironmentSeconds[0];

        /// <summary>
        /// ReadKey builds the reward through BaseReward.ReadAndCreate instead of reading a fixed
        /// type. A null reward is not written, and a reader then keeps null.
        /// </summary>
        [DefaultValue((object)null)]
        public BaseReward reward = default(BaseReward);

        public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];


        public WatchCraft() {
        }

        public WatchCraft(RakshaRoot root)
                : base(root) {
        }


        #region Reading and Writing

        /// <summary>
        /// Keys 1 and 3 to 7 map to fields, and key 99 maps to extensions. Key 2 and other unknown
        /// keys are skipped. Each array case replaces its array as a whole.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
            case 1:
                alchemyId = _input.ReadString();
                return;
            case 3:
                goldCost = _input.ReadUint();
                return;
            case 4:
                ringCost = _input.ReadUint();
                return;
            case 5:
                defunctecondsNeeded = _input.ReadUlong();
                return;
            case 6:
                reward = (BaseReward)BaseReward.ReadAndCreate(_input);
                return;
            case 7:
                envSecondsNeeded = (EnvironmentSeconds[])_input.ReadObjects(typeof(EnvironmentSeconds));
                return;
            case 99:
                extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
                return;
            default:
                _input.Skip();
                return;
            }
        }

        /// <summary>
        /// Write goes in key order, so reward (key 6) is sent before envSecondsNeeded (key 7), even
        /// though the fields are declared the other way round.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (!String.IsNullOrEmpty(alchemyId)) {
                _output.Write(1, alchemyId);
            }
            if (goldCost != 0L) {
                _output.Write(3, goldCost);
            }
            if (ringCost != 0L) {
                _output.Write(4, ringCost);
            }
            if (defunctecondsNeeded != 0L) {
                _output.Write(5, defunctecondsNeeded);
            }
            if (reward != null) {
                _output.Write(6, reward);
            }
            if (envSecondsNeeded != null) {
                _output.Write(7, envSecondsNeeded);
            }
            if (extensions != null) {
                _output.Write(99, extensions);
            }
        }

        #endregion

    }
}
