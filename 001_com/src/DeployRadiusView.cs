/*
 * Base class for deploy markers. Each frame, Update reads the deploy position under the mouse,
 * treats multi-touch or UI-blocked touch as invalid, and calls UpdatePosition, which moves the
 * marker and forwards to the overlay UI if one exists. Subclasses override UpdatePosition to
 * tighten validity and use SetRange, SetColor, SetSprite and SetHighlightEntities. Deployed and
 * Cancelled both clear highlights, notify the overlay, and destroy the GameObject.
 */
using UnityEngine;

using System.Collections.Generic;

/*
 * This is basically a sprite that will always match the scale of the radius, visually,
 * at whatever z depth the radius is. we can use it to show a circle to the player
 */

public abstract class DeployRadiusView : MonoBehaviour
{
    #region Fields

    public Transform MaxObj;
    public DeployOverlayUI OverlayUIPrefab;

    public float Scale = 1f;

    public float Range = 6;

    protected DeployOverlayUI overlayUI;

    /// <summary>
    /// Holds the entities highlighted by the last SetHighlightEntities call, so the next call can
    /// clear the ones it drops.
    /// </summary>
    List<TileEntity> highlightedEntities;

    #endregion

    #region Operations

    protected virtual void Update()
    {
        // Skips the frame when there is no world view or primary world.
        if (!WorldView.Current || TileWorld.Primary == null)
            return;

        Vector3 position = TileWorld.Primary.Inputs.GetDeployPositionFromView(WorldView.Current, Input.mousePosition);
        
        // Valid only with zero or one touch and when the UI is not blocking the touch.
        bool valid = Input.touchCount <= 1 && !RootUI.IsTouchBlockedByUI(true);
        UpdatePosition(position, valid);
    }

    protected virtual void UpdatePosition(Vector3 worldPoint, bool valid)
    {
        transform.position = TileViewUtils.ModelToView(worldPoint);

        if (overlayUI)
        {
            overlayUI.UpdatePosition(worldPoint, valid);
        }
    }

    public DeployOverlayUI GetOrCreateOverlay()
    {
        // The overlay is created on first request and reused after that. It stays null when no
        // prefab is set.
        if (!overlayUI && OverlayUIPrefab)
        {
            overlayUI = RootUI.AddPrefab<DeployOverlayUI>(OverlayUIPrefab.gameObject);
        }
        return overlayUI;
    }

    public virtual void Deployed()
    {
        ClearHighlightEntities();
        if (overlayUI)
        {
            overlayUI.Deployed();
        }
        Object.Destroy(gameObject);
    }

    public virtual void Cancelled()
    {
        ClearHighlightEntities();
        if (overlayUI)
        {
            overlayUI.Cancelled();
        }
        Object.Destroy(gameObject);
    }


    protected void SetRange(float max)
    {
        Range = max;
        if(MaxObj)
        {
            // Ranges below 1 hide the circle. Otherwise it is scaled, for example Range 2.5 with
            // Scale 1 gives (2.5 - 0.5) * 2 = 4.
            if (Range < 1)
            {
                MaxObj.gameObject.SetActive(false);
            }
            else
            {
                MaxObj.gameObject.SetActive(true);
                MaxObj.localScale = Vector3.one * Scale * GetScale(Range);
            }
        }
    }

    protected void SetColor(Color color)
    {
        // MaxObj must be assigned, since it is dereferenced without a check.
        foreach (SpriteRenderer renderer in MaxObj.GetComponentsInChildren<SpriteRenderer>())
        {
            renderer.color = color;
        }
    }

    protected void SetSprite(Sprite sprite)
    {
        foreach (SpriteRenderer renderer in MaxObj.GetComponentsInChildren<SpriteRenderer>())
        {
            renderer.sprite = sprite;
        }
    }

    float GetScale(float radius)
    {
        return (radius - 0.5f) * 2f;
    }

    protected void SetHighlightEntities(EntityStatus.HighlightTargeter targeter, List<TileEntity> targeted, List<TileEntity> targetable = null)
    {
        // The targetable list passed in is changed in place, because entries that are also in
        // targeted are removed from it.
        if(targeted == null)
        {
            targeted = new List<TileEntity>();
        }
        if(targetable == null)
        {
            targetable = new List<TileEntity>();
        }
        // Primary targets should overlap targeted
        targetable.RemoveAll(delegate(TileEntity a) {
            return targeted.Contains(a);
        });
        // Only entities absent from both new lists are cleared, so entities that stay highlighted
        // are not cleared and set again.
        if(highlightedEntities != null)
        {
            foreach(TileEntity entity in highlightedEntities)
            {
                if (!targeted.Contains(entity) && !targetable.Contains(entity))
                {
                    entity.Status.ClearTargetedFromUI();
                }
            }
        }
        // Targetable entities are marked first, then targeted ones, and the two sets no longer
        // overlap.
        foreach (TileEntity entity in targetable)
        {
            entity.Status.SetTargetedFromUI(EntityStatus.HighlightMode.Targetable, targeter);
        }
        foreach (TileEntity entity in targeted)
        {
            entity.Status.SetTargetedFromUI(EntityStatus.HighlightMode.Targeted, targeter);
        }
        // The list is rebuilt on every call from the two new sets.
        highlightedEntities = new List<TileEntity>();
        highlightedEntities.AddRange(targetable);
        highlightedEntities.AddRange(targeted);
    }

    protected void ClearHighlightEntities()
    {
        // Null lists become empty lists, so every previously highlighted entity is cleared and the
        // tracked list ends up empty.
        this.SetHighlightEntities(EntityStatus.HighlightTargeter.Unspecified, null ,null);
    }
    #endregion
}
