/*
 * Request that pays for a daily campaign battle. The battle id goes under key 1, a Resource array
 * under key 2 and a stone harvest time under key 3.
 */
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.commands
{
public class ReqPayForDailyCampaignBattle : raksha.ProtoItem
{
	public Resource[] spendResource = (new Resource[0]);
	public string battleId = string.Empty;
	public long stoneHarvestTime;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.battleId = _input.ReadString();
				break;
			case 2:
				this.spendResource = (Resource[])_input.ReadObjects(typeof(Resource));
				break;
			case 3:
				this.stoneHarvestTime = _input.ReadLong();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// battleId and the harvest time are always written. Only a null array is left out.
		_output.Write(1, this.battleId);
		if (this.spendResource != null) {
			_output.Write(2, this.spendResource);
		}
		_output.Write(3, this.stoneHarvestTime);
	}
}
}
