/*
 * Drives a camera-facing sprite bar for health or mana. Set scales the bar on X to the given
 * fraction. When health drops, a separate damage bar stays in place for a quarter second, then
 * shrinks at half the full width per second until it meets the health bar. SetMana switches to
 * mana mode, which hides the damage bar and colors the bar by whether the value is full.
 */
using UnityEngine;

/// <summary>
/// Represents a graphic health bar.
/// </summary>
public class HealthBar : MonoBehaviour
{
    private const float LowHealthRatio = 0.3f;

    public SpriteRenderer Bar;

    public SpriteRenderer DamageBar;
    public Color ManaBarFullColor;
    public Color ManaBarChargingColor;

    public Color EnemyColor;

    /// <summary>
    /// Current fill as last passed to Set; it starts full.
    /// </summary>
    private float Percent = 1;
    /// <summary>
    /// Width of the trailing damage bar. Update only ever moves it down toward Percent.
    /// </summary>
    private float damagePercent = 1;

    private bool isMana;

    private float damagePauseTime;

    public void Update()
    {
        if (WorldView.Current)
        {
            transform.forward = WorldView.Current.Camera.theCamera.transform.forward;
        }
        else
        {
            transform.forward = Camera.main.transform.forward;
        }

        // Example: a drop from 1 to 0.6 leaves the damage bar at 1; after the pause it takes 0.8
        // seconds to shrink to 0.6.
        if (damagePercent > Percent && Time.time > damagePauseTime)
        {
            damagePercent -= Time.deltaTime * 0.5f;

            if (damagePercent < Percent)
            {
                damagePercent = Percent;
            }
            DamageBar.transform.localScale = new Vector3(damagePercent, 1, 1);
        }
    }

    public void SetEnemy()
    {
        if (isMana)
        {
            return;
        }
        Bar.color = EnemyColor;
    }

    private void ColorMana()
    {
        if (!isMana)
        {
            return;
        }

        if (Percent >= 1)
        {
            Bar.color = ManaBarFullColor;
        }
        else
        {
            Bar.color = ManaBarChargingColor;
        }
    }

    public void SetMana()
    {
        isMana = true;
        Bar.color = ManaBarFullColor;
        DamageBar.enabled = false;
        ColorMana();
    }

    public void SetManaFull()
    {
        SetEnemy();
    }

    private void DamageValues(float percent)
    {
        // The pause restarts only when the damage bar has caught up. Hits that land while it still
        // trails keep the earlier timer.
        if (!isMana && percent < Percent)
        {
            if (Percent == damagePercent)
            {
                damagePauseTime = Time.time + 0.25f;
            }
        }
    }

    public void Set(float percent)
    {
        if (Percent != percent)
        {
            Bar.transform.localScale = new Vector3(percent, 1, 1);
            
            // Must run before Percent is overwritten, because DamageValues compares the new value
            // against the old one.
            DamageValues(percent);

            Percent = percent;

            ColorMana();
        }
    }

    /// <summary>
    /// Places the bar `height` units above the parent's position and parents it there. Returns null
    /// when the factory gives no model.
    /// </summary>
    public static HealthBar Create(Transform parent, float height)
    {
        Model model = EntityModelFactory.Instance.GetModelForAsset(Config.WorldConfig.healthBar, EntityTag.Global, parent.position + new Vector3(0, height, 0) );
        
        if(model != null)
        {
            model.transform.parent = parent;

            return model.GetComponent<HealthBar>();
        }
        return null;
    }
}
