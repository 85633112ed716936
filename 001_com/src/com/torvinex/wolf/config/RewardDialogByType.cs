/*
 * Maps a reward source type to the dialog asset shown for it: the enum type plus the id of a
 * UnityAsset, which the rewardDialog property resolves lazily through GameConfig. ReadKey and
 * Write share field numbers 1 and 2, and Write omits a zero type or an empty id.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class RewardDialogByType : RakshaItem {
        [DefaultValue(RewardSourceType.UnknownRewardSourceType)]
        public RewardSourceType type;
        [DefaultValue("")]
        public string rewardDialog_id = string.Empty;
        /// <summary>
        /// The resolved asset is cached. A new lookup runs only when _IsPropertyDirty reports that
        /// the cache and rewardDialog_id disagree.
        /// </summary>
        [JsonItem]
        public UnityAsset rewardDialog { get {
            if (_IsPropertyDirty(_rewardDialog, rewardDialog_id)) {
                _rewardDialog = GetDb<GameConfig>().GetUnityAssetById(rewardDialog_id);
            }
            return _rewardDialog;
        } }
        private UnityAsset _rewardDialog;

        public RewardDialogByType() {
        }
        public RewardDialogByType(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    // The enum arrives as an unsigned value and is cast back. Write casts to uint
                    // the same way, so both sides must stay in step.
                    type = (RewardSourceType)_input.ReadUint();
                    break;
                case 2:
                    rewardDialog_id = _input.ReadString();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // This checks the numeric value 0, not UnknownRewardSourceType by name, so whichever
            // member has value 0 is never written.
            if (type != 0) {
                _output.Write(1, (uint)type);
            }
            if (!string.IsNullOrEmpty(rewardDialog_id)) {
                _output.Write(2, rewardDialog_id);
            }
        }
    }

}
