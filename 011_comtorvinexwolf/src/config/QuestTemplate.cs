/*
 * Base class for quests. It wraps a QuestTemplateTO and reads its scalar fields through
 * properties. The show switch and icon ids are resolved through the GameConfig root on each
 * access. Populate turns the rewards, show actions and platform id lists into config objects.
 * CreateStub picks the concrete subclass from whichever sub-record is set; callers construct
 * through it and then call Populate, which subclasses override to add their own part.
 */
using System;

namespace com.torvinex.wolf.config
{
	public class QuestTemplate
	{
		protected GameConfig root;
		
		public QuestTemplateTO questTemplateTO;
		public BaseReward[] rewards;
		public BaseAction[] showActions;
		public EnvironmentString[] googlePlayId;
		public EnvironmentString[] gameCenterId;
		
		protected QuestTemplate(GameConfig root, QuestTemplateTO questTemplateTO)
		{
			this.root = root;
			this.questTemplateTO = questTemplateTO;
		}
		
		public string id { get { return questTemplateTO.id; } }
		public int sortOrder { get { return questTemplateTO.sortOrder; } }
		public string tag { get { return questTemplateTO.tag; } }
		public bool hidden { get { return questTemplateTO.hidden; } }
		public string upgradePath { get { return questTemplateTO.upgradePath; } }
		public uint[] abGroups { get { return questTemplateTO.abGroups; } }
		public string name { get { return questTemplateTO.name; } }
		public string desc { get { return questTemplateTO.desc; } }
		public PlayerSwitch showSwitch { get { return questTemplateTO.showSwitch == null ? null : root.GetPlayerSwitcheById(questTemplateTO.showSwitch); } }
		public UnityAsset icon { get { return questTemplateTO.icon == null ? null : root.GetUnityAssetById(questTemplateTO.icon); } }
		
		public static QuestTemplate CreateStub(GameConfig root, QuestTemplateTO questTemplateTO)
		{
			// A null record gives null. Otherwise the result is the subclass GetFactory finds, or
			// a plain QuestTemplate when it finds none.
			QuestTemplate factory = null;
			
			if (questTemplateTO != null)
			{
				factory = GetFactory(root, questTemplateTO);
				
				if (factory == null)
				{
					factory = new QuestTemplate(root, questTemplateTO);
				}
			}
			
			return factory;
		}
		
		private static QuestTemplate GetFactory(GameConfig root, QuestTemplateTO questTemplateTO)
		{
			// Checked in order, so a record with both RequirementQuest and TimedQuest set becomes
			// a RequirementQuest.
			if (questTemplateTO.RequirementQuest != null) 
			{
				return RequirementQuest.CreateStub(root, questTemplateTO);
			} 
			else if (questTemplateTO.TimedQuest != null) 
			{
				return TimedQuest.CreateStub(root, questTemplateTO);
			}
			return null;
		}
		
		/// <summary>
		/// Virtual so that subclasses can call this first and then read their own sub-record. The
		/// record must not be null, because its arrays are read right away.
		/// </summary>
		public virtual void Populate(QuestTemplateTO questTemplateTO)
		{
			this.questTemplateTO = questTemplateTO;
			
			// Populate Array rewards
			var rewardsTO = questTemplateTO.rewards;
			// Each list is rebuilt only when its array is non-null. An empty array yields an empty
			// result, and a null one keeps the previous value. For example, two reward records
			// give a two-element rewards array in the same order.
			if (rewardsTO != null)
			{
				var rewardsLen = rewardsTO.Length;
				this.rewards = new BaseReward[rewardsLen];
				for (int rewardsIdx = 0; rewardsIdx < rewardsLen; rewardsIdx++)
				{
					rewards[rewardsIdx] = BaseReward.CreateAndPopulate(root, rewardsTO[rewardsIdx]);
				}
			}
			
			// Populate Array showActions
			var showActionsTO = questTemplateTO.showActions;
			if (showActionsTO != null)
			{
				var showActionsLen = showActionsTO.Length;
				this.showActions = new BaseAction[showActionsLen];
				for (int showActionsIdx = 0; showActionsIdx < showActionsLen; showActionsIdx++)
				{
					showActions[showActionsIdx] = BaseAction.CreateAndPopulate(root, showActionsTO[showActionsIdx]);
				}
			}
			
			// Populate Array googlePlayId
			var googlePlayIdTO = questTemplateTO.googlePlayId;
			if (googlePlayIdTO != null)
			{
				var googlePlayIdLen = googlePlayIdTO.Length;
				this.googlePlayId = new EnvironmentString[googlePlayIdLen];
				for (int googlePlayIdIdx = 0; googlePlayIdIdx < googlePlayIdLen; googlePlayIdIdx++)
				{
					googlePlayId[googlePlayIdIdx] = EnvironmentString.CreateAndPopulate(root, googlePlayIdTO[googlePlayIdIdx]);
				}
			}
			
			// Populate Array gameCenterId
			var gameCenterIdTO = questTemplateTO.gameCenterId;
			if (gameCenterIdTO != null)
			{
				var gameCenterIdLen = gameCenterIdTO.Length;
				this.gameCenterId = new EnvironmentString[gameCenterIdLen];
				for (int gameCenterIdIdx = 0; gameCenterIdIdx < gameCenterIdLen; gameCenterIdIdx++)
				{
					gameCenterId[gameCenterIdIdx] = EnvironmentString.CreateAndPopulate(root, gameCenterIdTO[gameCenterIdIdx]);
				}
			}
		}
	}
}
