/*
 * Transfer object for a quest. Scalar fields default to empty strings, zero or false, except
 * showSwitch, which defaults to the id tutorialfinished, so QuestTemplate.showSwitch still looks
 * up a switch when none is configured. Array fields start empty rather than null. RequirementQuest
 * and TimedQuest stay null unless set, and whichever is non-null decides the subclass that
 * QuestTemplate.CreateStub builds.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class QuestTemplateTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public string id = "";
		public string name = "";
		public string desc = "";
		public int sortOrder = 0;
		public global::com.torvinex.wolf.config.BaseRewardTO[] rewards = new com.torvinex.wolf.config.BaseRewardTO[0];
		public string tag = "";
		public bool hidden = false;
		public string showSwitch = "tutorialfinished";
		public string showRequirement = "";
		public global::com.torvinex.wolf.config.BaseActionTO[] showActions = new com.torvinex.wolf.config.BaseActionTO[0];
		public string icon = "";
		public string upgradePath = "";
		public global::com.torvinex.wolf.config.EnvironmentStringTO[] googlePlayId = new com.torvinex.wolf.config.EnvironmentStringTO[0];
		public global::com.torvinex.wolf.config.EnvironmentStringTO[] gameCenterId = new com.torvinex.wolf.config.EnvironmentStringTO[0];
		public uint[] abGroups = new uint[0];
		public global::com.torvinex.wolf.config.StringKeyStringValuePair[] extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[0];
		public global::com.torvinex.wolf.config.RequirementQuestTO RequirementQuest = null;
		public global::com.torvinex.wolf.config.TimedQuestTO TimedQuest = null;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
}
