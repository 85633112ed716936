/*
 * Groups a player's quest data into three arrays, for completed quests, per-quest states and titan
 * trials, under keys 1, 2 and 3. Each array starts empty, is replaced wholesale by ReadObjects
 * when its key is read, and is written whenever it isn't null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class QuestsTO : ProtoItem
	{
		public CompletedQuestTO[] completed = new CompletedQuestTO[0];
		public QuestStateTO[] states = new QuestStateTO[0];
		public TitanTrialTO[] titanTrials = new TitanTrialTO[0];
		public QuestsTO() {}
		
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				completed = (CompletedQuestTO[]) _input.ReadObjects (typeof (CompletedQuestTO));
				break;
			case 2:
				states = (QuestStateTO[]) _input.ReadObjects (typeof (QuestStateTO));
				break;
			case 3:
				titanTrials = (TitanTrialTO[]) _input.ReadObjects (typeof (TitanTrialTO));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (completed != null) {
				_output.Write (1u, completed);
			}
			if (states != null) {
				_output.Write (2u, states);
			}
			if (titanTrials != null) {
				_output.Write (3u, titanTrials);
			}
		}
	}
}
