/*
 * Carries an alliance invitation made up of the alliance, the inviter's clide, name and flag, and
 * a message. The nested alliance and flag objects are read through ReadObject and written only
 * when non-null. The three strings use keys 2, 3 and 5.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using raksha;

namespace com.torvinex.wolf.commands
{
    public class AllianceInviteTO : ProtoItem
    {
        [DefaultValue(null)]
        public AllianceTO alliance;

        /// <summary>
        /// Has no DefaultValue attribute, which matches Write sending it without a default check.
        /// </summary>
        public string inviterClide = string.Empty;

        public string inviterName = string.Empty;

        [DefaultValue(null)]
        public PersonalFlag inviterFlag;

        public string message = string.Empty;

        public AllianceInviteTO()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    alliance = (AllianceTO) (_input.ReadObject(typeof (AllianceTO)));
                    break;
                case 2:
                    inviterClide = _input.ReadString();
                    break;
                case 3:
                    inviterName = _input.ReadString();
                    break;
                case 4:
                    inviterFlag = (PersonalFlag) (_input.ReadObject(typeof (PersonalFlag)));
                    break;
                case 5:
                    message = _input.ReadString();
                    break;
                // Unrecognized keys are skipped, so input that carries extra keys still reads.
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            if (alliance != null)
            {
                _output.Write(1, alliance);
            }
            // These three strings are written every time, even when empty, unlike the other
            // message types here that leave empty strings out.
            _output.Write(2, inviterClide);
            _output.Write(3, inviterName);
            if (inviterFlag != null)
            {
                _output.Write(4, inviterFlag);
            }
            _output.Write(5, message);
        }
    }
}
