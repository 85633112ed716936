/*
 * Transfer object holding the id of one requirement, empty by default, which RequirementQuest
 * looks up through the root.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class RequirementQuestTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public string requirement = "";
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
