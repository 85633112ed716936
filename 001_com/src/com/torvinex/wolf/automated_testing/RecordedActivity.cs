/*
 * Wraps one recorded event as an attack activity, a mana-absorbed activity, or both. These are
 * nested objects under keys 1 and 2, and ActivityRecording stores arrays of them.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.automated_testing
{
    public class RecordedActivity : ProtoItem
    {
        [DefaultValue(null)]
        public AttackActivity attackActivity;

        [DefaultValue(null)]
        public ManaAbsorbedActivity manaAbsorbedActivity;

        public RecordedActivity()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    attackActivity = (AttackActivity) (_input.ReadObject(typeof (AttackActivity)));
                    break;
                case 2:
                    manaAbsorbedActivity = (ManaAbsorbedActivity) (_input.ReadObject(typeof (ManaAbsorbedActivity)));
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Each non-null member is written, so nothing here stops both being set. A reader fills
        /// whichever keys appear and leaves the other member null.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (attackActivity != null)
            {
                _output.Write(1, attackActivity);
            }
            if (manaAbsorbedActivity != null)
            {
                _output.Write(2, manaAbsorbedActivity);
            }
        }
    }
}
