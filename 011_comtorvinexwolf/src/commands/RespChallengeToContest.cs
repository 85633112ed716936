/*
 * Carries the result of a contest challenge as a protobuf-net message: a required status from a
 * nested enum and an optional availability time.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class RespChallengeToContest : IExtensible {
        
        /// <summary>
        /// Five statuses numbered 0 to 4; the ProtoEnum values are what go on the wire, so they
        /// must not be renumbered.
        /// </summary>
        [ProtoContract()]
        public enum ChallengeStatus {
        
            [ProtoEnum(Name = @"Unknown", Value = 0)]
            Unknown = 0,
            
            [ProtoEnum(Name = @"Ok", Value = 1)]
            Ok = 1,
            
            [ProtoEnum(Name = @"TargetAlreadyInContest", Value = 2)]
            TargetAlreadyInContest = 2,
            
            [ProtoEnum(Name = @"AlreadyInContest", Value = 3)]
            AlreadyInContest = 3,
            
            [ProtoEnum(Name = @"NotAllowed", Value = 4)]
            NotAllowed = 4
        }

    
        /// <summary>
        /// Has no initializer, so it holds Unknown, value 0, until set; because it is required,
        /// that 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="status", DataFormat = DataFormat.TwosComplement)]
        public RespChallengeToContest.ChallengeStatus status;

        /// <summary>
        /// 0 matches the DefaultValue and is omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = false , Name="availableTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long availableTime = 0L;
    
        private IExtension extensionObject;
        public RespChallengeToContest() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
