/*
 * Scene view for the primary tile world. Awake binds to TileWorld.Primary, registers itself as
 * Current and starts PopulateTask. That coroutine builds the entity holder, may spawn the canvas
 * background, creates the model factory and creates views for existing entities in time-sliced
 * batches. It then subscribes to later additions and finally sets Ready. Ready and the model
 * factory's readiness gate both the time-scale smoothing in Update and the world tick in
 * FixedUpdate. OnDisable resets Time.timeScale and the global LevelBrightness value; OnDestroy
 * resets the time scale, unsubscribes and demotes the world.
 */
using System;
using com.torvinex.wolf.config;
using UnityEngine;
using Bounds = UnityEngine.Bounds;
using System.Collections;
using System.Collections.Generic;

using Debug = UnityEngine.Debug;

public class WorldView : BaseSceneView 
{
	public delegate bool FindEntityHandler(EntityView view);
	
	/// <summary>
	/// Assigned in Awake only once a primary world is found, and cleared by ClearCurrent.
	/// </summary>
	public static WorldView Current
	{ 
		get;
		private set;
	}
	
	public WorldGrid Grid;
	public WorldDeployabilityGrid DeployabilityGrid;

	/// <summary>
	/// The tile world this world view is attached to
	/// </summary>
	public TileWorld World
	{ 
		get;
		private set;
	}
	
	public Transform	            InBuiltBuildingTargetedOverlay { get; private set; }
	public Transform                EntitiesHolder { get; private set; }
	public CanvasBackgroundSettings BackgroundSettings { get; private set; }

    public bool Ready
    {
        get;
        private set;
    }
	
	private EntityModelFactory modelFactory;
	private TargetedOverlayFactory targetedOverlayFactory;

	public bool DebugPaused = false;
	
	private WorldDisplayBridgeHandler displayBridge;

    private DualWallsManager _dualWalls;

	public float TickRate = 1f;

	void Awake() 
	{
		this.World = TileWorld.Primary;
		// Without a primary world, Awake reports an error and returns before setting Current or
		// starting PopulateTask, so this view never becomes Ready.
		if (this.World == null)
		{
			App.Instance.Errors.Throw(new WolfErrorIncident(20, null,
			                                                "Primary TileWorld not set for WorldView."));
			return;
		}
		
	    Current = this;

		StartCoroutine(PopulateTask());
	}

    public DualWallsManager DualWalls
    {
        get
        {
            // Created on first access and cached in _dualWalls.
            if (_dualWalls == null)
            {
                _dualWalls = gameObject.AddMissingComponent<DualWallsManager>();
            }
            return _dualWalls;
        }
    }

    private IEnumerator PopulateTask()
	{
		EntitiesHolder = new GameObject("Entities").transform;
		EntitiesHolder.parent = this.transform;

		displayBridge = gameObject.AddComponent<WorldDisplayBridgeHandler>();

        // The camera stays hidden while the world is populated and is reactivated near the end of
        // PopulateTask.
        if (Camera)
        {
            Camera.gameObject.SetActive(false);
        }

		if (GameFeatures.Instance.Display_Canvas)
        {
            yield return StartCoroutine(SpawnBackground());
            yield return null;
		}

		// Waiting on the nested coroutine means entity views are only created after pre-battle
		// model registration has finished.
		yield return StartCoroutine(CreateModelFactory());
		yield return null;

		InBuiltBuildingTargetedOverlay = new GameObject("InBuiltBuildingTargetedOverlay").transform;
		InBuiltBuildingTargetedOverlay.parent = this.transform;
        
        // Without this flag, targetedOverlayFactory stays null and GetTargetedOverlayFactory
        // returns null.
        if (FeatureFlags.CheckFlag( "targetedOverlayUsePooling", false ))
		{
			targetedOverlayFactory = new TargetedOverlayFactory();
			targetedOverlayFactory.SetParentTransform(this.transform);

			EntityStatusView.PreCreateTroopTargetPools();
		}

		if (GameFeatures.Instance.Display_ViewEntities)
        {
            List<TileEntity> entities = World.Entities.Entities;
            int len = entities.Count;

			DateTime lastTime = DateTime.Now;
			int frames = 0;
			
			for (int i = 0; i < len; i++)
			{
				OnEntityAdded(entities[i]);
							
				//check every 10 entities added and add a frame if the previous 10 took
				//longer than a quarter of a second (just so we don't take too long to create the view characters)
				if (i%10 == 0) 
				{
					DateTime currentTime = DateTime.Now;
					if ((currentTime - lastTime).TotalMilliseconds > 250D) 
					{
						//allow a frame to pass so our character wheels
						yield return null;

						// The entity list can grow while the coroutine is yielded. Re-reading the
						// count lets the loop create views for those entities, since the Added
						// event is only subscribed after the loop.
						len = entities.Count;
						frames ++;
					}
					lastTime = currentTime;

					// During loading, user may press back hw button.
					if ( Session.Exists == false )
					{
						yield break;
					}
				}
			}

			if (frames > 0) 
			{
				Logger.InfoCh("UI", "World view entities load took " + frames + " frames.");
			}

			// Entities added after this point get their views through the event instead of the
			// loop.
			World.Entities.Added += OnEntityAdded;
		}

		displayBridge.SetWorld(World);

		if (this.Camera)
		{
			this.Camera.gameObject.SetActive(true);
		}

		if (DeviceSettings.CombatTextsEnabled)
		{
			gameObject.AddComponent<CombatTextOverlays>();
		}

		if (DeviceSettings.BuffTextEnabled)
		{
			gameObject.AddComponent<BuffTextOverlay>();
		}

        // Ready is set only after every step above, so FixedUpdate does not tick the world before
        // views and factory exist.
        Ready = true;
		WorldViewFilter.Reset();

		World.OnPromotedToPrimaryWorld();
		Session.Instance.Context.ReevaluateContext();
    }

