/*
 * Base class for building overlays that follow a tracked tile entity. It destroys itself when the
 * entity is removed or when the world has no editor, and it hides while the editor is in edit
 * mode. Subclasses that opt in through HideWhenWorkInProgress also hide while the building's work
 * runs. OnDestroy undoes the subscriptions made in Start, and subclasses extend both methods by
 * calling the base versions first.
 */
using UnityEngine;

public class CanvasBuildingOverlayUI : WorldTrackingUI
{
    /// <summary>
    /// Set only when the subclass opts in, so OnDestroy unsubscribes only what Start subscribed.
    /// </summary>
    private EntityBuilding workBuilding;
    protected WorldEditor editor;

    protected virtual void Start()
    {
        if (TrackingEntity != null)
        {
            TrackingEntity.Removed += HandleRemoved;

            if (HideWhenWorkInProgress() && TrackingEntity.Building != null)
            {
                workBuilding = TrackingEntity.Building;
                workBuilding.WorkStarted += HandleWorkStarted;
                workBuilding.WorkFinished += HandleWorkFinished;
                if (workBuilding.WorkInProgress)
                {
                    // Work that is already running at start is handled as if WorkStarted had just
                    // fired.
                    HandleWorkStarted(null);
                }
            }

            editor = TrackingEntity.World.Editor;
            if (editor != null)
            {
                editor.EditModeChanged += HandleEditModeChanged;

                BoxCollider collider = GetComponentInChildren<BoxCollider>();
                if(collider)
                {
                    // The first child box collider forwards presses to OnPressAction, which
                    // subclasses override.
                    collider.gameObject.AddComponent<ButtonSymbolMessage>().OnPressAction = OnPressAction;
                }
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }

    protected virtual void OnDestroy()
    {
        if (TrackingEntity != null)
        {
            TrackingEntity.Removed -= HandleRemoved;
        }

        if (workBuilding != null)
        {
            workBuilding.WorkStarted -= HandleWorkStarted;
            workBuilding.WorkFinished -= HandleWorkFinished;
        }

        if (editor != null)
        {
            editor.EditModeChanged -= HandleEditModeChanged;
        }
    }

    protected virtual void HandleEditModeChanged (bool editMode)
    {
        // Unity's bool check on this skips handlers that fire after the object was destroyed.
        if(this)
        {
            // Example: leaving edit mode (false) shows the overlay unless work is in progress;
            // entering edit mode (true) always hides it.
            bool editModeActive = !editMode;
            if(workBuilding != null && workBuilding.WorkInProgress)
            {
                editModeActive = false;
            }
            gameObject.SetActive(editModeActive);
        }
    }

    protected virtual void OnPressAction( bool pressed )
    {
    }

    protected virtual bool HideWhenWorkInProgress()
    {
        return false;
    }

    void HandleWorkStarted( com.torvinex.wolf.config.BuildingTemplate building )
    {
        if(this)
        {
            gameObject.SetActive(false);
        }
    }

    void HandleWorkFinished( com.torvinex.wolf.config.BuildingTemplate building )
    {
        if(this)
        {
            gameObject.SetActive(true);
        }
    }

    void HandleRemoved( TileEntity entity )
    {
        if(this)
        {
            Destroy(gameObject);
        }
    }
}
