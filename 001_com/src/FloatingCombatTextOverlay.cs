/*
 * Shows one floating combat text label that rises and fades above a world position. Create loads
 * the prefab from the world config, falling back to the shared battle config when the world config
 * has none, and adds it as an overlay UI. FloatUp starts two HOTween tweens. It then either
 * destroys the object after the lifetime or hands it back through onEnded. LateUpdate keeps the
 * label pinned to its world position on screen every frame.
 */
using com.torvinex.wolf.config;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System;
using UnityEngine;

public class FloatingCombatTextOverlay : MonoBehaviour
{
    [SerializeField]
    private UILabel label;

    public string PositionHash;

    private Transform trans;

    private Vector3 worldPosition;

    /// <summary>
    /// Shared by all instances and incremented on each FloatUp, so newer text gets a higher NGUI
    /// depth than older text.
    /// </summary>
    private static int depth;

    private Vector3 initLblPos;

    private float initLblAlpha;

    public static FloatingCombatTextOverlay Create()
    {
        UnityAsset asset = Config.WorldConfig.floatingCombatText != null ? Config.WorldConfig.floatingCombatText : Config.SharedBaked.battleConfig.floatingCombatText;
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(asset, false);
        if (prefab != null)
        {
            return WorldView.Current.AddOverlayUiPrefab<FloatingCombatTextOverlay>(prefab);
        }
        return null;
    }

    /// <summary>
    /// Captures the prefab label's starting alpha and position so a reused instance can be reset to
    /// them in FloatUp.
    /// </summary>
    void Awake()
    {
        trans = transform;

        if (label)
        {
            initLblAlpha = label.alpha;
            initLblPos = label.transform.localPosition;
        }
    }

    public void FloatUp(Vector3 worldPosition, string text, float sizeScale, Action<FloatingCombatTextOverlay> onEnded = null, float lifetime = 1.5f)
    {
        this.worldPosition = worldPosition;

        if (label)
        {
            label.text = text;
            label.depth = depth++;
            label.alpha = initLblAlpha;
            // Lifetime grows with the square of the scale. A scale of 2 with the default 1.5
            // seconds gives 6 seconds.
            lifetime *= sizeScale * sizeScale;
            Transform t = label.transform;
            t.localScale = Vector3.one * sizeScale;
            t.localPosition = initLblPos;

            // A relative move of 5 units up, spread over the full lifetime.
            HOTween.To(t, lifetime, "localPosition", new Vector3(0, 5f, 0), true, EaseType.EaseOutQuart, 0);

            // The fade waits 70% of the lifetime and then runs for the remaining 30%, so both
            // tweens finish together. With 6 seconds, the fade starts at 4.2 and lasts 1.8.
            TweenParms parms = new TweenParms().Ease(EaseType.EaseInQuad).Delay(lifetime * 0.7f);

            parms.NewProp("alpha", 0f);

            if(onEnded != null)
            {
                parms.OnComplete(p =>
                {
                    // The overlay may already have been destroyed by the time the tween completes.
                    if(this)
                    {
                        onEnded(this);
                    }
                });
            }

            HOTween.To(label, lifetime * 0.3f, parms);
        }

        // Positions the label at once so its first frame is not drawn at the prefab's old
        // location.
        LateUpdate();

        // With no callback nobody takes the object back, so it destroys itself after the lifetime.
        if(onEnded == null)
        {
            Destroy(gameObject, lifetime);
        }
    }

    protected void LateUpdate()
    {
        if (WorldView.Current)
        {
            trans.position = TileViewUtils.UIPositionFromWorldView(worldPosition, trans);
            // Scale is inversely proportional to the camera's field of view, with a 0.01 floor
            // against division by zero. A field of view of 40 gives a scale of 0.25.
            trans.localScale = Vector3.one * 10f / Mathf.Max(0.01f, WorldView.Current.Camera.FieldOfView);
        }
    }
}