    private IEnumerator SpawnBackground()
    {
        CanvasConfig canvasConfig = World.Setup.GetCanvasConfig();
        if (canvasConfig == null)
        {
            // Falls back to the "pvp" canvas when the world setup names none.
            canvasConfig = Config.Shared.GetCanvaseById("pvp");
        }

        if (canvasConfig == null)
        {
            yield break;
        }

        UnityAsset canvasPrefab = TimedThemeUtils.GetThemedPrefab(canvasConfig);
        if (canvasPrefab == null)
        {
            yield break;
        }

        GameObject worldPrefab = null;
        string worldAssetId = string.Empty;
        if (canvasPrefab != null)
        {
            worldAssetId = canvasPrefab.id;

            bool done = false;
            // world prefab cached - async
            ResourceLoader.Instance.LoadAsync(worldAssetId, (asset) =>
            {
                done = true;
                worldPrefab = asset as GameObject;
            }, true);

            // Polls each frame until the async load callback has stored the prefab.
            while (!done)
            {
                yield return null;
            }
        }

        if (worldPrefab)
        {
            // Only the "home" and "pvp" canvases are retained in the pool, under "canvas_" plus
            // the asset id.
            if( canvasConfig.id == "home" || canvasConfig.id == "pvp" )
            {
                // retain prefab to make sure it will not get scaled down to save on memory
                ResourceLoader.Instance.Pool.Retain( "canvas_" + worldAssetId, worldPrefab );
            }

            GameObject canvasRoot = (GameObject)ResourceLoader.Instantiate(worldPrefab);

            if (canvasRoot)
            {
                // Static batching combines the instantiated canvas meshes before the root is
                // parented under this view.
                StaticBatchingUtility.Combine(canvasRoot);
                canvasRoot.transform.parent = this.transform;
                
                CanvasBackgroundSettings settings = canvasRoot.GetComponent<CanvasBackgroundSettings>();
                if (settings)
                {
                    settings.Setup(canvasConfig);

                    Bounds cameraBounds = settings.CameraBounds;

                    // Hard camera bounds are applied only when both x and y extents are positive;
                    // max zoom only when it is above zero.
                    if (cameraBounds.extents.x > 0
                        && cameraBounds.extents.y > 0)
                    {
                        Camera.SetHardBounds(cameraBounds);
                    }

                    if (settings.maxZoom > 0f)
                    {
                        Camera.maxZoom = settings.maxZoom;
                    }
                }

                // Stored even when the canvas has no CanvasBackgroundSettings, in which case it is
                // null.
                BackgroundSettings = settings;

                //set the shader settings on the camera
                if (canvasConfig.cameraShader != null && !WolfDevice.IsLowPerformance)
                {
                    // Reached only when the canvas names a camera shader and the device is not
                    // flagged as low performance.
                    Shader shader = ResourceLoader.Instance.Load(canvasConfig.cameraShader, false) as Shader;
                    if (shader)
                    {
                        var camShader = Camera.gameObject.AddMissingComponent<CameraShaderEffect>();
                        if (camShader)
                        {
                            camShader.SetShader(shader);
                            
                            if (camShader.mat && canvasConfig.shaderColors != null)
                            {
                                foreach (com.torvinex.wolf.config.ColorValue entry in canvasConfig.shaderColors)
                                {
                                    Color color = new Color(entry.red, entry.green, entry.blue, entry.alpha);
                                    
                                    //set on material - accessible in shaders
                                    Debug.Log("name: " + entry.name + " -> " + color);

                                    // Each configured colour is written to the camera material
                                    // under its own property name for the shader to read.
                                    camShader.mat.SetColor(entry.name, color);
                                    Debug.Log("END name: " + entry.name + " -> " + camShader.mat.GetColor(entry.name));

                                }
                            }
                        }
                    }
                }
            }
        }
    }

