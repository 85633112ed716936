/*
 * Defines the protobuf-net contract for a troop donation: a required troop id plus optional cost
 * and reward lists. The lists start as empty arrays, so a message without them reads as zero
 * entries rather than null.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace com.torvinex.wolf.config
{
    [Serializable, ProtoContract(Name=@"TroopDonationTemplateTO")]
    public partial class TroopDonationTemplateTO : ProtoBuf.IExtensible
    {
        public TroopDonationTemplateTO() {}
        
        private com.torvinex.wolf.config.ResourceTO[] _costs = new com.torvinex.wolf.config.ResourceTO[]{};
        [ProtoMember(1, IsRequired = false, Name=@"costs", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO[] costs
        {
            get { return _costs; }
            set { _costs = value; }
        }
        private string _troop = "";
        /// <summary>
        /// Required, so it is always written; TroopDonationTemplate looks it up with GetTroopById.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"troop", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string troop
        {
            get { return _troop; }
            set { _troop = value; }
        }
        /// <summary>
        /// Each entry becomes a BaseReward through BaseReward.CreateAndPopulate.
        /// </summary>
        private com.torvinex.wolf.config.BaseRewardTO[] _donationRewards = new com.torvinex.wolf.config.BaseRewardTO[]{};
        [ProtoMember(3, IsRequired = false, Name=@"donationRewards", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.BaseRewardTO[] donationRewards
        {
            get { return _donationRewards; }
            set { _donationRewards = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Keeps data for unrecognised field numbers so it survives a round trip.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
