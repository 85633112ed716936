/*
 * Pairs a banner id with a troop id as keys 1 and 2. ReadKey assigns them as their keys arrive,
 * and Write leaves out whichever is null or empty.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class BattleBannerSetupTO : ProtoItem
    {
        public BattleBannerSetupTO() { }

        [DefaultValueAttribute("")]
        public string bannerId = string.Empty;

        [DefaultValueAttribute("")]
        public string troopId = string.Empty;

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                // A key that appears more than once is assigned each time, so the last value read
                // wins.
                case 1: { bannerId = _input.ReadString(); break; }
                case 2: { troopId = _input.ReadString(); break; }
                default: { _input.Skip(); break; }

            }
        }
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(bannerId))
            {
                _output.Write(1, bannerId);
            }
            if (!string.IsNullOrEmpty(troopId))
            {
                _output.Write(2, troopId);
            }
        }
    }
}
