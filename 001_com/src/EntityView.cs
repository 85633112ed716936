/*
 * Binds a TileEntity to its visual model in the world view. Start picks a model in one of three
 * ways: a replacement wall built from a daily campaign config, a model from EntityModelFactory
 * once that factory is ready, or this view's own GameObject when neither exists. The entity then
 * populates ViewComponents on the chosen object, and each one is wired back to this view and
 * initialized. After that the view listens for the entity's Removed and Killed events. OnDestroy
 * releases the components, unsubscribes both events and releases the model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class EntityView : MonoBehaviour
{
    public TileEntity Entity { get; private set; }

    private Model model;

    private ViewComponent[] viewComponents;

    [SerializeField] private EntityTag entityTag;

    public void SetEntity(TileEntity entity)
    {
        Entity = entity;
    }

    /// <summary>
    /// Runs as a coroutine so it can wait frames for the model factory. Nothing is set up unless
    /// SetEntity was called before Start and a current world view exists.
    /// </summary>
    private IEnumerator Start()
    {
        if (Entity != null && WorldView.Current)
        {
            // An entity that was removed before the first frame gets no view at all.
            if (Entity.IsRemoved)
            {
                Destroy(gameObject);
                yield break;
            }

            // Subscribed before any yield. A removal during the factory wait still reaches
            // HandleRemoved, but viewComponents is still null then, so that early removal does not
            // destroy the view.
            Entity.Removed += HandleRemoved;

            model = SpawnReplacementModel();

            // Only templates with a prefab ask the factory, and the loop below yields one frame at
            // a time until the factory reports IsReady.
            if(!model && Entity.Template.prefab != null && EntityModelFactory.Instance)
            {
                while (!EntityModelFactory.Instance.IsReady)
                {
                    yield return null;
                }

                model = EntityModelFactory.Instance.GetModelForEntity(Entity, entityTag);
            }

            if (model)
            {
                // Models the factory has already parented stay where they are. Only unparented
                // models are moved under the entities holder.
                if (model.transform.parent == null)
                {
                    model.transform.parent = WorldView.Current.EntitiesHolder;
                }

                model.transform.position = Entity.ViewPosition;

                // ViewComponents are gathered only after PopulateViewComponents has run on the
                // same object.
                Entity.PopulateViewComponents(model.gameObject);
                viewComponents = model.GetComponents<ViewComponent>();
            }
            else
            {
                Entity.PopulateViewComponents(gameObject);
                viewComponents = gameObject.GetComponents<ViewComponent>();
            }

            // Each component receives this view and the entity before OnInit, so OnInit can use
            // both.
            for (int i = 0, l = viewComponents.Length; i < l; ++i)
            {
                var v = viewComponents[i];

                v.ParentView = this;
                v.Entity = Entity;
                v.OnInit();
            }

            // Killed is subscribed last, after every component has been initialized.
            Entity.Status.Killed += OnKilled;
        }
    }

    /// <summary>
    /// Destroys the view only when every component reports Removable. A destroyed component fails
    /// the `a &amp;&amp;` test and keeps the view alive. An empty array counts as all removable.
    /// </summary>
    private void HandleRemoved(TileEntity removed)
    {
        if (viewComponents != null)
        {
            if (Array.TrueForAll(viewComponents, a => a && a.Removable))
            {
                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// Posts the template's sound key with the "_death" suffix, then forwards the kill to each
    /// component that still exists.
    /// </summary>
    private void OnKilled(EntityStatus Status)
    {
        Sound.PostPrefixed(Entity.Template.soundKey, "_death");

        if (viewComponents != null)
        {
            foreach (var v in viewComponents)
            {
                if (v != null)
                {
                    v.OnKilled();
                }
            }
        }
    }

    /// <summary>
    /// Unity calls this even when Start exited early, so each step checks its own field for null.
    /// </summary>
    void OnDestroy()
    {
        if (viewComponents != null)
        {
            foreach (var v in viewComponents)
            {
                if (v != null)
                {
                    v.OnRelease();
                }
            }
        }
        if (Entity != null)
        {
            Entity.Removed -= HandleRemoved;
            Entity.Status.Killed -= OnKilled;
        }
        if (model != null)
        {
            model.Release();
        }
    }

    /// <summary>
    /// Returns the model's GameObject when a model was obtained, otherwise this view's own object,
    /// which is where Start put the components.
    /// </summary>
    public GameObject ModelGameObject
    {
        get
        {
            return model ? model.gameObject : gameObject;
        }
    }
    
    /// <summary>
    /// Returns a new wall instance for a large-wall entity when the active daily campaign sets
    /// overrideWall, else null. For replays the campaign comes from the replay result's
    /// dailyCampaignId; for daily-campaign PVP setups it comes from the day index.
    /// </summary>
    private Model SpawnReplacementModel()
    {
        DailyCampaign cfg = null;
        if (Entity.World.Setup is ReplayWorldSetup)
        {
            ReplayWorldSetup setup = (ReplayWorldSetup)Entity.World.Setup;
            if(!string.IsNullOrEmpty(setup.resultTo.dailyCampaignId))
            {
                cfg = Config.Shared.GetDailyCampaignById(setup.resultTo.dailyCampaignId);
            }
        }
        else if (Entity.World.Setup.GetBattleType() == BattleType.BTDailyCampaign && Entity.World.Setup is PVPWorldSetup)
        {
            PVPWorldSetup setup = (PVPWorldSetup)Entity.World.Setup;
            cfg = DailyCampaignUtils.GetDailyCampaignForDayIndex(setup.DailyCampaignDayIndex);
        }

        if (cfg != null && cfg.overrideWall != null)
        {
            var wall = Entity.FindComponent<EntityLargeWall>();
            if (wall != null)
            {
                GameObject wallAsset = ResourceLoader.Instance.Load(cfg.overrideWall, false) as GameObject;
                if (wallAsset != null)
                {
                    var asset = UnityEngine.Object.Instantiate(wallAsset, Entity.ViewPosition, wallAsset.transform.rotation) as GameObject;
                    // Because this gives the wall a parent, the parent check in Start leaves it
                    // under the factory.
                    asset.transform.parent = EntityModelFactory.Instance.transform;
                    return asset.AddComponent<Model>();
                }
            }
        }
        return null;
    }
}
