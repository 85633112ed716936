/*
 * Unity component that moves the game between the tile world view and the world, alliance, war and
 * campaign maps. Each public GoTo method calls PrepForTravel, which stops every coroutine on this
 * component, sets Travelling, disables touch controls and advances the shared flight plan, and
 * then starts a task coroutine. A task leaves the current view, shows a transition and waits for
 * it to fade in, swaps scenes or objects, releases the transition, runs the new view's
 * OnViewArrival with the flight plan, and calls FinishUpTravel to re-enable touch. Because
 * PrepForTravel stops coroutines, starting a new trip cancels one still in progress.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;

public class SceneTransitions : MonoBehaviour
{
  private SceneFlightPlan flightPlan = new SceneFlightPlan();
  public bool Travelling { get; private set; }
  public bool TravellingOrTransitioning { get { return Travelling || Transition.Transitioning; } }
  


  /// <summary>
  /// A world view that has been hidden because a map is open does not count, since a map must not
  /// be present and the view must be active.
  /// </summary>
  public bool AtHomeLand()
  {
    return WorldView.Current && WorldView.Current.gameObject.activeInHierarchy && WorldView.Current.World == Session.Instance.Profile.World && !HasMap();
  }


  public bool AtBattle()
  {
    return WorldView.Current && WorldView.Current.gameObject.activeInHierarchy && WorldView.Current.World != null && !WorldView.Current.World.Setup.IsPeaceful && !HasMap();
  }


  public bool HasMap()
  {
    return MapView.CurrentMap != null;
  }


  public Coroutine GoToHomeOrLastAttack()
  {
    // A replayable defence takes priority; PlayAttackedReplayIfExists returns null when there is
    // none, and the ?? operator then falls back to the home world.
    return PlayAttackedReplayIfExists() ?? GoToHomeWorld();
  }
  


  Coroutine PlayAttackedReplayIfExists()
  {
    if( Session.HasProfile )
    {
      BattleResultTO battle = UserProfile.Current.Records.TryGetAutoReplayableDefence();
      if (battle != null)
      {
        return ReplayAttackCommand.StartUserBeingAttacked(battle);
      }
    }
    return null;
  }
  


  public Coroutine GoToHomeWorld( System.Action onFinished = null )
  {
    UserProfile profile = Session.Instance.InitUserProfile();
    // When the home world view is still alive under an open map, it is reactivated instead of
    // being reloaded; otherwise the world is fully loaded.
    if (WorldView.Current && WorldView.Current.World == profile.World && HasMap() ) // It is another way we get from map back to the world, without reloading level
    {
      // The destination's World is set to the existing view's world because no new world is built
      // on this path.
      PrepForTravel(SceneType.TileWorld).World = WorldView.Current.World;
      return StartCoroutine( RestoreWorldFromMapThen( onFinished ) );
    }
    return GoToWorld(profile.World, onFinished);
  }


  private IEnumerator RestoreWorldFromMapThen( System.Action onFinished )
  {
    yield return StartCoroutine( RestoreWorldFromMapTask() );
    if( onFinished != null )
    {
      onFinished();
    }
  }


  public Coroutine GoToWorld(WorldSetup worldSetup)
  {
    TileWorld world = new TileWorld(worldSetup);
    return GoToWorld(world, null);
  }
  


  public Coroutine GoToWorld(TileWorld world, System.Action onFinished = null)
  {
    AppCrashDetection.MarkAppScreen( world.Setup.ToString() );

    // PrepForTravel must run before StartCoroutine, because it stops every coroutine on this
    // component and would cancel the new task.
    PrepForTravel(SceneType.TileWorld).World = world;

    return StartCoroutine( LoadWorldTask(world, onFinished) );
  }
  


  public Coroutine GoToWorldMap(BattleType focusBattleType = BattleType.BTUnknown)
  {
    Logger.InfoCh( "UI", "SceneTransition.GoToWorldMap" );
    PrepForTravel(SceneType.WorldMap);
    flightPlan.To.FocusBattleType = focusBattleType;
    Analytics.TrackEvent("app.view", "app_funnel_page", "world_map_loading");
    // The world map asset is held in the pool under "cache_worldmap" while the map is loaded by
    // id.
    ResourceLoader.Instance.Pool.Retain("cache_worldmap", ResourceLoader.Instance.Load(Config.UIConfig.worldMapPrefab));
    return StartCoroutine( GoToMapTask( Config.UIConfig.worldMapPrefab.id, "world" ) );
  }
  


  public Coroutine GoToAllianceMap()
  {
    Logger.InfoCh( "UI", "SceneTransition.GoToAllianceMap" );
    PrepForTravel(SceneType.AllianceMap);
    return StartCoroutine( GoToMapTask( Config.UIConfig.allianceMapPrefab.id, "alliane" ) );
  }

  public Coroutine GotoAllianceMapAndSelectProjectByUpgradePath(string upgradePathId)
  {
    Logger.InfoCh("UI", "SceneTransition.GotoAllianceMapAndSelectProject " + upgradePathId);
    PrepForTravel(SceneType.AllianceMap).ProjectUpgradePathId = upgradePathId;
    return StartCoroutine(GoToMapTask(Config.UIConfig.allianceMapPrefab.id, "alliane"));
  }



  public Coroutine GoToWarMap( ContestType contestType, int nodeIndex = 0 )
  {
    var contestStage = Session.Instance.Contests.Get(contestType);
    // Only in-progress or post-war stages can be visited; for any other stage nothing changes and
    // null is returned.
    if (contestStage is WarStageInProgress || contestStage is WarStagePost)
    {
      Logger.InfoCh("UI", "SceneTransition.GoToWarMap " + nodeIndex);
      var warStage = (WarContestStage)contestStage;
      // A forfeited war shows a dialog and returns null before PrepForTravel, so the current scene
      // and flight plan stay as they are.
      if (warStage.IsForfeited())
      {
        BasicDialog.DialogData dialogData = new BasicDialog.DialogData("title-headline-2");

        var weWon = warStage.GetWinningAlliance() == UserProfile.Current.Alliance;

        dialogData.Title = Lang.Tran(weWon ? "kingdom-raid-forfeit-win" : "kingdom-raid-forfeit-lost");
        dialogData.Headline = Lang.Tran("kingdom-raid-forfeit-headline");
        dialogData.Body = warStage.GetForfeitedText();

        BasicDialog.Show(dialogData);
        return null;
      }

      PrepForTravel(SceneType.WarMap);
      var warMapPrefab = Config.UIConfig.warMapPrefab ?? Config.SharedBaked.uiConfig.warMapPrefab;
      WarMap.StartingNodeIndex = nodeIndex;
      WarMap.StartingContestType = contestType;
      // canContinue is checked again after the prefab loads, so if the war can no longer be
      // visited the task goes home instead.
      return StartCoroutine(GoToMapTask(warMapPrefab.id, "war", () => warStage.CanGoToWarMap() ));
    }

    Logger.InfoCh("UI", "SceneTransition.GoToWarMap failed as there is no war active.");
    return null;
  }


  public Coroutine GoToCampaignMap(CampaignGroup campaign)
  {
    Logger.InfoCh("UI", "SceneTransition.GoToCampaignMap: " + campaign.id);
    PrepForTravel(SceneType.CampaignMap).Campaign = campaign;

    UnityAsset mapPrefab = null;
    // The campaign's own prefab comes first, then the configured default; if neither exists the
    // player is sent home.
    if( campaign.mapPrefab != null )
    {
      mapPrefab = campaign.mapPrefab;
    }
    else
    {
      mapPrefab = Config.UIConfig.campaignMapPrefab ?? Config.SharedBaked.uiConfig.campaignMapPrefab;
    }

    if( mapPrefab == null )
    {
      return GoToHomeWorld();
    }

    CampaignMap.CampaignToLoad = campaign;
    return StartCoroutine( GoToMapTask( mapPrefab.id, campaign.id ) );
  }
  

  // The general purpose function to create a loading world task, with everything needed to finnish it off.
  private IEnumerator LoadWorldTask(TileWorld world, System.Action onFinished = null)
  {
    // Post-login bundles are loaded before any world state is changed.
    yield return ResourceLoader.Instance.Bundles.LoadRequiredPostLoginBundles();

    var prevWorld = TileWorld.Primary;
    // Primary is set to the new world only for the context evaluation below, and is put back on
    // every path before the scene is torn down.
    TileWorld.Primary = world;

    var context = new PreWorldLoadContext(Config.GameHandle.Root);
    context.worldType = world.Setup.GetWorldType();
    Logger.InfoCh("actions", "Loading world. Pushing context ", context);
    Session.Instance.Context.PushContext(context);

    var flightTo = flightPlan.To;
    // flightTo is captured first so the task can detect whether an action run during evaluation
    // started a different trip, since PrepForTravel replaces To.
    bool actions = Session.Instance.Context.ReevaluateContext();

    // The pre-load context is pushed only for this evaluation and is removed at once.
    Session.Instance.Context.RemoveContext(context);

    // Own flight plan not current? Switched from another scene after we started.
    if (actions)
    {
      if (flightTo != flightPlan.To)
      {
        Logger.InfoCh("actions", "Load world " + world.Setup + " ran action to load " + flightPlan.To.Type + ". Cancelling previous " + flightTo.Type);
        if (prevWorld != null)
        {
          TileWorld.Primary = prevWorld;
        }
        yield break;
      }
      else
      {
        // No cancelling: Forcing this world load to continue, then do another after it. Which is what we do when starting to play a battle. So it can be a little smoother.
        Logger.InfoCh("actions", "Load world " + world.Setup + " but some action is running on Preload.");
      }
    }

    if (prevWorld != null)
    {
      TileWorld.Primary = prevWorld;
    }

    RootUI.Instance.CloseAllDialogs();
    
    // Depart currently active viewport
    if (MapView.CurrentMap || WorldView.Current)
    {
      yield return StartCoroutine(DepartFromCurrentScene());
    }

    // One frame passes after Show, then the task waits until fade-in ends, so the scene swap
    // happens behind the transition.
    var transition = Transition.Show( TransitionType.Default );
    yield return null;
    while( Transition.State == TranstionState.FadingIn )
    {
      yield return null;
    }

    string analyticname = "world-" + world.Setup.GetType();
    LoadTimeTracker.StartAnalyticRecord( analyticname );

    TileWorld.Primary = world; // When scene loaded, WorldView will setup against WorldData.. set here before the scene load so it's set when the scene tries to init against it.
    world.Paused = false;

    Application.LoadLevel("Blank");
    yield return null; // Give WorldView a chance to finish destroying itself

    // Unloading runs only between tearing down the old scene and loading the new one, while little
    // remains referenced.
    yield return StartCoroutine( UnloadUnusedAssetsIfRequired() );

    Session.Instance.cmsDownloader.ApplyAllPendingUpdates();
    
    // Alert world of begining new view load
    yield return StartCoroutine( world.WorldSession.OnBeforeWorldViewLoaded() );
    
    WorldView.ClearCurrent();
    GameObject prefab = WorldView.LoadTileWorldPrefab();
    ResourceLoader.Instantiate( prefab );
    
    // Polls every frame until the instantiated world view reports ready.
    while( !WorldView.IsReady() )
    {
      yield return null;
    }
    
    LoadTimeTracker.EndAnalyticRecord( analyticname );

    yield return StartCoroutine( world.WorldSession.OnAfterWorldViewLoaded( WorldView.Current ) );

    // The transition is released before the arrival coroutine, and FinishUpTravel runs only after
    // arrival ends, so touch stays disabled through arrival.
    transition.Release();
    yield return StartCoroutine( WorldView.Current.OnViewArrival(flightPlan) );

    // onFinished runs last, after Travelling has been cleared.
    FinishUpTravel();
    
    if( onFinished != null )
    {
      onFinished();
    }
  }
  

  /// <summary>
  /// Reached only from GoToHomeWorld after it has checked that both a map and the home world view
  /// exist. The map is destroyed behind the transition and the hidden world view is shown again.
  /// </summary>
  private IEnumerator RestoreWorldFromMapTask()
  {
    RootUI.Instance.CloseAllDialogs();

    yield return StartCoroutine( DepartFromCurrentScene() );

    Transition.Lock transition = Transition.Show(TransitionType.Default);
    yield return null;
    while (Transition.State == TranstionState.FadingIn)
    {
      yield return null;
    }

    Destroy(MapView.CurrentMap.gameObject);
    Session.Instance.cmsDownloader.ApplyAllPendingUpdates();
    transition.Release();

    WorldView.Current.gameObject.SetActive(true);
    
    yield return StartCoroutine( WorldView.Current.OnViewArrival( flightPlan ) );

    FinishUpTravel();
  }
  

  /// <summary>
  /// Loads a map prefab by asset id over the current scene; if the prefab fails to load or
  /// canContinue returns false, it goes home instead.
  /// </summary>
  private IEnumerator GoToMapTask(string mapAssetId, string debugName, Func<bool> canContinue = null)
  {
    AppCrashDetection.MarkAppScreen( debugName );
    RootUI.Instance.CloseAllDialogs();

    // Depart currently active viewport (eg close down inboxes etc)
    yield return StartCoroutine( DepartFromCurrentScene() );

    Transition.Lock transition = Transition.Show( TransitionType.Default );

    // HACK: can't do async ops while transitioning....
    while( Transition.State == TranstionState.FadingIn )
    {
      yield return null;
    }

    if( MapView.CurrentMap )
    {
      Destroy( MapView.CurrentMap.gameObject );
    }

    if( WorldView.Current )
    {
      // The world view is kept hidden for a fast return only when it shows the profile's own world
      // and memory is not low. Otherwise the Blank scene is loaded, and a later return goes
      // through a full world load.
      if( WorldView.Current.World != UserProfile.Current.World ||
        WolfDevice.IsLowMemory )
      {
        Application.LoadLevel("Blank");
        yield return null; // Give WorldView a chance to finish destroying itself
        TileWorld.Primary = UserProfile.Current.World;
      }
      else
      {
        WorldView.Current.gameObject.SetActive(false);
      }
    }

    yield return StartCoroutine(UnloadUnusedAssetsIfRequired());

    Session.Instance.cmsDownloader.ApplyAllPendingUpdates();
    
    // NOTE: this load may be already be primed -- e.g. allianceMapPrefab preloaded in MapView loadingscreen per test scene
    GameObject mapPrefab = null;
    // The load callback sets done; until then the loop yields every frame. An asset that is not a
    // GameObject leaves mapPrefab null and leads to the fallback path.
    bool done = false;
    ResourceLoader.Instance.LoadAsync( mapAssetId, (UnityEngine.Object mapViewAsset) =>
    {
      done = true;
      mapPrefab = mapViewAsset as GameObject;
    }, true);
    while( !done )
    {
      yield return null;
    }

    if( mapPrefab != null 
      && ( canContinue == null || canContinue() ) ) // We can now pass a yes/no to travel to this map ( war maps use this to check if a war is still in progress on a loading travel )
    {
      // Let the MapView interact with prefab, e.g. to pack userlists
      var prefabMapView = mapPrefab.GetComponent<MapView>();
      if( prefabMapView )
      {
        yield return StartCoroutine( prefabMapView.OnBeforeMapViewLoaded() );
      }

      // Create the world map view...
      ResourceLoader.Instantiate(mapPrefab);
      // Wait a bit before we start fading in, ensure a 'long haul travel' is recognised by 'Transition' loop detection fitlering
      yield return null;
    }
    else
    {
      // The transition is released before going home, and the task ends there, since GoToHomeWorld
      // starts its own trip.
      transition.Release();
      GoToHomeWorld();
      yield break;
    }
    
    transition.Release();

    // Let the view now interact once shown and ready
    if( MapView.CurrentMap )
    {
      yield return StartCoroutine( MapView.CurrentMap.OnViewArrival(flightPlan) );
    }

    FinishUpTravel();
  }
  

  private IEnumerator DepartFromCurrentScene()
  {
    // An open map takes precedence; the world view is departed only when it is visible.
    if( MapView.CurrentMap )
    {
      yield return StartCoroutine( MapView.CurrentMap.OnViewDeparture(flightPlan) );
    }
    else if( WorldView.Current && WorldView.Current.Visible )
    {
      yield return StartCoroutine( WorldView.Current.OnViewDeparture(flightPlan) );
    }
  }
  

  private SceneFlightPlan.SceneData PrepForTravel(SceneType targetSceneType)
  {
    // This cancels any trip or save wait still running on this component before the flight plan
    // changes.
    StopAllCoroutines();

    Travelling = true;
    
    flightPlan.SwitchDestination(targetSceneType);
    RootUI.Instance.TouchControlsEnabled = false;
    Logger.Info("Prepping for scene flight: " + targetSceneType);
    // The caller fills destination fields such as World or Campaign on the returned object.
    return flightPlan.To;
  }
  
  
  private void FinishUpTravel()
  {
    Travelling = false;
    RootUI.Instance.TouchControlsEnabled = true;
    Logger.Info("Finished up scene travel");
  }
  
  
  /// <summary>
  /// Stops coroutines here and on the current views. If a trip was cut short, touch is restored and
  /// Travelling is cleared, but only when RootUI still exists.
  /// </summary>
  public void StopForDestroy()
  {
    StopAllCoroutines();
    
    if( WorldView.Current )
    {
      WorldView.Current.StopAllCoroutines();
    }

    if( MapView.CurrentMap )
    {
      MapView.CurrentMap.StopAllCoroutines();
    }

    if( Travelling && RootUI.Exists )
    {
      Travelling = false;
      RootUI.Instance.TouchControlsEnabled = true;
    }
  }
  
  
  void OnDestroy()
  {
    // Touch is restored if the component is destroyed mid-trip; Travelling itself is not cleared
    // here.
    if( Travelling && RootUI.Exists )
    {
      RootUI.Instance.TouchControlsEnabled = true;
    }
  }

  private IEnumerator UnloadUnusedAssetsIfRequired()
  {
    // From is null only on the first trip, so nothing is unloaded then.
    if (flightPlan.From == null)
    {
      yield break;
    }

    bool shouldUnload = WolfDevice.IsLowMemory;

    if (!shouldUnload)
    {
      int unloadAtMb = 0;

      if (Application.platform == RuntimePlatform.IPhonePlayer)
      {
        unloadAtMb = Config.DeviceConfig.unloadAssetsAtIosMemMb;
      }
      else if (Application.platform == RuntimePlatform.Android)
      {
        unloadAtMb = Config.DeviceConfig.unloadAssetsAtAndroidMemMb;
      }

      // A threshold of 0 turns the check off, which is always the case on platforms other than iOS
      // and Android. Example: threshold 600 MB with 650 MB allocated triggers unloading.
      shouldUnload |= (unloadAtMb > 0) && (WolfDevice.GetMemMbAllocated() >= unloadAtMb);
    }

    if (shouldUnload)
    {
      AsyncOperation operation = Resources.UnloadUnusedAssets();

      while (!operation.isDone)
      {
        yield return null;
      }

      // Bundles are unloaded only after Resources.UnloadUnusedAssets has finished.
      ResourceLoader.Instance.Bundles.UnloadBundles();
    }
  }



  public Coroutine WaitForSaveTransitionAnd( BattleDirector battle, System.Action callback )
  {
    return StartCoroutine( WaitForSaveTransitionTask( battle, callback ) );
  }


  /// <summary>
  /// The transition stays shown while the battle is saving (the wait is skipped with mocked comms);
  /// the callback runs before the transition is released.
  /// </summary>
  private IEnumerator WaitForSaveTransitionTask( BattleDirector battle, System.Action callback )
  {
    Transition.Lock transition = Transition.Show( TransitionType.Default );

    while( battle.SaveState == BattleSaveState.Saving && !DeviceSettings.MockedComms )
    {
      yield return null;
    }

    if( callback != null )
    {
      callback();
    }

    transition.Release();
  }



  private void GoToAllianceMapIfHaveAlliance()
  {
    if( Session.HasProfile && Session.Instance.MyAlliance != null )
    {
      GoToAllianceMap();
    }
    else
    {
      GoToHomeWorld();
    }
  }


  /// <summary>
  /// Returns an action that travels back to the current location. The alliance check runs when the
  /// action is invoked, not now. Any other map, or no map, maps to home or the last attack.
  /// </summary>
  public System.Action GetReturnToCurrentSceneAction()
  {
    if (MapView.CurrentMap)
    {
      MapView map = MapView.CurrentMap;
      if (map is AllianceMap)
      {
        return () => GoToAllianceMapIfHaveAlliance();
      }
      if (map is WorldMap)
      {
        return () => GoToWorldMap(BattleType.BTUnknown);
      }
      if (map is WarMap)
      {
        return ((WarMap)map).GetReturnToMapFunction();
      }
    }

    return () => GoToHomeOrLastAttack();
  }
}
