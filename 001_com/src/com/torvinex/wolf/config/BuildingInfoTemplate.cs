using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
/// <summary>
/// This template links a building type to its info and upgraded prefabs. An empty id or an
/// UndefinedBuildingType value is left out when writing.
/// </summary>
public class BuildingInfoTemplate :	RakshaItem
{
	[DefaultValue("")]
	public string id = string.Empty;
	/// <summary>
	/// UndefinedBuildingType is the default and is never written. A reader that sees no key 2
	/// restores it from the default.
	/// </summary>
	[DefaultValue(BuildingType.UndefinedBuildingType)]
	public BuildingType type = BuildingType.UndefinedBuildingType;
	[DefaultValue("")]
	public string infoPrefab_id=string.Empty;
	private UnityAsset _infoPrefab = null;
	[DefaultValue("")]
	public string upgradedPrefab_id=string.Empty;
	private UnityAsset _upgradedPrefab = null;
	
    /** Prefab associated with this building type. */
	[JsonIgnore]
	public UnityAsset infoPrefab
	{
		get
		{
			// The prefab is resolved only when the cache does not match the current id.
			if(_IsPropertyDirty(_infoPrefab, infoPrefab_id))
			{
				_infoPrefab = GetDb<GameConfig>().GetUnityAssetById(infoPrefab_id);
			}
			return _infoPrefab;
		}
	}
	
    /** Prefab associated with the fully upgraded version of this building type. */
	[JsonIgnore]
	public UnityAsset upgradedPrefab
	{
		get
		{
			if(_IsPropertyDirty(_upgradedPrefab, upgradedPrefab_id))
			{
				_upgradedPrefab = GetDb<GameConfig>().GetUnityAssetById(upgradedPrefab_id);
			}
			return _upgradedPrefab;
		}
	}
	
	public BuildingInfoTemplate()
	{
	}
	
	public BuildingInfoTemplate(RakshaRoot root)
		: base(root)
	{
	}

