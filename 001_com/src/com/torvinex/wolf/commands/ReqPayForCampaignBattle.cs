/*
 * Request that pays for a campaign battle with Resource and BaseReward arrays, an optional stone
 * harvest time and optional campaign battle info.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;
using raksha;
using com.torvinex.wolf.model;

namespace com.torvinex.wolf.commands
{
public class ReqPayForCampaignBattle : raksha.ProtoItem
{
	public Resource[] spendResource = (new Resource[0]);
	[DefaultValueAttribute(0L)]
	public long stoneHarvestTime;
	[DefaultValueAttribute(null)]
	public CampaignBattleInfoTO campaignBattleInfo = null;
	public BaseReward[] spendReward = (new BaseReward[0]);
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.spendResource = (Resource[])_input.ReadObjects(typeof(Resource));
				break;
			case 2:
				this.stoneHarvestTime = _input.ReadLong();
				break;
			case 3:
				this.campaignBattleInfo = (CampaignBattleInfoTO)_input.ReadObject(typeof(CampaignBattleInfoTO));
				break;
			case 4:
				// Unlike the Resource array, BaseReward elements are read with
				// BaseReward.ReadAndCreate passed to ReadObjects alongside the type.
				this.spendReward = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		if (this.spendResource != null) {
			_output.Write(1, this.spendResource);
		}
		// Here a zero stone harvest time is left out, which matches the 0L default attribute. A
		// reader that sees no key 2 keeps 0.
		if (this.stoneHarvestTime != 0L) {
			_output.Write(2, this.stoneHarvestTime);
		}
		if (this.campaignBattleInfo != null) {
			_output.Write(3, this.campaignBattleInfo);
		}
		if (this.spendReward != null) {
			_output.Write(4, this.spendReward);
		}
	}
}
}
