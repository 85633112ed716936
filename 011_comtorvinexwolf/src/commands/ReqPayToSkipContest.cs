/*
 * Carries a pay-to-skip for a contest as a protobuf-net message: a required contest id and an
 * optional spent resource that stays null unless set.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqPayToSkipContest : IExtensible {
    
        /// <summary>
        /// Has no initializer, so it is null until assigned.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="contestId", DataFormat = DataFormat.Default)]
        public string contestId;
        
        [ProtoMember(2, IsRequired = false , Name="spent", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO spent = null;
    
        private IExtension extensionObject;
        public ReqPayToSkipContest() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
