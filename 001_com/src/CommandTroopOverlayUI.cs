/*
 * Shows a command button above a commandable entity in the world view. The image given to Set
 * fills as the cooldown elapses, and labels show the remaining ammo and seconds. The button pulses
 * and accepts presses only when the fill is complete and ammo remains. Presses on the hit collider
 * are forwarded to the Pressed event. Each LateUpdate moves the button over the entity and scales
 * it by the camera field of view, and destroys it once the world view, the commandable or its
 * entity is gone.
 */
using UnityEngine;
using System;
using Holoville.HOTween;

public class CommandTroopOverlayUI : MonoBehaviour
{
    private CommandableEntityWDisplay commandable = null;

    [SerializeField] private UISprite baseSprite = null;
    [SerializeField] private UISprite fillSprite = null;
    [SerializeField] private UISprite fillRing = null;
    [SerializeField] private UIWidget display = null;
    [SerializeField] private UILabel timeLeft = null;
    [SerializeField] private UILabel chargesLeft = null;
    [SerializeField] private Collider hitCollider = null;

    private Tweener tween = null;

    public event Action<bool> Pressed;

    /// <summary>
    /// Must be called before the first LateUpdate, which otherwise destroys the object because
    /// commandable is null. The same image is loaded into both the base sprite and the fill sprite.
    /// </summary>
    public void Set(CommandableEntityWDisplay commandable)
    {
        this.commandable = commandable;
        if(fillSprite)
        {
            ResourceLoader.Instance.LoadInto(fillSprite, commandable.CommandImage);
        }
        if(baseSprite)
        {
            ResourceLoader.Instance.LoadInto(baseSprite, commandable.CommandImage);
        }
    }

    void Start()
    {
        if(hitCollider!=null)
        {
            UIUtils.MakeUIPassthrough(hitCollider);
            // The listener raises Pressed for both press and release, passing the pressed state.
            UIEventListener.Get(hitCollider.gameObject).onPress = (_, pressed) => {
                if(Pressed!=null)
                {
                    Pressed(pressed);
                }
            };
        }
    }

    void Update()
    {
        if(commandable!=null)
        {
            if(chargesLeft)
            {
                // A negative ammo count blanks the label; for example, 3 shows "x3".
                chargesLeft.text = commandable.CommandAmmoLeft >= 0 ? "x" + commandable.CommandAmmoLeft : string.Empty;
            }
            if(timeLeft)
            {
                // Seconds are rounded up, so 2.1 seconds left displays as 3.
                timeLeft.text = commandable.CommandSecondsLeft >= 0 ? DateUtils.CreateFriendlyTimeSpanString(Mathf.CeilToInt(commandable.CommandSecondsLeft)) : string.Empty;
            }

            if(fillSprite)
            {
                float max = commandable.CommandCooldownSeconds;
                // Example: a 10-second cooldown with 4 seconds left gives a fill of 0.6.
                float fillAmount = (max - commandable.CommandSecondsLeft) / max;

                if(commandable.CommandAmmoLeft > 0)
                {
                    if(display)
                    {
                        display.alpha = 1;
                    }
                    if(hitCollider)
                    {
                        hitCollider.enabled = true;
                    }

                    if(fillRing)
                    {
                        fillRing.gameObject.SetActive(true);
                        fillRing.fillAmount = fillAmount;
                    }
                    // With ammo, the cooldown progress moves to the ring and the main sprite is
                    // drawn full. Without ammo, the main sprite shows the raw progress, dimmed to
                    // 0.7 alpha.
                    fillAmount = 1;
                }
                else
                {
                    if(display)
                    {
                        display.alpha = 0.7f;
                    }
                    if(hitCollider)
                    {
                        hitCollider.enabled = false;
                    }
                    GameObjectUtils.SetActiveIfExists(fillRing, false);
                }
                
                fillSprite.fillAmount = fillAmount;
                if(hitCollider)
                {
                    // Overrides the enable set above, so the collider is enabled exactly when the
                    // fill is full and charges remain.
                    hitCollider.enabled = fillAmount >= 1 && commandable.CommandAmmoLeft > 0;
                }

                if (display)
                {
                    // The whole display hides while the command is active.
                    display.gameObject.SetActive(!commandable.CommandActive);

                    // The pulse scales the display to 1.2 over half a second, yo-yoing back and
                    // forth, and is created only once per ready period.
                    if (fillAmount >= 1 && commandable.CommandAmmoLeft > 0)
                    {
                        if (tween == null)
                        {
                            var tweenParams = new TweenParms();
                            tweenParams.NewProp("localScale", Vector3.one * 1.2f);
                            tweenParams.Loops(1000000, LoopType.Yoyo);
                            tween = HOTween.To(display.transform, 0.5f, tweenParams);
                        }
                    }
                    else if (tween != null) {
                        // Rewind returns the display to its starting scale before the tween is
                        // killed and cleared, so the next ready period starts a fresh pulse.
                        tween.Rewind ();
                        tween.Kill ();
                        tween = null;
                    }
                }
            }
        }
    }

    void LateUpdate()
    {
        if(!WorldView.Current)
        {
            Destroy(gameObject);
            return;
        }

        if(commandable!=null)
        {
            if(!commandable.Entity.IsRemoved)
            {
                // Placed 6 units above the entity's projected view position and converted into UI
                // space.
                transform.position = TileViewUtils.UIPositionFromWorldView(commandable.Entity.ProjectedViewPosition + new Vector3(0, 6, 0), transform);
                // Example: a field of view of 40 gives a scale of 10/40 = 0.25, so the button
                // shrinks as the view widens.
                transform.localScale = Vector3.one * 10 / WorldView.Current.Camera.FieldOfView;
            }
            else
            {
                Destroy(gameObject);
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
