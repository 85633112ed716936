/*
 * Shows a context menu on the world canvas for a single selected building, driven by the world
 * editor's selection and edit-mode events. Selection events only set a flag, and Update then calls
 * UpdateSelectionMenu, which opens the menu for one non-removed entity or closes it. On the first
 * opening, Open records the camera's ground centre and field of view. On every call it pans toward
 * the entity, fades the panel in, shows a spotlight and builds a sub-context from the building's
 * info prefab. DoClose pans back and fades out, and the fade's finish delegate clears the
 * sub-context, hides the container and hides the spotlight.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using Wolf;
using System;
using Holoville.HOTween;

public class CanvasContextMenu : WorldDependent
{
    /// <summary>
    /// Seconds for the camera pan in and out; a value of 0 or less would skip camera movement in
    /// both Open and DoClose.
    /// </summary>
    const float Canvas_ContextZoomTime = 1.5f;

    public UILabel ItemNameLabel;
    public UILabel ItemLevelLabel;
    public UILabel MoveHelpLabel;
    public UIWidget Container;
    public ButtonSymbol BuildMoreButton;
    public ButtonSymbol MoveButton;

    TileEntity _CurrentEntity;

    WorldEditor editor;

    public event Action<bool> OpenStateChanged;
    /// <summary>
    /// Starts true so the first Update syncs the menu with whatever is already selected.
    /// </summary>
    bool selectionInvalidated = true;

    public SpotLightUI SpotLightPrefab;

    SpotLightUI spotlight;

	/// <summary>
	/// Captured only when the menu first opens; a timed close pans back to these values.
	/// </summary>
	Vector3 PreCameraPosition;
	float PreCameraFov;

    UIPanel panel;

    TileEntity CurrentEntity
    {
        get { return _CurrentEntity; }
        // Subscriptions move with the value, so only the current building's work start and finish
        // events redraw the menu; setting null, as DoClose and OnDestroy do, just drops them.
        set
        {
            if (_CurrentEntity != null)
            {
                if (_CurrentEntity.Building != null)
                {
                    _CurrentEntity.Building.WorkStarted -= HandleBuildingWorkChanged;
                    _CurrentEntity.Building.WorkFinished -= HandleBuildingWorkChanged;
                }
            }

            _CurrentEntity = value;

            if (_CurrentEntity != null)
            {
                if (_CurrentEntity.Building != null)
                {
                    _CurrentEntity.Building.WorkStarted += HandleBuildingWorkChanged;
                    _CurrentEntity.Building.WorkFinished += HandleBuildingWorkChanged;
                }
            }
        }
    }

    EventDelegate OnFadedOutDelegate;

    public bool Opened
    {
        get;
        private set;
    }

    public void Start()
    {
        // Returning leaves editor null; the first Update then finds no entity, and since
        // CurrentEntity is also null nothing happens.
        if (World == null)
        {
            return;
        }

        editor = World.Editor;

        if (editor != null)
        {
            editor.SelectionsChanged += HandleSelectionsChanged;
            editor.EditModeChanged += HandleEditModeChanged;

            GameObjectUtils.SetActiveIfExists(Container, false);
            panel = this.GetComponent<UIPanel>();

            // Created once and attached to the fade-out tween in DoClose, so hiding the container
            // and spotlight waits until the fade ends.
            OnFadedOutDelegate = new EventDelegate(delegate
            {
                ClearSubContext();
                GameObjectUtils.SetActiveIfExists(Container, false);
                HideSpotLight();
            });
        }
        else
        {
            // Disabling stops Update, so the selection flag is never processed without an editor.
            enabled = false;
        }
    }

    public void OnDestroy()
    {
        if (editor != null)
        {
            editor.SelectionsChanged -= HandleSelectionsChanged;
            editor.EditModeChanged -= HandleEditModeChanged;
        }

        this.CurrentEntity = null;
    }

    void HandleEditModeChanged(bool editmode)
    {
        if (editmode)
        {
            // Clearing the flag stops a pending refresh from reopening the menu right after it
            // closes. Killing camera tweens stops any menu pan from continuing into edit mode.
            selectionInvalidated = false;
            this.CloseInstantly();

			if ( WorldView.Current ) {
				WorldView.Current.Camera.KillTweenAnimations ();				
			}
        }
    }

    void HandleSelectionsChanged()
    {
        // Selection changes made during edit mode never refresh the menu.
        if (!editor.EditMode)
        {
            selectionInvalidated = true;
        }
    }

    public void Update()
    {
        // Deferring to Update folds several selection events in one frame into a single refresh.
        if (selectionInvalidated)
        {
            selectionInvalidated = false;
            UpdateSelectionMenu();
        }
    }

    void UpdateButtons()
    {
        if (BuildMoreButton)
        {
            BuildMoreButton.gameObject.SetActive(editor.CanBuildMore());
        }

        bool canMove = CurrentEntity != null && CurrentEntity.Selectable.Movable;
        GameObjectUtils.SetActiveIfExists(MoveButton, canMove);
        GameObjectUtils.SetActiveIfExists(MoveHelpLabel, canMove);
    }

    public void OnMoveClicked()
    {
        editor.StartEditMode();
    }

    public void OnBackClicked()
    {
        // If a sub-context exists and handles back itself, the menu stays open; otherwise it
        // closes.
        if (!currentSubContext || !currentSubContext.TryGoBack())
        {
            this.Close();
        }
    }

    void UpdateSelectionMenu()
    {
        TileEntity entity = null;

        if (editor != null && !editor.EditMode)
        {
            // Zero or several selections leave entity null, which closes the menu.
            if (editor.Selections.Count == 1)
            {
                entity = editor.World.Entities.GetEntityById(editor.Selections[0]);
            }
        }

        if (entity != null && entity.IsRemoved)
        {
            entity = null;
        }

        // The same entity does nothing; a different non-null entity calls Open again while already
        // open, which re-pans without a new fade-in.
        if (this.CurrentEntity != entity)
        {
            if (entity == null)
            {
                Sound.PostEvent("building_deselect");
                // Close clears the editor selection, which can raise SelectionsChanged again; the
                // next refresh finds CurrentEntity already null and does nothing.
                Close();
            }
            else
            {
                Open(entity);
            }
        }
    }

	void SetPreCameraPositions ()
	{
		if ( WorldView.Current )    
		{
			IsoCamera camera = WorldView.Current.Camera;
			PreCameraPosition = camera.GetCameraCenterInGround ();
			PreCameraFov = camera.FieldOfView;
		}
	}

    public void Open(TileEntity entity)
    {
        CurrentEntity = entity;

        Vector3 pos = entity.ViewPosition;
        ShowSpotLight(pos);

        if (WorldView.Current)
        {
			// Only the first opening records camera state, so moving between buildings keeps the
			// original return point.
			if ( Opened == false )
			{
				SetPreCameraPositions ();
			}

			float zoomTime = Canvas_ContextZoomTime;

			if ( zoomTime > 0f )
			{
				IsoCamera camera = WorldView.Current.Camera;

				TweenParms tweenParms = new TweenParms();
				tweenParms.Ease(camera.CameraTweenEaseType);

				if ( Opened == false )
				{
					tweenParms.Delay( 0.01f );
				}

				bool wasOpened = Opened;
				// When switching buildings while open, the running pan is killed before the new
				// one starts.
				if ( wasOpened )
				{
					camera.KillTweenAnimations();
				}


				// Pans to the entity's ground x and z with a screen offset of (100, 0) over 1.5
				// seconds.
				camera.SoftPanToPositionWithScreenOffset( new Vector2( pos.x, pos.z ), new Vector2 ( 100f, 0f ), zoomTime, tweenParms );
			}
        }

        if (!Opened)
        {
            Opened = true;

            GameObjectUtils.SetActiveIfExists(Container, true);

            if (panel)
            {
                // Alpha is reset so the fade always runs from invisible to fully visible over 0.5
                // seconds.
                panel.alpha = 0f;
                var tween = TweenAlpha.Begin(panel.gameObject, 0.5f, 1f);

                // TweenAlpha.Begin reuses the panel's existing tween, which may still carry the
                // fade-out delegate set in DoClose; removing it keeps the fade-in from hiding the
                // container.
                tween.RemoveOnFinished(OnFadedOutDelegate);
                tween.method = UITweener.Method.EaseOut;
            }

            if (OpenStateChanged != null)
            {
                OpenStateChanged(true);
            }
        }

        DrawSelection();

        UpdateButtons();
    }

    public void Close()
    {
        // Close clears the selection and fades over 0.25 seconds, while CloseInstantly leaves the
        // selection as it is.
        editor.ClearSelection();

        DoClose(0.25f);
    }

    public void CloseInstantly()
    {
        DoClose(0f);
    }

    void DoClose(float seconds)
    {
        // Cleared on every call, even when the menu is already closed.
        CurrentEntity = null;

        if (Opened)
        {
            Opened = false;

	        if ( WorldView.Current ) 
	        {
		        IsoCamera camera = WorldView.Current.Camera;

				if (seconds > 0f)
				{
					float zoomTime = Canvas_ContextZoomTime;

					if ( zoomTime > 0f )
					{
						// The camera returns only on a timed close and only when IsPanning is
						// true; an instant close leaves the camera where it is.
						if ( camera.IsPanning () )
						{
							camera.SoftPanToPosition ( PreCameraPosition.x, PreCameraPosition.z, zoomTime, null );
                            camera.AnimateFOV(PreCameraFov, Canvas_ContextZoomTime);
						}
					}
				}
	        }

            if (panel)
            {
                var tween = TweenAlpha.Begin(panel.gameObject, seconds, 0f);
                // SetOnFinished replaces earlier finish delegates, so only the cleanup delegate
                // runs when the fade-out ends.
                tween.SetOnFinished(OnFadedOutDelegate);
                tween.method = UITweener.Method.EaseOut;
            }

            if (OpenStateChanged != null)
            {
                OpenStateChanged(false);
            }
        }
    }

    void HandleBuildingWorkChanged(BuildingTemplate building)
    {
        HandleDetailsUpdated();
    }

    /// <summary>
    /// A removed entity that has a replacement is swapped in through the setter, so subscriptions
    /// follow it; a removed entity with no replacement leaves the menu unchanged.
    /// </summary>
    void HandleDetailsUpdated()
    {
        if (CurrentEntity != null)
        {
            if (!CurrentEntity.IsRemoved)
            {
                DrawSelection();
            }
            else if (CurrentEntity.Building != null)
            {
                if (CurrentEntity.Building.ReplacedBy != null)
                {
                    CurrentEntity = CurrentEntity.Building.ReplacedBy;
                    DrawSelection();
                }
            }
        }
    }

    public UIWidget subContextHolder;

    CanvasContextBase currentSubContext;

    void DrawSelection()
    {
        if (CurrentEntity == null)
        {
            return;
        }

        BuildingTemplate template = CurrentEntity.TemplateAsBuilding;

        if (ItemNameLabel)
        {
            ItemNameLabel.text = EntityConfigUtils.GetName(template);
        }

        if (ItemLevelLabel)
        {
            ItemLevelLabel.text = EntityConfigUtils.GetLevelString(template.level);
        }

        BuildingInfoTemplate menu = EntityConfigUtils.FindInfoTemplate(template);

        if (menu != null && menu.infoPrefab != null)
        {
            var prefab = ResourceLoader.Instance.Load(menu.infoPrefab, false) as GameObject;

            // When the sub-context already shows this entity, it is repopulated instead of being
            // rebuilt from the prefab.
            if (currentSubContext && currentSubContext.CurrentEntity == CurrentEntity)
            {
                currentSubContext.Populate(CurrentEntity);
            }
            else
            {
                GameObjectUtils.DestroyChildren(subContextHolder, false);

                if (prefab)
                {
                    var subContextObject = NGUITools.AddChild(subContextHolder.gameObject, prefab);
                    currentSubContext = subContextObject.GetComponent<CanvasContextBase>();

                    if (currentSubContext)
                    {
                        // The sub-context ending clears it, closes the menu instantly and clears
                        // the selection through HandleSubContextEnded.
                        currentSubContext.Ended += HandleSubContextEnded;
                        currentSubContext.Populate(CurrentEntity);
                    }
                }
                else
                {
                    GameObjectUtils.DestroyChildren(subContextHolder, false);
                }
            }

        }
        else
        {
            ClearSubContext();
        }
    }

    void ClearSubContext()
    {
        GameObjectUtils.DestroyChildren(subContextHolder, false);

        if (currentSubContext)
        {
            currentSubContext.Ended -= HandleSubContextEnded;
        }

        currentSubContext = null;
    }

    void HandleSubContextEnded()
    {
        // Unity's null check skips the work if this component has already been destroyed when the
        // event fires.
        if (this)
        {
            ClearSubContext();
            this.CloseInstantly();
            editor.ClearSelection();
        }
    }

    public void BuildMoreClicked()
    {
        editor.BuildMore(false);
    }

    void ShowSpotLight(Vector3 worldPos)
    {
        // The spotlight is created once as a child of this object and later reused by reactivating
        // it; with no prefab there is no spotlight.
        if (spotlight == null)
        {
            if (SpotLightPrefab)
            {
                GameObject spotlightObject = NGUITools.AddChild(this.gameObject, SpotLightPrefab.gameObject);
                spotlight = spotlightObject.GetComponent<SpotLightUI>();
            }
        }
        else
        {
            spotlight.gameObject.SetActive(true);
        }

        if (spotlight)
        {
            var boxCollider = spotlight.GetComponent<BoxCollider>();

            if (boxCollider)
            {
                Destroy(boxCollider);
            }

            spotlight.Track(worldPos);
        }
    }

    void HideSpotLight()
    {
        if (spotlight)
        {
            spotlight.gameObject.SetActive(false);
        }
    }
}
