/*
 * Transfer object holding three BooleanOrDontCare flags, each defaulting to False, which
 * ProfileRequirement exposes. GetExtensionObject lazily creates storage for fields the class does
 * not declare.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class ProfileRequirementTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public global::com.torvinex.wolf.config.BooleanOrDontCare hasName = com.torvinex.wolf.config.BooleanOrDontCare.False;
		public global::com.torvinex.wolf.config.BooleanOrDontCare hasFlag = com.torvinex.wolf.config.BooleanOrDontCare.False;
		public global::com.torvinex.wolf.config.BooleanOrDontCare hasAlliance = com.torvinex.wolf.config.BooleanOrDontCare.False;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
