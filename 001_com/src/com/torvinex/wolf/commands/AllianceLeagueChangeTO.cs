/*
 * Reports an alliance league change as the new and previous league numbers under keys 1 and 2.
 * Each number is left out on write when it is 0.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands
{
    public class AllianceLeagueChangeTO : ProtoItem
    {
        [DefaultValue(0)]
        public int newLeague;

        [DefaultValue(0)]
        public int previousLeague;

        public AllianceLeagueChangeTO()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    newLeague = _input.ReadInt();
                    break;
                case 2:
                    previousLeague = _input.ReadInt();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// A missing key leaves the int at 0, so a league of 0 round-trips as 0 even though it is
        /// never written.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (newLeague != 0)
            {
                _output.Write(1, newLeague);
            }
            if (previousLeague != 0)
            {
                _output.Write(2, previousLeague);
            }
        }
    }
}
