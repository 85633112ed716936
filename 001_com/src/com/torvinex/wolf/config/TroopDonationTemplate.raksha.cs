/*
 * Config record that pairs a resource cost list and a reward list with a troop id, serialized by
 * numeric key through ReadKey and Write. The troop property resolves troop_id to a TroopTemplate
 * through GetDb<GameConfig>().GetTroopById and caches it.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
	public class TroopDonationTemplate : RakshaItem
	{
		public TroopDonationTemplate()
		{
		}
		public TroopDonationTemplate(RakshaRoot root) : base(root)
		{
		}
		private TroopTemplate _troop;
		[JsonIgnore]
		public TroopTemplate troop {
			get {
				// The lookup runs only when _IsPropertyDirty flags the cached troop against
				// troop_id, and otherwise the cached one is returned.
				if (_IsPropertyDirty(_troop, this.troop_id)) {
					_troop = GetDb<GameConfig>().GetTroopById(this.troop_id);
				}
				return _troop;
			}
		}
		public Resource[] costs = new Resource[0];
		[DefaultValue("")]
		public string troop_id = string.Empty;
		public BaseReward[] donationRewards = new BaseReward[0];
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Only keys 1, 3 and 4 are read, and any other key, 2 included, is skipped. Write has
			// to keep using these numbers.
			switch (_key) {
			case 1 :
				costs = (Resource[]) _input.ReadObjects(typeof(Resource));
			    break;
            case 3 :
                troop_id = _input.ReadString();
                break;
			case 4 :
				// Rewards use BaseReward.ReadAndCreate as the element reader, while costs are read
				// as plain Resource objects.
				donationRewards = (BaseReward[]) _input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
			    break;
			default :
				_input.Skip();
				break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (costs != null) {
                _output.Write(1, costs);
            }
			if (!string.IsNullOrEmpty(troop_id)) {
                _output.Write(3, troop_id);
            }
			if (donationRewards != null) {
                _output.Write(4, donationRewards);
            }
		}
	}
}
