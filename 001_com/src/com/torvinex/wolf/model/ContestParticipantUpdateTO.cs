/*
 * Carries a progress update for one participant in one contest, identified by template, contest
 * and participant ids, which Write always emits under keys 1 to 3. Two optional progress objects
 * use keys 8 and 9 and are written only when non-null. Keys 4 to 7 match no case and go to Skip.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class ContestParticipantUpdateTO : ProtoItem
	{
		[DefaultValue(null)]
		public PTProgressItemTO ptProgress;
		[DefaultValue(null)]
		public KLProgressItemTO klProgress;
		public string contestTemplateId = string.Empty;
		public string contestId = string.Empty;
		public string participantId = string.Empty;

		public ContestParticipantUpdateTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				contestTemplateId = _input.ReadString ();
				break;
			case 2:
				contestId = _input.ReadString ();
				break;
			case 3:
				participantId = _input.ReadString ();
				break;
			case 8:
				ptProgress = (PTProgressItemTO)_input.ReadObject (typeof(PTProgressItemTO));
				break;
			case 9:
				klProgress = (KLProgressItemTO)_input.ReadObject (typeof(KLProgressItemTO));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, contestTemplateId);
			_output.Write (2, contestId);
			_output.Write (3, participantId);
			if (ptProgress != null) {
				_output.Write (8, ptProgress);
			}

			if (klProgress != null) {
				_output.Write (9, klProgress);
			}
		}
	}
}
