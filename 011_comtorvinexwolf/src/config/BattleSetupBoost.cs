/*
 * Boost variant whose settings come from a BattleSetupBoostTO: extra mana, a squad size boost, an
 * optional extra squad and banner, and a list of troop effects. It is created as a stub; Populate
 * then runs the base population and, if the base data holds a BattleSetupBoostTO, stores it and
 * resolves the effect ids through the shared GameConfig.
 */
namespace com.torvinex.wolf.config
{
	public class BattleSetupBoost : BaseBoost
	{
		public BattleSetupBoostTO battleSetupBoostTO;

		public EffectTemplate[] globalTroopEffects;
		public int extraMana
		{
			get { return this.battleSetupBoostTO.extraMana; }
		}

		public int allSquadsSizeBoost
		{
			get { return this.battleSetupBoostTO.allSquadsSizeBoost; }
		}

		public TroopTemplate extraSquad
		{
			// The lookup runs on every read rather than being cached; a null id gives null without
			// a lookup.
			get { return this.battleSetupBoostTO.extraSquad == null ? null : this.root.GetTroopById(this.battleSetupBoostTO.extraSquad); }
		}

		public BannerTemplate extraSquadBanner
		{
			get { return this.battleSetupBoostTO.extraSquadBanner == null ? null : this.root.GetBannerById(this.battleSetupBoostTO.extraSquadBanner); }
		}


		protected BattleSetupBoost(GameConfig root, BaseBoostTO _base) : base(root, _base)
		{
		}

		public static BattleSetupBoost CreateStub(GameConfig root, BaseBoostTO _base)
		{
			return new BattleSetupBoost(root, _base);
		}

		public override void Populate(BaseBoostTO _base)
		{
			base.Populate(_base);
			if(_base != null && _base.BattleSetupBoost != null) Populate(_base.BattleSetupBoost);
		}
		public void Populate(BattleSetupBoostTO battleSetupBoostTO)
		{
			this.battleSetupBoostTO = battleSetupBoostTO;
			string[] globalTroopEffects_array = battleSetupBoostTO.globalTroopEffects;
			if(globalTroopEffects_array != null)
			{
				int globalTroopEffects_count = globalTroopEffects_array.Length;
				// The resolved array has the same length and order as the id array; a null id
				// array leaves globalTroopEffects as it was.
				this.globalTroopEffects = new EffectTemplate[globalTroopEffects_count];
				for(int globalTroopEffects_index = 0; globalTroopEffects_index < globalTroopEffects_count; globalTroopEffects_index++)
				{
					this.globalTroopEffects[globalTroopEffects_index] = this.root.GetEffectById(globalTroopEffects_array[globalTroopEffects_index]);
				}
			}
		}

	}
}
