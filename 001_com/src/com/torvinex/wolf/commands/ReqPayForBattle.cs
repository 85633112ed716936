/*
 * Request that pays for a battle with an array of Resource. It also carries a battle id, a stone
 * harvest time, a battle type and optional campaign battle info, under keys 1 to 5.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;
using com.torvinex.wolf.model;

namespace com.torvinex.wolf.commands
{
public class ReqPayForBattle : raksha.ProtoItem
{
	public Resource[] spendResource = (new Resource[0]);
	[DefaultValueAttribute("")]
	public string battleId = string.Empty;
	public long stoneHarvestTime;
	/// <summary>
	/// Write leaves out key 4 when battleType equals BTUnknown, which matches this attribute.
	/// </summary>
	[DefaultValueAttribute(BattleType.BTUnknown)]
	public BattleType battleType;
	[DefaultValueAttribute(null)]
	public CampaignBattleInfoTO campaignBattleInfo = null;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.spendResource = (Resource[])_input.ReadObjects(typeof(Resource));
				break;
			case 2:
				this.battleId = _input.ReadString();
				break;
			case 3:
				this.stoneHarvestTime = _input.ReadLong();
				break;
			case 4:
				this.battleType = (BattleType)_input.ReadUint();
				break;
			case 5:
				this.campaignBattleInfo = (CampaignBattleInfoTO)_input.ReadObject(typeof(CampaignBattleInfoTO));
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// spendResource is skipped only when null, so the initial empty array is still written.
		if (this.spendResource != null) {
			_output.Write(1, this.spendResource);
		}
		if (!string.IsNullOrEmpty(this.battleId)) {
			_output.Write(2, this.battleId);
		}
		// stoneHarvestTime is written every time, even at zero, unlike the optional fields around
		// it.
		_output.Write(3, this.stoneHarvestTime);
		if (this.battleType != BattleType.BTUnknown) {
			_output.Write(4, (uint)this.battleType);
		}
		if (this.campaignBattleInfo != null) {
			_output.Write(5, this.campaignBattleInfo);
		}
	}
}
}
