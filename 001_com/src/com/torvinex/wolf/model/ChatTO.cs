/*
 * Represents one chat message under keys 1 to 11: its scope, sender, optional target, contest ids,
 * timestamp, flag and attached actions. Message, scope, sender id and sender name are written
 * every time. The other fields are written only when they are non-empty, non-zero or non-null, so
 * when absent they read back as their initial values.
 */
using System.ComponentModel;
using raksha;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	public class ChatTO : ProtoItem
	{
		public ChatTO.Scope scope;
		[DefaultValue(0L)]
		public long timestamp;
		[DefaultValue(null)]
		public PersonalFlag flag;
		public string message = string.Empty;
		public string senderClide = string.Empty;
		public string senderName = string.Empty;
		[DefaultValue("")]
		public string contestTemplateId = string.Empty;
		[DefaultValue("")]
		public string contestId = string.Empty;
		[DefaultValue("")]
		public string targetClide = string.Empty;
		[DefaultValue("")]
		public string targetName = string.Empty;
		public BaseAction[] actions = new BaseAction[0];

		public ChatTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				message = _input.ReadString ();
				break;
			case 2:
				// The unsigned wire value is cast directly to Scope, so 8, which has no named
				// member, is kept as an unnamed Scope value.
				scope = (ChatTO.Scope)_input.ReadUint ();
				break;
			case 3:
				senderClide = _input.ReadString ();
				break;
			case 4:
				senderName = _input.ReadString ();
				break;
			case 5:
				timestamp = _input.ReadLong ();
				break;
			case 6:
				contestTemplateId = _input.ReadString ();
				break;
			case 7:
				contestId = _input.ReadString ();
				break;
			case 8:
				targetClide = _input.ReadString ();
				break;
			case 9:
				targetName = _input.ReadString ();
				break;
			case 10:
				flag = (PersonalFlag)_input.ReadObject (typeof(PersonalFlag));
				break;
			case 11:
				// Passes BaseAction.ReadAndCreate as a Func, so each element is created through
				// that factory and not from the element type alone.
				actions = (BaseAction[])_input.ReadObjects (typeof(BaseAction), new System.Func<ProtoInput, object> (BaseAction.ReadAndCreate));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, message);
			// Scope is written even when it is Unknown, cast to uint to match the ReadUint on the
			// read side.
			_output.Write (2, (uint)scope);
			_output.Write (3, senderClide);
			_output.Write (4, senderName);
			if (timestamp != 0L) {
				_output.Write (5, timestamp);
			}

			if (!string.IsNullOrEmpty (contestTemplateId)) {
				_output.Write (6, contestTemplateId);
			}

			if (!string.IsNullOrEmpty (contestId)) {
				_output.Write (7, contestId);
			}

			if (!string.IsNullOrEmpty (targetClide)) {
				_output.Write (8, targetClide);
			}

			if (!string.IsNullOrEmpty (targetName)) {
				_output.Write (9, targetName);
			}

			if (flag != null) {
				_output.Write (10, flag);
			}

			if (actions != null) {
				_output.Write (11, actions);
			}
		}

		/// <summary>
		/// Unknown through KingdomLeague take the values 0 to 7. RelicLeague is set to 9 and
		/// RelicWar follows as 10, so 8 has no name.
		/// </summary>
		public enum Scope
		{
			Unknown,
			Global,
			Alliance,
			KingdomRaid,
			PersonalTournament,
			Whisper,
			Lords,
			KingdomLeague,
			RelicLeague = 9,
			RelicWar
		}
	}
}
