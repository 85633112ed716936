/*
 * Builds a UI context from the world editor's edit mode and single selected building and pushes it
 * into the session while this world is primary, and redistributes gold across the world when the
 * user's gold or gold storage cap changes. SetWorld subscribes to the user owner's resource
 * events, promotion subscribes to editor events and marks the context dirty, and Tick does the
 * pending work through two flags. Demotion unsubscribes from the editor, removes the context from
 * the session and drops it.
 */
using com.torvinex.wolf.config;


public class CanvasDirector : TileWorldComponent
{
	public MyCanvasContext context { get; private set; }
	/// <summary>
	/// Starts true so the first Tick distributes gold once before any change event has arrived.
	/// </summary>
	private bool resourceInvalidated = true;
	/// <summary>
	/// Set again on promotion, so the context is rebuilt and pushed on the next Tick rather than
	/// inside the promotion call.
	/// </summary>
	private bool needsToUpdateContext = true;
	
	
	
	public CanvasDirector ()
	{
	}

	public override void SetWorld(TileWorld world)
	{
		base.SetWorld(world);

		Owners.UserOwner.ResourceGained += HandleResourceGained;
		Owners.UserOwner.GoldStorageCapChanged += HandleGoldStorageCapChanged;
	}

	public override void OnPromotedToPrimaryWorld()
	{
		WorldEditor editor = World.Editor;
		if(editor != null)
		{
			editor.EditModeChanged += UpdateClientContext;
			editor.SelectionsChanged += UpdateClientContext;
		}
		else
		{
			Logger.WarnCh("actions", "Failed to find world editor component on world");
		}

		needsToUpdateContext = true;
	}

	/// <summary>
	/// Matches the editor's EditModeChanged signature; the argument is ignored because the rebuild
	/// reads editor.EditMode directly.
	/// </summary>
	private void UpdateClientContext(bool editmode)
	{
		UpdateClientContext();
	}

	/// <summary>
	/// The context object is created once and kept until demotion sets it to null, so each rebuild
	/// pushes the same instance.
	/// </summary>
	private void UpdateClientContext()
	{
		if(context == null) context = new MyCanvasContext(Config.GameHandle.Root);

		WorldEditor editor = World.Editor;
		if(editor != null)
		{
			EntitySelectable selectable = null;
			// A building test is only filled in when exactly one entity is selected and it is a
			// building; no selection or several selections clear it.
			if(editor.Selections != null && editor.Selections.Count == 1)
			{
				TileEntity zeEntity = editor.World.Entities.GetEntityById(editor.Selections[0]);
				if(zeEntity.TemplateAsBuilding != null) selectable = zeEntity.Selectable;
			}

			if(selectable != null)
			{
				context.selected = BooleanOrDontCare.True;
				// With min and max both set to the effective level, the selector matches only that
				// exact level.
				IntRange level = new IntRange(Config.GameHandle.Root);
				level.min = selectable.Building.EffectiveLevel;
				level.max = selectable.Building.EffectiveLevel;
				context.buildingSelectedTest = new BuildingSelector(Config.GameHandle.Root);
				context.buildingSelectedTest.levelRange = level;
				context.buildingSelectedTest.underConstruction = (BooleanOrDontCare)(selectable.Building.WorkInProgress ? 1 : 0);
				context.buildingSelectedTest.upgradePath_id = selectable.Template.upgradePath_id;
			}
			else
			{
				context.selected = BooleanOrDontCare.False;
				context.buildingSelectedTest = null;
			}

			context.editMode = editor.EditMode;
		}

		Session.Instance.Context.PushContext(context);

		needsToUpdateContext = false;
	}

	public override void OnDemotedFromPrimaryWorld()
	{
		if(context != null && Session.Exists)
		{
			WorldEditor editor = World.Editor;
			if(editor != null)
			{
				editor.EditModeChanged -= UpdateClientContext;
				editor.SelectionsChanged -= UpdateClientContext;
			}

			Session.Instance.Context.RemoveContext(context);
		}

		context = null;
	}

	private void HandleGoldStorageCapChanged()
	{
		resourceInvalidated = true;
	}

	private void HandleResourceGained(ResourceType type, int change)
	{
		if(type == ResourceType.Gold)
		{
			resourceInvalidated = true;
		}
	}

	public override void Tick(float deltaTme)
	{
		base.Tick(deltaTme);

		if(needsToUpdateContext)
		{
			UpdateClientContext();
		}

		if(resourceInvalidated)
		{
			DistributeResource();
		}
	}

	private void DistributeResource()
	{
		// The flag is cleared first, so several change events between two ticks lead to a single
		// distribution.
		resourceInvalidated = false;
		PlayerProfile profile = World.DefensiveOwner.PlayerInfo.Profile;
		if(profile != null)
		{
			ResourceDistributionUtils.Distribute(World, profile.Resources.Get(ResourceType.Gold));
		}
	}
}
