/*
 * Stores five chat privacy and display switches, all of which start as true. Write emits a switch
 * only when it is false, so a fresh object writes nothing, and ReadKey changes a switch only when
 * its key arrives.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class ChatSettingsTO : ProtoItem
	{
		[DefaultValue(true)]
		public bool whispersFromAlliance = true;
		[DefaultValue(true)]
		public bool whispersFromAnyone = true;
		[DefaultValue(true)]
		public bool showChatBubble = true;
		[DefaultValue(true)]
		public bool showRooster = true;
		[DefaultValue(true)]
		public bool allowRecruitment = true;

		public ChatSettingsTO ()
		{
		}

		/// <summary>
		/// Keys run 1, 2 and then 10 to 12, so keys 3 to 9 match no case and go to Skip.
		/// </summary>
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				whispersFromAlliance = _input.ReadBool ();
				break;
			case 2:
				whispersFromAnyone = _input.ReadBool ();
				break;
			case 10:
				showChatBubble = _input.ReadBool ();
				break;
			case 11:
				showRooster = _input.ReadBool ();
				break;
			case 12:
				allowRecruitment = _input.ReadBool ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// Example: if only whispersFromAnyone is false, Write emits key 2 alone, and reading
			// that back leaves the other four switches at true.
			if (!whispersFromAlliance) {
				_output.Write (1, whispersFromAlliance);
			}

			if (!whispersFromAnyone) {
				_output.Write (2, whispersFromAnyone);
			}

			if (!showChatBubble) {
				_output.Write (10, showChatBubble);
			}

			if (!showRooster) {
				_output.Write (11, showRooster);
			}

			if (!allowRecruitment) {
				_output.Write (12, allowRecruitment);
			}
		}
	}
}
