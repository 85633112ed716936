/*
 * Pairs a subscription interval type with its length in seconds, held as an array of
 * EnvironmentLong entries. ReadKey fills interval from field 1 and the array from field 3, and
 * Write emits the same numbers. Any other key is skipped.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class RewardSubscriptionIntervalMapping : RakshaItem {
        /// <summary>
        /// Initialized to Daily, so a decoded object missing field 1 ends up Daily. This matches
        /// Write, which omits the field when interval equals Daily.
        /// </summary>
        [DefaultValue(RewardSubscriptionIntervalType.Daily)]
        public RewardSubscriptionIntervalType interval = RewardSubscriptionIntervalType.Daily;
        public EnvironmentLong[] numSecondsForInterval = new EnvironmentLong[0];

        public RewardSubscriptionIntervalMapping() {
        }
        public RewardSubscriptionIntervalMapping(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    interval = (RewardSubscriptionIntervalType)_input.ReadUint();
                    break;
                case 3:
                    // The whole array is replaced, not appended to.
                    numSecondsForInterval = (EnvironmentLong[])_input.ReadObjects(typeof(EnvironmentLong));
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (interval != RewardSubscriptionIntervalType.Daily) {
                _output.Write(1, (uint)interval);
            }
            // An empty array is not null, so it is still written. Only a null array is left out.
            if (numSecondsForInterval != null) {
                _output.Write(3, numSecondsForInterval);
            }
        }
    }

}
