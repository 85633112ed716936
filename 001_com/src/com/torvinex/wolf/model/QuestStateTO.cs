/*
 * Holds one quest's id with its initalStats list under keys 1 and 2. id is written
 * unconditionally, even when empty, while the list is skipped only when null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class QuestStateTO : ProtoItem
	{
		public string id = string.Empty;
		public StatTO[] initalStats = new StatTO[0];
		public QuestStateTO() {}
		
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				id = _input.ReadString ();
				break;
			case 2:
				initalStats = (StatTO[]) _input.ReadObjects (typeof (StatTO));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1u, id);
			if (initalStats != null) {
				_output.Write (2u, initalStats);
			}
		}
	}
}
