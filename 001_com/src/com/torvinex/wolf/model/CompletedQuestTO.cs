/*
 * Records a completed quest as an id under key 1, which is always written, and a completion time
 * under key 2, which is written only when non-zero, so a zero time reads back as 0.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class CompletedQuestTO : ProtoItem
	{
		[DefaultValue(0L)]
		public long completedTime;
		public string id = string.Empty;

		public CompletedQuestTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				id = _input.ReadString ();
				break;
			case 2:
				completedTime = _input.ReadLong ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, id);
			if (completedTime != 0L) {
				_output.Write (2, completedTime);
			}
		}
	}
}
