/*
 * Leaderboard query with a type, a paging window made of offset and count, and optional points
 * event and relic ids. ReadKey and Write use the same keys: 1, 2, 3, 5 and 6.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqLeaderboard : raksha.ProtoItem
{
	/// <summary>
	/// Sets count to 20, the same value as the initializer and the value Write leaves out.
	/// </summary>
	public ReqLeaderboard() {
		count = 20;
	}
	
	public com.torvinex.wolf.config.LeaderboardType type;
	[DefaultValueAttribute(0)]
	public int offset;
	[DefaultValueAttribute(20)]
	public int count = 20;
	[DefaultValueAttribute("")]
	public string pointsEventId = string.Empty;
	[DefaultValueAttribute("")]
	public string relicId = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.type = (com.torvinex.wolf.config.LeaderboardType)_input.ReadUint();
				break;
			case 2:
				this.offset = _input.ReadInt();
				break;
			case 3:
				this.count = _input.ReadInt();
				break;
			case 5:
				this.pointsEventId = _input.ReadString();
				break;
			case 6:
				this.relicId = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// type is always written, even at its zero value.
		_output.Write(1, (uint)this.type);
		if (this.offset != 0) {
			_output.Write(2, this.offset);
		}
		// For example, a count of 50 goes out under key 3. A count of 20 writes nothing, and the
		// reader's own 20 stands.
		if (this.count != 20) {
			_output.Write(3, this.count);
		}
		if (!string.IsNullOrEmpty(this.pointsEventId)) {
			_output.Write(5, this.pointsEventId);
		}
		if (!string.IsNullOrEmpty(this.relicId)) {
			_output.Write(6, this.relicId);
		}
	}
}
}
