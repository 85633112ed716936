/*
 * Links a donation fraction, held as a Resource, to the rewards granted per such fraction. Field 1
 * holds the Resource and field 3 the reward array. Write emits each only when it is not null, and
 * other keys are skipped on read.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class RewardsPerResource : RakshaItem {
        [DefaultValue(null)]
        public Resource donationFraction;
        public BaseReward[] rewardsPerFraction = new BaseReward[0];

        public RewardsPerResource() {
        }
        public RewardsPerResource(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    donationFraction = (Resource)_input.ReadObject(typeof(Resource));
                    break;
                case 3:
                    // Elements are built through BaseReward.ReadAndCreate, the same method the
                    // subscription template uses for its reward arrays.
                    rewardsPerFraction = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (donationFraction != null) {
                _output.Write(1, donationFraction);
            }
            if (rewardsPerFraction != null) {
                _output.Write(3, rewardsPerFraction);
            }
        }
    }

}
