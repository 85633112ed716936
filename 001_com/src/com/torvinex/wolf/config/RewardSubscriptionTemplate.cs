/*
 * Defines one reward subscription: display text, an image, the rewards given at the start, the
 * rewards given each interval, how many interval rewards there are, and the interval type. ReadKey
 * decodes fields 1 to 8 into these members and builds both reward arrays with
 * BaseReward.ReadAndCreate. Write emits the same numbers, omitting empty strings, null arrays, a
 * zero count and the Daily interval. The image property resolves image_id to a ScalingSprite
 * through GameConfig and caches it.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class RewardSubscriptionTemplate : RakshaItem {
        public string id = string.Empty;
        [DefaultValue("")]
        public string name = string.Empty;
        [DefaultValue("")]
        public string description = string.Empty;
        [DefaultValue("")]
        public string image_id = string.Empty;
        /// <summary>
        /// Encoded as field 7 with plain ReadInt and Write, not the Z variants used for ints in
        /// some other types here, so both sides must stay plain.
        /// </summary>
        [DefaultValue(0)]
        public int numIntervalRewards;
        /// <summary>
        /// Both reward arrays start empty rather than null, so Write emits them even when nothing
        /// was decoded into them.
        /// </summary>
        public BaseReward[] initialReward = new BaseReward[0];
        public BaseReward[] intervalReward = new BaseReward[0];
        [DefaultValue(RewardSubscriptionIntervalType.Daily)]
        public RewardSubscriptionIntervalType intervalType = RewardSubscriptionIntervalType.Daily;
        [JsonItem]
        public ScalingSprite image { get {
            if (_IsPropertyDirty(_image, image_id)) {
                _image = GetDb<GameConfig>().GetScalingSpriteById(image_id);
            }
            return _image;
        } }
        private ScalingSprite _image;

        public RewardSubscriptionTemplate() {
        }
        public RewardSubscriptionTemplate(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    name = _input.ReadString();
                    break;
                case 3:
                    description = _input.ReadString();
                    break;
                case 4:
                    image_id = _input.ReadString();
                    break;
                case 5:
                    // Unlike arrays of concrete types elsewhere in this config, reward arrays pass
                    // BaseReward.ReadAndCreate to ReadObjects, so creating each element is handed
                    // to that method rather than to the type alone.
                    initialReward = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
                    break;
                case 6:
                    intervalReward = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
                    break;
                case 7:
                    numIntervalRewards = _input.ReadInt();
                    break;
                case 8:
                    intervalType = (RewardSubscriptionIntervalType)_input.ReadUint();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // Field 1 is written unconditionally, so even an empty id appears in the output.
            _output.Write(1, id);
            if (name != string.Empty) {
                _output.Write(2, name);
            }
            if (description != string.Empty) {
                _output.Write(3, description);
            }
            if (!string.IsNullOrEmpty(image_id)) {
                _output.Write(4, image_id);
            }
            if (initialReward != null) {
                _output.Write(5, initialReward);
            }
            if (intervalReward != null) {
                _output.Write(6, intervalReward);
            }
            if (numIntervalRewards != 0) {
                _output.Write(7, numIntervalRewards);
            }
            // Daily is the initializer value, so leaving it out still decodes to Daily.
            if (intervalType != RewardSubscriptionIntervalType.Daily) {
                _output.Write(8, (uint)intervalType);
            }
        }
    }

}
