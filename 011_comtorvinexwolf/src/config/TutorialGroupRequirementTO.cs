/*
 * Defines the protobuf-net contract for a tutorial group requirement. It holds a single optional
 * integer, which is zero by default and then left out of the output, plus an unknown-field slot.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace com.torvinex.wolf.config
{
    [Serializable, ProtoContract(Name=@"TutorialGroupRequirementTO")]
    public partial class TutorialGroupRequirementTO : ProtoBuf.IExtensible
    {
        public TutorialGroupRequirementTO() {}
        
        private int _tutorialGroup = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"tutorialGroup", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int tutorialGroup
        {
            get { return _tutorialGroup; }
            set { _tutorialGroup = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Keeps unknown fields so they survive a read and re-write.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
