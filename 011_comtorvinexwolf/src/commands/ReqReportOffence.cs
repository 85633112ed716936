/*
 * Carries an offence report as a protobuf-net message: an optional clide, an optional alliance id,
 * a required reason enum and an optional reported notification.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqReportOffence : IExtensible {
    
        [ProtoMember(1, IsRequired = false , Name="clide", DataFormat = DataFormat.Default)]
        public string clide = "";
        
        [ProtoMember(2, IsRequired = false , Name="allianceId", DataFormat = DataFormat.Default)]
        public string allianceId = "";
        
        /// <summary>
        /// The enum is written as a plain varint; with no initializer it holds the value zero until
        /// set, and being required that zero is still written.
        /// </summary>
        [ProtoMember(3, IsRequired = true , Name="reason", DataFormat = DataFormat.TwosComplement)]
        public ReportReason reason;
        
        [ProtoMember(4, IsRequired = false , Name="reportedMessage", DataFormat = DataFormat.Default)]
        public NotificationTO reportedMessage = null;
    
        private IExtension extensionObject;
        public ReqReportOffence() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
