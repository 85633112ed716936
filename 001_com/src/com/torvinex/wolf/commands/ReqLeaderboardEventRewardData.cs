/*
 * Request with two optional ids: a leaderboard event id under key 1 and a points event id under
 * key 2.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqLeaderboardEventRewardData : raksha.ProtoItem
{
	[DefaultValueAttribute("")]
	public string leaderboardEventId = string.Empty;
	[DefaultValueAttribute("")]
	public string pointsEventId = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.leaderboardEventId = _input.ReadString();
				break;
			case 2:
				this.pointsEventId = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// Each id is written only when non-empty. A request with both ids empty encodes to nothing
		// and decodes back to two empty strings.
		if (!string.IsNullOrEmpty(this.leaderboardEventId)) {
			_output.Write(1, this.leaderboardEventId);
		}
		if (!string.IsNullOrEmpty(this.pointsEventId)) {
			_output.Write(2, this.pointsEventId);
		}
	}
}
}
