/*
 * Colours and decorates a titan defence tower after the element of the titan in its junction.
 * OnInit subscribes to TitanChanged and refreshes; OnRelease unsubscribes. Refresh does nothing
 * until a titan with a defensive ability is present, and rebuilds only when that ability changes.
 * It replaces the current effect with the ability's tower effect prefab, or with one of the
 * serialized per-element effects when no prefab is set. It then tints the crystal sprite and the
 * light's material with the ability's colour.
 */
using com.torvinex.wolf.config;

using UnityEngine;

public class TitanDefenceViewComponent : ViewComponent
{
    /// <summary>
    /// Reset to null in OnInit, so the first Refresh that finds an ability always rebuilds the
    /// effects and tint.
    /// </summary>
    private DefensiveAbilityTemplate currentType = null;

    private EntityTitanJunction titanDefence;

    public SpriteRenderer crystalTint;
    public GameObject lightTint;

    private GameObject currentEffects;

    public GameObject fireEffects;
    public GameObject iceEffects;
    public GameObject natureEffects;
    public GameObject deathEffects;
    public GameObject lightningEffects;

    public override void OnInit()
    {
        currentType = null;
        if (Entity != null)
        {
            titanDefence = Entity.TitanJunction;
            if (titanDefence != null)
            {
                titanDefence.TitanChanged += TitanChanged;
            }
            Refresh();
        }
    }

    public override void OnRelease()
    {
        if (Entity != null && Entity.TitanJunction != null)
        {
            Entity.TitanJunction.TitanChanged -= TitanChanged;
        }
    }

    private void TitanChanged()
    {
        Refresh();
    }

    private void Refresh()
    {
        if (titanDefence == null || titanDefence.Titan == null || titanDefence.Titan.defensiveAbility == null)
        {
            return;
        }

        // Compared by reference, so a different ability object, even one with identical content,
        // triggers a rebuild.
        if (titanDefence.Titan.defensiveAbility == currentType)
        {
            return;
        }

        currentType = titanDefence.Titan.defensiveAbility;

        Color color = UnityStringUtils.GetColorFromHexString(titanDefence.Titan.defensiveAbility.colour);
        if (currentType.towerEffectPrefab != null)
        {
            Destroy(currentEffects);//hmm might need to slowly fade away, just in case a spell needs it

            // The loaded prefab is placed at the tower and parented to it, so it moves with the
            // tower and is destroyed with it.
            currentEffects = Instantiate(ResourceLoader.Instance.Load(currentType.towerEffectPrefab, false), transform.position, Quaternion.identity) as GameObject;
            currentEffects.transform.parent = transform;
        }
        else
        {
            BackCompat();//back compat old titans that have no particle system set in cms
        }

        if (crystalTint != null)
        {
                crystalTint.color = color;
        }

        if (lightTint != null)
        {
            lightTint.GetComponent<Renderer>().material.color = color;
        }
    }

    private void BackCompat()
    {
        if (currentEffects != null)
        {
            Destroy(currentEffects);//hmm might need to slowly fade away, just in case a spell needs it
        }
        
        GameObject particles = null;
        // Element types not listed here fall back to the fire effects.
        switch (titanDefence.Titan.defensiveAbility.type)
        {
            case TitanElementType.TitanElementFire:
                particles = fireEffects;
                break;
            case TitanElementType.TitanElementIce:      
                particles = iceEffects;
                break;
            case TitanElementType.TitanElementLightning:      
                particles = lightningEffects;
                break;
            case TitanElementType.TitanElementNature:      
                particles = natureEffects;
                break;
            case TitanElementType.TitanElementDeath:      
                particles = deathEffects;
                break;
            default:
                particles = fireEffects;
                break;
        }

        // If the chosen effect field is unassigned, the tower is left with no effect after the old
        // one was destroyed.
        if (particles != null)
        {
            currentEffects = Instantiate(particles, transform.position, Quaternion.identity) as GameObject;
            currentEffects.transform.parent = transform;
        }
    }
}
