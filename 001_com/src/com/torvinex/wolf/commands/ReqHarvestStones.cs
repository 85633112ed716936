/*
 * Request with a harvested count under key 1 and a harvest time under key 2. Write sends both on
 * every call, even when they are zero.
 */
namespace com.torvinex.wolf.commands
{
public class ReqHarvestStones : raksha.ProtoItem
{
	public int harvested;
	public long harvestTime;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.harvested = _input.ReadInt();
				break;
			case 2:
				this.harvestTime = _input.ReadLong();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		_output.Write(1, this.harvested);
		_output.Write(2, this.harvestTime);
	}
}
}
