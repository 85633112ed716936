/*
 * Notifies a donation to an alliance project. It carries the template id, the clide, the player
 * name, and the player's donated amount and the total, both held as 64-bit longs. Keys 1, 3, 5, 6
 * and 7 are used, and keys 2 and 4 have no case, so they are skipped on read.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands
{
    public class AllianceProjectDonationNotifcationTO : ProtoItem
    {
        public string projectTemplateId = string.Empty;

        public string clide = string.Empty;

        [DefaultValue("")]
        public string playerName = string.Empty;

        [DefaultValue((long) (0))]
        public long playerDonated64;

        [DefaultValue((long) (0))]
        public long totalDonated64;

        public AllianceProjectDonationNotifcationTO()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    projectTemplateId = _input.ReadString();
                    break;
                case 3:
                    clide = _input.ReadString();
                    break;
                case 5:
                    playerName = _input.ReadString();
                    break;
                case 6:
                    playerDonated64 = _input.ReadLong();
                    break;
                case 7:
                    totalDonated64 = _input.ReadLong();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// The template id and clide are always written, even when empty. The name and both amounts
        /// are left out at their defaults.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, projectTemplateId);
            _output.Write(3, clide);
            if (!string.IsNullOrEmpty(playerName))
            {
                _output.Write(5, playerName);
            }
            // For example, playerDonated64 = 0 with totalDonated64 = 500 writes only key 7, and a
            // reader leaves playerDonated64 at 0.
            if (playerDonated64 != 0)
            {
                _output.Write(6, playerDonated64);
            }
            if (totalDonated64 != 0)
            {
                _output.Write(7, totalDonated64);
            }
        }
    }
}
