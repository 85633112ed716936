#if !SERVER
using com.torvinex.wolf.config;
using UnityEngine;
using com.torvinex.wolf.model;
using System.Collections.Generic;
#endif

public class CanvasSquadYard : EntityComponent
{
#if !SERVER

	public TroopTemplate troop;
	private readonly List<CanvasTroopNav> troops = new List<CanvasTroopNav>();
	private BannerTemplate banner;

	public void SetSquad(BattleBannerSetupTO[] squads, int squadIndex)
	{
		if (squadIndex < squads.Length)
		{
			var squad = squads[squadIndex];
			var newTroop = Config.Shared.GetTroopById(squad.troopId);
			var newBanner = Config.Shared.GetBannerById(squad.bannerId);

			if (newTroop != troop || newBanner != banner)
			{
				this.troop = newTroop;
				this.banner = newBanner;
				Despawn();
				SpawnTroops();
			}
		}
		else
		{
			this.troop = null;
			this.banner = null;
			Despawn();
		}
	}

	private void Despawn()
	{
		foreach (var troop in troops)
		{
			troop.Entity.Remove();
		}
		troops.Clear();
	}

	void SpawnTroops()
	{
		if(troop == null || banner == null)
		{
			return;
		}

		// For idle troops, just spawn half amount (max 3) with their banner
		float troopCount = BannerUtils.GetTroopCountForBanner(banner, troop) * 0.5f;
		troopCount = Mathf.Min(3, troopCount);
		
		if(troop.view != null && troop.view.maxPerSquadYard.Length > 0)
		{
			troopCount = Mathf.Min(troop.view.maxPerSquadYard.ElementAtClamped(WolfDevice.IsLowPerformance ? 1 : 0), troopCount);
		}
		
		for (int i = 0; i < troopCount; i++)
		{
			SpawnTroop(troop);
		}
	}

	void SpawnTroop(TroopTemplate troop)
	{
		TileRandom rnd = World.UnSyncedRandom;
		TileEntity villager = World.Factory.Add(troop, World.DefensiveOwner, 0, Position.Center.x+rnd.Range(0.8f, 1.5f), Position.Center.y+rnd.Range(-0.5f, 0.2f), 0, null, null);
		villager.Position.ReleaseCollider(); // we don't want them on the NavGrid
		var nav = new CanvasTroopNav(this);
		villager.AddComponent(nav);
		troops.Add(nav);
	}
#endif
}