	public static GameObject LoadTileWorldPrefab()
	{
		return Resources.Load("TileWorldRunner") as GameObject;
	}

	public static UnityEngine.Object LoadHomeCanvasPrefab()
	{
        CanvasConfig canvasConfig = Config.Shared.GetCanvaseById("home");
        if (canvasConfig != null)
        {
            UnityAsset canvasPrefab = TimedThemeUtils.GetThemedPrefab(canvasConfig);
			return ResourceLoader.Instance.Load(canvasPrefab, true) as GameObject; 
        }

	    return null;
	}

    private void SetWorldBrightness(float brightness)
    {
        // Sets a global shader value, so it affects every material that reads LevelBrightness, not
        // only this world.
        Shader.SetGlobalFloat("LevelBrightness", brightness);
    }

    protected override void OnDisable()
    {
    	base.OnDisable();
		
		RevertTickRate();
        SetWorldBrightness(1f);
    }

    protected override void OnEnable()
    {
    	// Themed brightness applies only to the user's homeworld with theming enabled, a profile
    	// with perks and no canvas perk; every other case uses 1.
    	bool healthyThemingSupported = false;

    	//themed overrides - never for battlefield
        if (World.Setup != null
            && World.Setup.IsUserHomeworld == true
    		&& TimedThemeUtils.ThemingEnabled()
            && Session.HasInstance
            && Session.Instance.Profile != null
            && Session.Instance.Profile.Perks != null
            && Session.Instance.Profile.Perks.GetCanvasPerk() == null)
        {
        	SetWorldBrightness( TimedThemeUtils.GetThemeBrightness() );
        	healthyThemingSupported = true;
        }

    	if (!healthyThemingSupported)
    	{
    		SetWorldBrightness(1f);
    	}
    	
        base.OnEnable();
    }
    
    protected override void OnDestroy()
    {
        RevertTickRate();

		// Unsubscribing and demotion only happen while a session still exists.
		if (World != null && Session.Exists) 
		{
			World.Entities.Added -= OnEntityAdded;
			World.OnDemotedFromPrimaryWorld();
		}

		Desaturation.SetDesaturationEnabled( false );
        base.OnDestroy();
    }

    public static bool IsReady()
    {
        // Unity's object truth test makes this false for a destroyed Current as well as a null
        // one.
        return Current && Current.Ready;
    }

    public static void ClearCurrent()
    {
        if (Current)
        {
            // Stops PopulateTask or a running battle setup on the old view before Current is
            // cleared.
            Current.StopAllCoroutines();
        }
        Current = null;
    }

	private IEnumerator CreateModelFactory()
	{
		var factoryGO = new GameObject("EntityModelFactory");
		factoryGO.transform.parent = this.transform;

		modelFactory = factoryGO.AddComponent<EntityModelFactory>();
		
		// Pre-battle models are registered only when the display feature and the world setup both
		// allow it.
		if (GameFeatures.Instance.Display_ViewRegisterModels && World.Setup.ShouldViewRegisterModels()) 
		{
			yield return modelFactory.RegisterPreBattle(World);
		}
	}

	public Coroutine InitBattle()
	{
		return StartCoroutine( InitBattle_Coroutine() );
	}

