/*
 * Moves a navigator so it idles around a squad yard, in an endless loop: wait 3 to 8 seconds,
 * travel to a random spot near the yard, then wait again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CanvasTroopNav : VillagerNav
{
	CanvasSquadYard squadYard;

	public CanvasTroopNav (CanvasSquadYard squadYard)
	{
		this.squadYard = squadYard;
	}

	public override void SetParent (TileEntity parent)
	{
		base.SetParent (parent);
	}

	override protected System.Collections.IEnumerator MainTaskLoop()
	{
		EntityPosition squadP = squadYard.Position;
		TileRandom rand = World.UnSyncedRandom;
		float z = CenterPosition.z;
		float deltaTime = World.TickDeltaTime;

		// wait for delay then reset pos
		while (true)
		{
			yield return rand.Range (3.0f, 8.0f);
	
			// The target is offset 0.8 to 2.25 in x and -1.2 to 0.5 in y from the yard center, and
			// keeps the starting z.
			SetTravelTarget (new Vector3 (squadP.Center.x + rand.Range (0.8f, 2.25f), squadP.Center.y + rand.Range (-1.2f, 0.5f), z));

			while (Travelling) 
			{
				ApplyNavigation(deltaTime);
				yield return null;
			}	
		}
	}

}
