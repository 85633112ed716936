/*
 * Request that pairs an alliance id with a leaderboard event id, under keys 1 and 2.
 */
namespace com.torvinex.wolf.commands
{
public class ReqLeaderboardItemDetail : raksha.ProtoItem
{
	public string allianceId = string.Empty;
	public string leaderboardEventId = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.allianceId = _input.ReadString();
				break;
			case 2:
				this.leaderboardEventId = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// Both ids are written every time, including when they are string.Empty.
		_output.Write(1, this.allianceId);
		_output.Write(2, this.leaderboardEventId);
	}
}
}
