/*
 * protobuf-net record that maps a reward source type to the string id of its dialog asset.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RewardDialogByTypeTO")]
    public class RewardDialogByTypeTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// UnknownRewardSourceType is the default, so that value is not written, and an absent tag
        /// reads back as it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RewardSourceType.UnknownRewardSourceType)]
        public RewardSourceType type = RewardSourceType.UnknownRewardSourceType;
        /// <summary>
        /// An asset id string that RewardDialogByType.rewardDialog resolves; "" is the default and
        /// is omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rewardDialog", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rewardDialog = "";
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