	/// <summary>
	/// The key list documents the enum values. Values can be outside the listed set and are still
	/// kept.
	/// </summary>
	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 id string
2 type BuildingType_uint : 0 = UndefinedBuildingType | 1 = AuricGatherer; 401 | 2 = ZoneDecoration; 301 | 3 = RolePowerPacks; 201 | 4 = WorldDecoration; 302 | 5 = BibitBarrier; 8 | 6 = BobaJedai; 9 | 7 = MithrilMiningCamp; 19 | 8 = MandalorianOrb; 31 | 9 = CommandCenter; 1 | 10 = TitanRoost; 25 | 11 = TurretGroup; 27 | 14 = TurretSlotGroup; 41 | 15 = BossJawa; 32 | 16 = BobasBlazen; 35 | 17 = WarriorTrainingCamp; 26 | 18 = BibitOutpost; 7 | 19 = AdvancedSensorTower; 4 | 20 = SensorTowerTwo; 10 | 21 = SensorTowerThree; 13 | 22 = SensorTowerFour; 20 | 23 = FutureWallSegment; 21 | 24 = ArrowTower; 5 | 25 = SentryPost; 28 | 26 = MandoCausewayHeavy; 36 | 27 = VerticalWallHeavy; 44 | 28 = HorizontalWallHeavy; 45 | 29 = FutureWallSegmentHeavy; 48 | 30 = MortarTower; 22 | 31 = CannonBallTower; 14 | 32 = CanonTower; 23 | 33 = ShockTower; 24 | 34 = PowerChargerBuilding; 49 | 35 = Shrine; 51 | 36 = OutpostCapturePoint; 296 | 37 = WorldEventBuilding; 303 | 38 = EventCommandCenter; 16 | 282 = RobotAssemblyPlant; 501 | 288 = AndroidAssemblyPlant; 502 | 289 = VehicleAssemblyPlant; 503 | 290 = CyborgAssemblyPlant; 504 | 295 = ChampionBossMarker; 356 | 396 = SuperConstruct; 600 | 349 = OutpostRoadTile; 12 | 350 = OutpostRoadIn; 17 | 351 = OutpostRoadOut; 18 | 352 = OutpostRoadInEnd; 310 | 353 = OutpostRoadOutEnd; 311 | 354 = OutpostRoadBorderCorner; 312 | 355 = OutpostRoadCornerDoorInThree; 313 | 356 = OutpostRoadCornerDoorInFour; 314 | 357 = OutpostRoadCornerDoorOutThree; 315 | 358 = OutpostRoadCornerDoorOutFour; 316 | 359 = OutpostRoadKioskFront; 317 | 360 = OutpostRoadKioskBack; 318 | 361 = OutpostRoadKioskSide; 319 | 362 = OutpostRoadFountain; 320 | 363 = OutpostRoadTallFountain; 321 | 364 = OutpostRoadEventDoor; 322 | 365 = OutpostRoadBalloonClearance; 323 | 366 = OutpostRoadShopKioskFront; 326 | 367 = OutpostRoadShopKioskBack; 327 | 368 = OutpostRoadShopKioskSide; 328 | 369 = OutpostRoadLampPost; 330 | 370 = OutpostRoadRipple; 331 | 371 = OutpostRoadCameraFloat; 332 | 372 = OutpostContributionBuilding; 333 | 373 = OutpostRoadWarriorBlazenBox; 337 | 374 = OutpostHeroStatue; 324 | 375 = OutpostRoadWarriorLeader; 338 | 376 = OutpostArmoryBuilding; 344 | 377 = OutpostRoadBuffer2x2; 340 | 378 = OutpostRoadBuffer2x3; 341 | 379 = OutpostRoadBuffer3x3; 342 | 380 = VerticalWall; 50 | 381 = OutpostRoadCornerDoorInFive; 430 | 382 = OutpostRoadCornerDoorOutFive; 431 | 383 = OutpostRoadShrine; 432 | 384 = OutpostRoadShrine5; 433 | 385 = OutpostRoadShrine6; 434 | 386 = OutpostRoadParkBench; 435 | 387 = OutpostRoadParkTree; 436 | 388 = DestroyedRebelBase; 446 | 389 = MithrilExplosion; 448 | 390 = OutpostRoadWeaponsCache; 450 | 391 = OutpostHeroTurret; 451 | 392 = OutpostDefenseDeathStar; 452 | 393 = OutpostRoadCache; 453 | 394 = OutpostRoadWorldNotification; 462 | 395 = OutpostRoadMiningCamp; 464 | 397 = RousingRallyTotem; 602 | 398 = RallyTotemBooster; 603 | 399 = PvpPartyTable; 606 | 400 = OutpostRoadXp; 608 | 401 = XpAdjacency; 611 | 402 = AmmoAdjacency; 612 | 403 = WeaponDamageAdjacency; 614 | 404 = RepairAdjacency; 615 | 405 = ResourceAdjacency; 616 | 406 = MithrilAdjacency; 618 | 407 = DecorativeProp; 619 | 408 = NonLethalOuterWall; 620 | 409 = RebelOutpostMapTile; 626 | 410 = OutpostSearchLight; 628 | 411 = OutpostInvisSearchLight; 630 | 412 = FistOfFury; 615 | 413 = OutpostRoadDailyRebelObjective; 41 | 414 = OutpostMapBuilding; 26 | 415 = OutpostGunDeployTable; 38 | 416 = OutpostCageBar; 41 | 417 = DecorativePropVisible; 619 | 418 = OutpostRoadVisibleFlightPath; 56 | 419 = OutpostRoadVerticalConveyorBelt; 58 | 420 = OutpostRoadFlightPath; 53 | 421 = OutpostRoadTempleGuardian; 60 | 422 = OutpostRoadBonusSpawner; 61 | 423 = OutpostRoadBonusTempleGuardian; 62
3 infoPrefab Wolf.UnityAsset.string
4 upgradedPrefab Wolf.UnityAsset.string : select 1 sprite_config_id, id from app_res_sprite_config union select 2 sprite_config_id, id from app_res_socialoffer union select 3 sprite_config_id, id from app_res_avatar union select 4 sprite_config_id, id from app_res_npc_base;
		 */
		switch(_key)
		{
		/*string*/ case 1: //id
			id = _input.ReadString();
			break;
		/*BuildingType_uint*/ case 2: //type
			// The stored number goes straight into BuildingType with no range check. An unknown
			// value survives reading and writing unchanged.
			type = (BuildingType)_input.ReadUint();
			break;
		/*string*/ case 3: //infoPrefab
			infoPrefab_id = _input.ReadString();
			break;
		/*string*/ case 4: //upgradedPrefab
			upgradedPrefab_id = _input.ReadString();
			break;
		default:
			_input.Skip();
			break;
		}
	}

	public override void Write(ProtoOutput _output)
	{
    /*
1 id string
2 type BuildingType_uint : 0 = UndefinedBuildingType | 1 = AuricGatherer; 401 | 2 = ZoneDecoration; 301 | 3 = RolePowerPacks; 201 | 4 = WorldDecoration; 302 | 5 = BibitBarrier; 8 | 6 = BobaJedai; 9 | 7 = MithrilMiningCamp; 19 | 8 = MandalorianOrb; 31 | 9 = CommandCenter; 1 | 10 = TitanRoost; 25 | 11 = TurretGroup; 27 | 14 = TurretSlotGroup; 41 | 15 = BossJawa; 32 | 16 = BobasBlazen; 35 | 17 = WarriorTrainingCamp; 26 | 18 = BibitOutpost; 7 | 19 = AdvancedSensorTower; 4 | 20 = SensorTowerTwo; 10 | 21 = SensorTowerThree; 13 | 22 = SensorTowerFour; 20 | 23 = FutureWallSegment; 21 | 24 = ArrowTower; 5 | 25 = SentryPost; 28 | 26 = MandoCausewayHeavy; 36 | 27 = VerticalWallHeavy; 44 | 28 = HorizontalWallHeavy; 45 | 29 = FutureWallSegmentHeavy; 48 | 30 = MortarTower; 22 | 31 = CannonBallTower; 14 | 32 = CanonTower; 23 | 33 = ShockTower; 24 | 34 = PowerChargerBuilding; 49 | 35 = Shrine; 51 | 36 = OutpostCapturePoint; 296 | 37 = WorldEventBuilding; 303 | 38 = EventCommandCenter; 16 | 282 = RobotAssemblyPlant; 501 | 288 = AndroidAssemblyPlant; 502 | 289 = VehicleAssemblyPlant; 503 | 290 = CyborgAssemblyPlant; 504 | 295 = ChampionBossMarker; 356 | 396 = SuperConstruct; 600 | 349 = OutpostRoadTile; 12 | 350 = OutpostRoadIn; 17 | 351 = OutpostRoadOut; 18 | 352 = OutpostRoadInEnd; 310 | 353 = OutpostRoadOutEnd; 311 | 354 = OutpostRoadBorderCorner; 312 | 355 = OutpostRoadCornerDoorInThree; 313 | 356 = OutpostRoadCornerDoorInFour; 314 | 357 = OutpostRoadCornerDoorOutThree; 315 | 358 = OutpostRoadCornerDoorOutFour; 316 | 359 = OutpostRoadKioskFront; 317 | 360 = OutpostRoadKioskBack; 318 | 361 = OutpostRoadKioskSide; 319 | 362 = OutpostRoadFountain; 320 | 363 = OutpostRoadTallFountain; 321 | 364 = OutpostRoadEventDoor; 322 | 365 = OutpostRoadBalloonClearance; 323 | 366 = OutpostRoadShopKioskFront; 326 | 367 = OutpostRoadShopKioskBack; 327 | 368 = OutpostRoadShopKioskSide; 328 | 369 = OutpostRoadLampPost; 330 | 370 = OutpostRoadRipple; 331 | 371 = OutpostRoadCameraFloat; 332 | 372 = OutpostContributionBuilding; 333 | 373 = OutpostRoadWarriorBlazenBox; 337 | 374 = OutpostHeroStatue; 324 | 375 = OutpostRoadWarriorLeader; 338 | 376 = OutpostArmoryBuilding; 344 | 377 = OutpostRoadBuffer2x2; 340 | 378 = OutpostRoadBuffer2x3; 341 | 379 = OutpostRoadBuffer3x3; 342 | 380 = VerticalWall; 50 | 381 = OutpostRoadCornerDoorInFive; 430 | 382 = OutpostRoadCornerDoorOutFive; 431 | 383 = OutpostRoadShrine; 432 | 384 = OutpostRoadShrine5; 433 | 385 = OutpostRoadShrine6; 434 | 386 = OutpostRoadParkBench; 435 | 387 = OutpostRoadParkTree; 436 | 388 = DestroyedRebelBase; 446 | 389 = MithrilExplosion; 448 | 390 = OutpostRoadWeaponsCache; 450 | 391 = OutpostHeroTurret; 451 | 392 = OutpostDefenseDeathStar; 452 | 393 = OutpostRoadCache; 453 | 394 = OutpostRoadWorldNotification; 462 | 395 = OutpostRoadMiningCamp; 464 | 397 = RousingRallyTotem; 602 | 398 = RallyTotemBooster; 603 | 399 = PvpPartyTable; 606 | 400 = OutpostRoadXp; 608 | 401 = XpAdjacency; 611 | 402 = AmmoAdjacency; 612 | 403 = WeaponDamageAdjacency; 614 | 404 = RepairAdjacency; 615 | 405 = ResourceAdjacency; 616 | 406 = MithrilAdjacency; 618 | 407 = DecorativeProp; 619 | 408 = NonLethalOuterWall; 620 | 409 = RebelOutpostMapTile; 626 | 410 = OutpostSearchLight; 628 | 411 = OutpostInvisSearchLight; 630 | 412 = FistOfFury; 615 | 413 = OutpostRoadDailyRebelObjective; 41 | 414 = OutpostMapBuilding; 26 | 415 = OutpostGunDeployTable; 38 | 416 = OutpostCageBar; 41 | 417 = DecorativePropVisible; 619 | 418 = OutpostRoadVisibleFlightPath; 56 | 419 = OutpostRoadVerticalConveyorBelt; 58 | 420 = OutpostRoadFlightPath; 53 | 421 = OutpostRoadTempleGuardian; 60 | 422 = OutpostRoadBonusSpawner; 61 | 423 = OutpostRoadBonusTempleGuardian; 62
3 infoPrefab Wolf.UnityAsset.string
4 upgradedPrefab Wolf.UnityAsset.string : select 1 sprite_config_id, id from app_res_sprite_config union select 2 sprite_config_id, id from app_res_socialoffer union select 3 sprite_config_id, id from app_res_avatar union select 4 sprite_config_id, id from app_res_npc_base;
		*/
		if(!string.IsNullOrEmpty(id))
		{
			_output.Write(1, id);
		}
		// Any type other than UndefinedBuildingType is written as its raw uint. This mirrors the
		// unchecked cast on reading.
		if(type != BuildingType.UndefinedBuildingType)
		{
			_output.Write(2, (uint)type);
		}
		if(!string.IsNullOrEmpty(infoPrefab_id))
		{
			_output.Write(3, infoPrefab_id);
		}
		if(!string.IsNullOrEmpty(upgradedPrefab_id))
		{
			_output.Write(4, upgradedPrefab_id);
		}
    }
}
}