	/// <summary>
	/// Shows a quick-load transition, waits for Ready, registers battle models under the same
	/// conditions as above, then releases the transition.
	/// </summary>
	private IEnumerator InitBattle_Coroutine()
	{
		var transitionLock = Transition.Show( TransitionType.QuickLoad );

		//wait until we're ready
		while( !IsReady() )
		{
			yield return null;
		}
		
		if (GameFeatures.Instance.Display_ViewRegisterModels && World.Setup.ShouldViewRegisterModels()) 
		{
			//load the prebattle models right before the battle
			yield return modelFactory.RegisterBattle(World);
		}

		transitionLock.Release();
	}
	
	public Vector3 GetGroundPointFromScreenCenter()
	{
		return TileViewUtils.GetGroundPointFromScreenCenter(Camera.theCamera);
	}
	
	public Vector3 GetGroundPointFromScreen(Vector3 pos)
	{
		return TileViewUtils.GetGroundPointFromScreen(Camera.theCamera, pos);
	}
	
	/// <summary>
	/// Each representable entity gets its own container object, named by template id, under
	/// EntitiesHolder. FindView relies on this layout.
	/// </summary>
	private void OnEntityAdded(TileEntity entity)
	{
		if (entity.ViewRepresentable) 
		{
			GameObject entityContainerGO = new GameObject(ConfigUtils.GetId(entity.Template));
			entityContainerGO.transform.parent = EntitiesHolder;
			EntityView newEntityView = entityContainerGO.AddComponent<EntityView>();
			
			newEntityView.SetEntity(entity);
		}
	}
	
	public EntityView FindView(TileEntity tileEntity) 
	{
		return FindView(delegate(EntityView view) {
			return view.Entity == tileEntity;
		});
	}
	
	/// <summary>
	/// Linear scan over the direct children of EntitiesHolder; returns the first view the handler
	/// accepts, or null.
	/// </summary>
	public EntityView FindView(FindEntityHandler handler) 
	{
		EntityView view;
		
		foreach (Transform entityContainer in EntitiesHolder) 
		{
			view = entityContainer.GetComponent<EntityView>();
			
			if (view && handler(view))
			{
				return view;
			}
		}
		
		return null;
	}
	
	public override IEnumerator OnViewArrival(SceneFlightPlan flightPlan) 
	{
		return World.WorldSession.OnWorldViewArrival(this, flightPlan);
	}
	
	public override IEnumerator OnViewDeparture(SceneFlightPlan flightPlan) 
	{
		return World.WorldSession.OnWorldViewDepature(this, flightPlan);
	}
	
	public TargetedOverlayFactory GetTargetedOverlayFactory() 
	{
		return targetedOverlayFactory;
	}

	void Update()
	{
		if (!Ready)
		{
			return;
		}

		// Change to battle speed if the battle is not paused and our current timescale is anything but our desired time scale
		if (World != null)
		{
			// A paused world targets a time scale of 1; otherwise the target is TickRate.
			float desiredTimeScale = World.Paused == false ? TickRate : 1f;

			if (Time.timeScale != desiredTimeScale)
			{
				// lerp to it
				var newValue = Mathf.Lerp(Time.timeScale, desiredTimeScale, 0.1f);
				// Moves a tenth of the remaining gap each frame: from 1 towards a TickRate of 2 it
				// goes 1.1, then 1.19, then 1.271.
				Time.timeScale = newValue;
			}
		}
	}

	public void SetTickRateNow(float rate)
	{
		// Skips the gradual blend by setting Time.timeScale directly as well as the target.
		TickRate = rate;
		Time.timeScale = rate;
	}

	private void RevertTickRate()
	{
		Time.timeScale = 1f;
	}
	
	void OnApplicationPause(bool paused) 
	{
		if (World != null) 
		{
			World.WorldSession.RecordInteractionLog(paused ? "APP PAUSE" : "APP RESUME");
		}
	}

	void FixedUpdate() 
	{
        // make sure widgets are displayed before ticking.
        if (World == null || Ready == false || Session.Exists == false || modelFactory == null || modelFactory.IsReady == false)
        {
            return;
        }

        WorldViewFilter.Tick();
		// WorldViewFilter decays its scores first, then the world advances by a constant step each
		// physics step, whatever the frame rate.
		World.Tick(0.06666667f);
	}
}
