/*
 * Carries one optional player-to-attack object as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class RespAttackContestNode : IExtensible {
    
        /// <summary>
        /// Left null when there is no player; a null object is not written.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="playerToAttack", DataFormat = DataFormat.Default)]
        public PlayerToAttackTO playerToAttack;
    
        private IExtension extensionObject;
        public RespAttackContestNode() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
