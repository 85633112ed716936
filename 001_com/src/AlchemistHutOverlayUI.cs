/*
 * Shows one of three badges above a tracked alchemist hut. A countdown appears while a recipe is
 * crafting, a ready badge appears once the finish time has passed, and an idle badge appears when
 * nothing is crafting but at least one configured recipe can be crafted. UpdateCrafting caches the
 * entity's crafting state and finish time, at start and whenever the profile's crafting events
 * fire. Update compares that cached time with server time every frame. The idle check goes through
 * HasRecipeAvailable, which rescans the recipe list at most once per ten seconds.
 */
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class AlchemistHutOverlayUI : CanvasBuildingOverlayUI
{
    /// <summary>
    /// Throttle interval for HasRecipeAvailable; between rescans it returns the cached answer.
    /// </summary>
    private const double MIN_SECONDS_BETWEEN_CRAFTING_CHECK = 10.0;

    public UILabel TimeLabel;

    [SerializeField] private GameObject inProgress;
    [SerializeField] private GameObject readyToCollect;
    [SerializeField] private GameObject idle;

    /// <summary>
    /// Null when the tracked entity has no crafting state, which sends Update to the idle branch.
    /// </summary>
    private CraftingRecipeTO craftingRecipe;
    private DateTime craftingFinishTime;
    private bool cachedHasRecipeAvailable;
    /// <summary>
    /// Starting at DateTime.MinValue makes the first HasRecipeAvailable call rescan, because the
    /// elapsed time is then huge.
    /// </summary>
    private DateTime timeOfLastHasRecipeCheck = DateTime.MinValue;

    protected override void Start()
    {
        base.Start();
        // All badges start hidden, and Update picks the visible one on the next frame.
        GameObjectUtils.SetActiveIfExists(inProgress, false);
        GameObjectUtils.SetActiveIfExists(idle, false);
        GameObjectUtils.SetActiveIfExists(readyToCollect, false);
        // State is read before subscribing, so a recipe that is already running shows at once.
        UpdateCrafting();

        // OnDestroy removes these handlers under the same session and profile check.
        if(Session.Exists && Session.Instance.Profile!=null)
        {
            PlayerCrafting crafting = Session.Instance.Profile.Crafting;
            crafting.CraftingStarted += HandleCraftingStarted;
            crafting.CraftingFinished += HandleCraftingFinished;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if(Session.Exists && Session.Instance.Profile!=null)
        {
            PlayerCrafting crafting = Session.Instance.Profile.Crafting;
            crafting.CraftingStarted -= HandleCraftingStarted;
            crafting.CraftingFinished -= HandleCraftingFinished;
        }
    }

    /// <summary>
    /// Tells the base class to hide this overlay while the hut's building work is in progress.
    /// </summary>
    protected override bool HideWhenWorkInProgress()
    {
        return true;
    }

    void HandleCraftingStarted (string recipeId, int craftingEntityId)
    {
        UpdateCrafting();
    }

    void HandleCraftingFinished (string recipeId, int craftingEntityId)
    {
        UpdateCrafting();
    }

    protected void Update()
    {
        // Placeholder entities show no badge at all, and this check takes priority over any
        // crafting state.
        if(TrackingEntity!=null && TrackingEntity.Selectable!=null && TrackingEntity.Selectable.Placeholder)
        {
            GameObjectUtils.SetActiveIfExists(idle, false);
            GameObjectUtils.SetActiveIfExists(inProgress, false);
            GameObjectUtils.SetActiveIfExists(readyToCollect, false);
        }
        else if(TrackingEntity!=null && craftingRecipe!=null)
        {
            // Example: a recipe started at server time T with a 600-second template finishes at
            // T+600. At T+590 timeLeft is 10 seconds and the countdown shows; at T+600 or later
            // the ready badge shows instead.
            TimeSpan timeLeft = craftingFinishTime - Wolf.BasicServerTime.Instance.GetCurrentTime();
            if(timeLeft.TotalSeconds > 0)
            {
                GameObjectUtils.SetActiveIfExists(idle, false);
                GameObjectUtils.SetActiveIfExists(inProgress, true);
                GameObjectUtils.SetActiveIfExists(readyToCollect, false);
                if (TimeLabel)
                {
                    TimeLabel.text = DateUtils.CreateFriendlyTimeSpanString(timeLeft);
                }
            }
            else
            {
                GameObjectUtils.SetActiveIfExists(idle, false);
                GameObjectUtils.SetActiveIfExists(inProgress, false);
                GameObjectUtils.SetActiveIfExists(readyToCollect, true);
            }
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(inProgress, false);
            GameObjectUtils.SetActiveIfExists(readyToCollect, false);
            GameObjectUtils.SetActiveIfExists(idle, HasRecipeAvailable());
        }
    }

    private bool HasRecipeAvailable()
    {
        // Only update the value every so many seconds
        TimeSpan timeSinceLastUpdate = (DateTime.Now - timeOfLastHasRecipeCheck);
        // Example: calls at 0 s and 4 s share one scan, and the next scan runs only once 10
        // seconds have passed since the last one.
        if(timeSinceLastUpdate.TotalSeconds >= MIN_SECONDS_BETWEEN_CRAFTING_CHECK)
        {
            timeOfLastHasRecipeCheck = DateTime.Now;
            bool foundUnlockedRecipe = false;
            // A recipe counts only when its requirement, ownership and time-window checks all
            // pass. The loop keeps going after a match, but the result is only true or false.
            foreach(CraftingRecipeTemplate recipe in Config.Shared.craftingRecipes)
            {
                bool meetsReqs = Requirements.Eval(recipe.craftRequirement);
                bool isOwned = PlayerCrafting.IsRecipeOwned(recipe);
                bool isWithinTimeBounds = PlayerCrafting.IsTimeWithinBounds(recipe);
                if(meetsReqs && isOwned && isWithinTimeBounds)
                {
                    foundUnlockedRecipe = true;
                }
            }
            cachedHasRecipeAvailable = foundUnlockedRecipe;
        }
        return cachedHasRecipeAvailable;
    }

    private void UpdateCrafting()
    {
        if(Session.Exists && Session.Instance.Profile!=null && TrackingEntity!=null)
        {
            // Reassigned on every call, so a null lookup after crafting ends clears the cached
            // state and Update returns to the idle branch.
            craftingRecipe = Session.Instance.Profile.Crafting.FindCraftingRecipeState(TrackingEntity);
            if(craftingRecipe!=null)
            {
                CraftingRecipeTemplate recipeTemplate = Config.Shared.GetCraftingRecipeById(craftingRecipe.recipeId);
                if(recipeTemplate!=null)
                {
                    // startTime is a Unix timestamp; converting it and adding the template's
                    // craftingTimeSecs gives the moment Update compares with server time.
                    craftingFinishTime = DateUtils.UnixTimeStampToDateTime(craftingRecipe.startTime).AddSeconds(recipeTemplate.craftingTimeSecs);
                }
            }
        }
    }

    public void OnReadyClicked()
    {
        if(TrackingEntity!=null && craftingRecipe!=null)
        {
            CraftingRecipeTemplate recipeTemplate = Config.Shared.GetCraftingRecipeById(craftingRecipe.recipeId);
            // Collection is handed to the command sequence along with the template and the entity;
            // this method changes no overlay state itself.
            comms.FinishCraftingCommand.StartSequence(recipeTemplate, TrackingEntity);
        }
    }

    public static AlchemistHutOverlayUI Create( TileEntity entity )
    {
        // Returns null when the prefab fails to load or no world view is current. A prefab lacking
        // this component logs an error and also yields null.
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.alchemyHutOverlay);
        if(prefab && WorldView.Current)
        {
            AlchemistHutOverlayUI ui = WorldView.Current.AddOverlayUiPrefab<AlchemistHutOverlayUI>(prefab);
            if(ui!=null)
            {
                // Track runs right after instantiation, before Unity calls Start, so the base
                // Start already sees the tracked entity.
                ui.Track(entity);
            }
            else
            {
                Logger.Error(LoggerTag.UI, "Not AlchemistHutOverlayUI.");
            }
            return ui;
        }
        return null;
    }

    /// <summary>
    /// Both the idle and in-progress badges select the hut in the world editor, opening its normal
    /// selection.
    /// </summary>
    public void OnIdleClicked()
    {
        if (TrackingEntity != null)
        {
            TileWorld world = WorldView.Current.World;
            if (world != null)
            {
                WorldEditor editor = world.Editor;
                if (editor != null)
                {
                    editor.Select(TrackingEntity);
                }
            }
        }
    }

    public void InProgressClicked()
    {
        if (TrackingEntity != null)
        {
            TileWorld world = WorldView.Current.World;
            if (world != null)
            {
                WorldEditor editor = world.Editor;
                if (editor != null)
                {
                    editor.Select(TrackingEntity);
                }
            }
        }
    }
}
