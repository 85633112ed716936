/*
 * Shows or hides a set of crafting effect objects depending on whether the current user's crafting
 * state holds a recipe for this entity. Update counts down a timer and polls at most every half
 * second. ToggleParticles compares the requested state with the cached particlesEnabled flag and
 * only touches the objects when the state changes. InternalSetParticles then writes that cached
 * flag to every object in the array.
 */
using UnityEngine;

public sealed class AlchemyHutViewComponent : ViewComponent
{
    private const float TIME_BETWEEN_PARTICLE_UPDATES = 0.5f;

    [SerializeField]
    private GameObject[] craftingEffects = null;

    /// <summary>
    /// Starts at zero, so the first Update polls the crafting state at once.
    /// </summary>
    private float timeUntilUpdate;

    private bool particlesEnabled = false;

    private void Awake()
    {
        // particlesEnabled starts false, so this deactivates every effect object and the cached
        // flag matches what is shown.
        InternalSetParticles(false);
    }

    private void Update()
    {
        timeUntilUpdate -= Time.deltaTime;
        if (timeUntilUpdate <= 0.0f)
        {
            timeUntilUpdate = TIME_BETWEEN_PARTICLE_UPDATES;
            if (Entity != null && craftingEffects != null && craftingEffects.Length > 0 && UserProfile.Current != null && UserProfile.Current.Crafting != null)
            {
                // A non-null recipe state means this entity is currently crafting, which turns the
                // effects on.
                com.torvinex.wolf.model.CraftingRecipeTO currentCraftedItem = UserProfile.Current.Crafting.FindCraftingRecipeState(Entity);
                ToggleParticles(currentCraftedItem != null);
            }
        }
    }

    private void ToggleParticles(bool enable)
    {
        bool toggle = false;

        if (enable == true && particlesEnabled == false)
        {
            particlesEnabled = true;
            toggle = true;
        }
        else if (enable == false && particlesEnabled == true)
        {
            particlesEnabled = false;
            toggle = true;
        }

        if (toggle == true && craftingEffects != null)
        {
            InternalSetParticles(particlesEnabled);
        }
    }

    private void InternalSetParticles(bool enable)
    {
        if (craftingEffects != null)
        {
            for (int i = 0; i < craftingEffects.Length; ++i)
            {
                craftingEffects[i].SetActive(particlesEnabled);
            }
        }
    }
}
