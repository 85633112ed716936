/*
 * Transfer object naming a quest by id and the QuestStates value it is checked against; the value
 * starts as Hidden when not set.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class QuestStateRequirementTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public string quest = "";
		public global::com.torvinex.wolf.config.QuestStates state = com.torvinex.wolf.config.QuestStates.Hidden;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
