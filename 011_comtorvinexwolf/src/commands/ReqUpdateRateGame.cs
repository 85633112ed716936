/*
 * Carries rate-game state as a protobuf-net message: optional confirmed and dismissed times and an
 * optional client version string.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpdateRateGame : IExtensible {
    
        /// <summary>
        /// Each time starts at 0, equal to its DefaultValue, so for example setting only the
        /// dismissed time writes only tag 2.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="rateGameConfirmedTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long rateGameConfirmedTime = 0L;
        
        /// <summary>
        /// Plain varint encoding, so a negative time would take ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false , Name="rateGameDismissedTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long rateGameDismissedTime = 0L;
        
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="rateGameClientVersion", DataFormat = DataFormat.Default)]
        public string rateGameClientVersion = "";
    
        private IExtension extensionObject;
        public ReqUpdateRateGame() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
