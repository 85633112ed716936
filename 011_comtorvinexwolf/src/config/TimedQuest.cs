/*
 * Quest template whose timed part comes from QuestTemplateTO.TimedQuest. The overriding Populate
 * fills the base quest first and then stores that sub-message, which every property here reads
 * from. If the sub-message is absent, timedQuestTO is left unchanged.
 */
namespace com.torvinex.wolf.config
{
	public class TimedQuest : QuestTemplate
	{
		public TimedQuestTO timedQuestTO;

		protected TimedQuest(GameConfig root, QuestTemplateTO _base)
			: base(root, _base)
		{
		}

		public ulong startTime
		{ get { return timedQuestTO.startTime; }	}

		public ulong endTime
		{ get { return timedQuestTO.endTime; }	}

		public string statId
		{ get { return timedQuestTO.statId; }	}

		public uint statValue
		{ get { return timedQuestTO.statValue; }	}

		public uint difficulty
		{ get { return timedQuestTO.difficulty; }	}

		public static TimedQuest CreateStub(GameConfig root, QuestTemplateTO _base)
		{ return new TimedQuest(root, _base); }

		public override void Populate(QuestTemplateTO _base)
		{
			base.Populate(_base);

			if (_base != null && _base.TimedQuest != null) Populate(_base.TimedQuest);
		}

		public void Populate(TimedQuestTO timedQuestTO)
		{
			this.timedQuestTO = timedQuestTO;
		}
	}
}
