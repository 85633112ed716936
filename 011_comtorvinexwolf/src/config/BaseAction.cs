/*
 * Turns a deserialized BaseActionTO into a runtime action object. CreateAndPopulate asks
 * GetFactory for a subtype stub, chosen by which sub-message of the transfer object is set, and
 * falls back to a plain BaseAction when none is set. It then calls the virtual Populate, so the
 * chosen type can attach its own data. Each instance keeps the GameConfig root it was built with
 * and the transfer object it wraps. The constructor is protected, so outside code gets instances
 * through the factory path.
 */
using ProtoBuf;

/// <summary> Provides fast read access to all attributes. </summary>
namespace com.torvinex.wolf.config
{   
	/// <summary>
	/// Base of the action hierarchy. Subtype stubs returned by GetFactory are typed as BaseAction,
	/// so each kind derives from it and shares the root and transfer-object fields.
	/// </summary>
	public class BaseAction
	{
		
		/// <summary>
		/// Game-wide config given at construction and kept for derived types, which can resolve ids
		/// against it.
		/// </summary>
		protected GameConfig root = null;
		/// <summary>
		/// Public and overwritten by Populate, so after population it refers to the transfer object
		/// from the most recent Populate call.
		/// </summary>
		public BaseActionTO baseActionTO;

		/// <summary>
		/// Protected, so construction goes through CreateAndPopulate or a subtype's CreateStub.
		/// Both arguments are stored as given, without checks.
		/// </summary>
		protected BaseAction(GameConfig root, BaseActionTO baseActionTO)
		{
			this.root = root;
			this.baseActionTO = baseActionTO;
		}

		/// <summary>
		/// Returns null for a null transfer object and otherwise a populated action. Creation and
		/// population are separate steps, so Populate runs on the finished object with the same
		/// transfer object the constructor already stored.
		/// </summary>
		public static BaseAction CreateAndPopulate(GameConfig root, BaseActionTO baseActionTO)
		{
			BaseAction action = null;

			if (baseActionTO != null)
			{
				// Stub for the first sub-message found set. Null means the transfer object carries
				// none of the action kinds GetFactory checks.
				action = GetFactory(root, baseActionTO);
				if (action == null)
				{
					// Fallback, so a transfer object with no recognised sub-message still yields a
					// base instance instead of null.
					action = new BaseAction(root, baseActionTO);
				}

				// GetFactory may return null, but the fallback on the line above means action is
				// never null here.
				if(action != null)
				{
					// Virtual call, so it reaches the override of whichever subtype GetFactory
					// picked, if that subtype has one.
					action.Populate(baseActionTO);
				}	
			}

			return action;
		}
		
		/// <summary>
		/// Checks the sub-messages in a fixed order and builds a stub for the first non-null one.
		/// If a transfer object sets more than one, earlier checks win: with both WaitAction and
		/// ZoomCameraAction set, WaitAction.CreateStub is used and the zoom data plays no part in
		/// the choice. Adding an action kind needs a field in BaseActionTO and a branch here.
		/// </summary>
		private static BaseAction GetFactory(GameConfig root, BaseActionTO baseActionTO)
		{
			if(baseActionTO.ActivateUiAction != null)
			{
				return ActivateUiAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.AddUiPrefabAction != null)
			{
				return AddUiPrefabAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.AnalyticAction != null)
			{
				return AnalyticAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.AskForPushPermissionAction != null)
			{
				return AskForPushPermissionAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.ChooseAdvisorAction != null)
			{
				return ChooseAdvisorAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.CloseDialogAction != null)
			{
				return CloseDialogAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.DemonstrateDragAction != null)
			{
				return DemonstrateDragAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.EndBattleAction != null)
			{
				return EndBattleAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.FakeBattleTimeAction != null)
			{
				return FakeBattleTimeAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.GiveSquadsAction != null)
			{
				return GiveSquadsAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.GotoCampaignAction != null)
			{
				return GotoCampaignAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.GotoHomeworldAction != null)
			{
				return GotoHomeworldAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.GotoShopAction != null)
			{
				return GotoShopAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.GotoURLAction != null)
			{
				return GotoURLAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.GotoWorldMapAction != null)
			{
				return GotoWorldMapAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.HighlightBuildingAction != null)
			{
				return HighlightBuildingAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.HighlightUiAction != null)
			{
				return HighlightUiAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.HighlightWorldAction != null)
			{
				return HighlightWorldAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.InvalidateContextAction != null)
			{
				return InvalidateContextAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.LockCameraAction != null)
			{
				return LockCameraAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.ManaAction != null)
			{
				return ManaAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.OpenDialogAction != null)
			{
				return OpenDialogAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.PanCameraAction != null)
			{
				return PanCameraAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.PromptAction != null)
			{
				return PromptAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.RandomNameAction != null)
			{
				return RandomNameAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.RemoveUiPrefabAction != null)
			{
				return RemoveUiPrefabAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.SetDeployZone != null)
			{
				return SetDeployZone.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.SetHudAction != null)
			{
				return SetHudAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.SetSwitchAction != null)
			{
				return SetSwitchAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.SetTitanGivenAction != null)
			{
				return SetTitanGivenAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.ShakeCameraAction != null)
			{
				return ShakeCameraAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.ShowNewsFeedStoryAction != null)
			{
				return ShowNewsFeedStoryAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.ShowReplayAction != null)
			{
				return ShowReplayAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.SpawnCanvasEnvironmentalVfxAction != null)
			{
				return SpawnCanvasEnvironmentalVfxAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.StoreDirectionAction != null)
			{
				return StoreDirectionAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.UseBoostAction != null)
			{
				return UseBoostAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.WaitAction != null)
			{
				return WaitAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.WorldAbilityAction != null)
			{
				return WorldAbilityAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.WorldBattleParamsAction != null)
			{
				return WorldBattleParamsAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.WorldGameEventAction != null)
			{
				return WorldGameEventAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.WorldPauseAction != null)
			{
				return WorldPauseAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.WorldVariableAction != null)
			{
				return WorldVariableAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.WorldWaitAction != null)
			{
				return WorldWaitAction.CreateStub(root, baseActionTO);
			}
			else if(baseActionTO.ZoomCameraAction != null)
			{
				return ZoomCameraAction.CreateStub(root, baseActionTO);
			}


			// No sub-message was set, and the caller substitutes a plain BaseAction.
			return null;
			
		}

		/// <summary>
		/// Only records the transfer object. It is virtual so derived types can extend it with
		/// their own fields.
		/// </summary>
		public virtual void Populate(BaseActionTO baseActionTO)
		{
			this.baseActionTO = baseActionTO;
		}
	}
}
