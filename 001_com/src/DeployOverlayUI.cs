/*
 * Shows a troop portrait or a spell image at the world point being deployed to, at a third of full
 * opacity while the spot is invalid. Every LateUpdate it converts the stored model position to
 * view space and then to a UI position. Cancelled removes it at once, and Deployed removes it
 * after 0.75 seconds.
 */
using System;
using com.torvinex.wolf.config;
using UnityEngine;

public class DeployOverlayUI : MonoBehaviour 
{
    public UIScalingSprite Sprite;
    private Vector3 worldPosition;

    public void SetTroop(TroopTemplate troopTemplate)
    {
        if (Sprite)
        {
            // Portraits scale to fill as simple sprites, whereas spell images use sliced sprites
            // without scaling.
            Sprite.Mode = UIScalingSprite.ScalingMode.ScaleToFillAuto;
            Sprite.type = UIBasicSprite.Type.Simple;
            ResourceLoader.Instance.LoadInto(Sprite, troopTemplate.portrait);
        }
    }

    public void SetSpell(SpellTemplate spell)
    {
        if (Sprite)
        {
            Sprite.Mode = UIScalingSprite.ScalingMode.Disabled;
            Sprite.type = UIBasicSprite.Type.Sliced;
            spell.LoadUiImageInto(Sprite);
        }
    }

    public void UpdatePosition(Vector3 pos, bool valid)
    {
        worldPosition = pos;

        UIPanel panel = GetComponent<UIPanel>();
        if (panel)
        {
            panel.alpha = valid ? 1f : 0.33f;
        }
    }

    public void Cancelled()
    {
        Destroy(gameObject);
    }

    public void Deployed()
    {
        Destroy(gameObject, 0.75f);
    }

    private void LateUpdate()
    {
        transform.position = TileViewUtils.UIPositionFromWorldView(TileViewUtils.ModelToView(worldPosition),
          transform);
    }
}
