/*
 * protobuf-net record that pairs a resource amount, donationFraction, with a list of BaseRewardTO
 * records.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RewardsPerResourceTO")]
    public class RewardsPerResourceTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Nested message, null unless present in the data; DefaultValue(null) keeps an unset one
        /// off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"donationFraction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ResourceTO donationFraction = null;
        /// <summary>
        /// Repeated nested rewards. The array starts empty, so a record built in code can be
        /// iterated without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rewardsPerFraction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BaseRewardTO[] rewardsPerFraction = new BaseRewardTO[0];

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
