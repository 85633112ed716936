/*
 * Wraps an array of completed quest records under key 1. ReadKey reads the array as
 * CompletedQuestTO elements, and Write emits it whenever it is not null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class CompletedQuestCollectionTO : ProtoItem
	{
		public CompletedQuestTO[] quests = new CompletedQuestTO[0];

		public CompletedQuestCollectionTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			if (_key != 1) {
				_input.Skip ();
			} else {
				quests = (CompletedQuestTO[])_input.ReadObjects (typeof(CompletedQuestTO));
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (quests != null) {
				_output.Write (1, quests);
			}
		}
	}
}
