/*
 * Wraps one WarPlayerProgressTO together with a points total, a participant id and a contest id.
 * ReadKey and Write use keys 1, 3, 4 and 5. Each field is written only when it is non-null,
 * non-zero or non-empty, so a default-valued field adds nothing to the output.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Data object for processing information about war progress for a specific player. 
	/// </summary>
	public class WarPlayerProgressUpdateTO : ProtoItem
	{
		[DefaultValue(null)]
		public WarPlayerProgressTO playerProgress;

		[DefaultValue(0)]
		public int pointsTotal;

		[DefaultValue("")]
		public string participantId = string.Empty;

		/// <summary>
		/// The contest ID that the progress is associated with
		/// </summary>
		[DefaultValue("")]
		public string contestId = string.Empty;

		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// The nested object comes from ReadObject and is cast; if ReadObject returned
					// a different type, the cast would throw InvalidCastException.
					playerProgress = (WarPlayerProgressTO)_input.ReadObject(typeof(WarPlayerProgressTO));
					break;
				case 3:
					pointsTotal = _input.ReadInt();
					break;
				case 4:
					participantId = _input.ReadString();
					break;
				case 5:
					contestId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (playerProgress != null) _output.Write(1, playerProgress);
			if (pointsTotal != 0) _output.Write(3, pointsTotal);
			if(string.IsNullOrEmpty(participantId) == false) _output.Write(4, participantId);
			if (string.IsNullOrEmpty(contestId) == false) _output.Write(5, contestId);
		}
		#endregion
	}
}
