/*
 * Holds a recording of activities as one array under key 1. ReadKey fills it through ReadObjects
 * and skips any other key.
 */
using raksha;

namespace com.torvinex.wolf.automated_testing
{
    public class ActivityRecording : ProtoItem
    {
        public RecordedActivity[] activities = new RecordedActivity[] { };

        public ActivityRecording()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    activities = (RecordedActivity[]) (_input.ReadObjects(typeof (RecordedActivity)));
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // A null array writes nothing, while the empty array set by the initializer still goes
            // to the key-1 write.
            if (activities != null)
            {
                _output.Write(1, activities);
            }
        }
    }
}
