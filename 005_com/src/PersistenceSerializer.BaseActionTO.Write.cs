using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Serializes one BaseActionTO as a protobuf message body; the caller has already written this
	/// message's own field header and opened its sub-item, so only the inner fields are written
	/// here. Each action kind is an optional nested message, and any number of them may be present
	/// on the same record; none excludes another.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.BaseActionTO ob, ProtoWriter dest)
	{
		// Exact type match, not an assignability check: a derived instance is rejected because
		// this writer only knows the base type's field layout, and writing a subclass through it
		// would silently drop the subclass's own members.
		if (ob.GetType() != typeof(com.torvinex.wolf.config.BaseActionTO))
		{
			// Throws, so nothing after this point runs for an unexpected subtype and no partial
			// output is written for this object.
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BaseActionTO), ob.GetType());
		}
		// Every block below follows the same pattern: a null property means the action is absent
		// and nothing at all is written for it, not even an empty message. Empty and absent
		// therefore stay distinguishable on read.
		com.torvinex.wolf.config.HighlightUiActionTO hlua = ob.HighlightUiAction;
		if (hlua != null)
		{
			// Field numbers 10 through 53 are the wire contract with stored data and with the
			// reader. Renumbering, reusing a number for a different action kind or changing a wire
			// type breaks every previously persisted record. New action kinds need a number not
			// yet in use here.
			ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
			// WireType.String marks a length-delimited field. StartSubItem reserves the length
			// prefix, and the token it returns must be passed back to EndSubItem so the writer can
			// back-fill that length once the nested body is known; skipping or reordering
			// EndSubItem corrupts every field after this one.
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(hlua, dest);
			// Dispatches to the overload for this action's concrete type, which writes only the
			// nested message's fields between the start and end of the sub-item.
			PersistenceSerializer.Write(hlua, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		// Fields are written in ascending field-number order. Protobuf readers accept any order,
		// but keeping this order makes output deterministic for identical input, which matters if
		// stored bytes are ever compared or hashed.
		com.torvinex.wolf.config.HighlightBuildingActionTO hlboa = ob.HighlightBuildingAction;
		if (hlboa != null)
		{
			ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(hlboa, dest);
			PersistenceSerializer.Write(hlboa, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.PromptActionTO promptAction = ob.PromptAction;
		if (promptAction != null)
		{
			ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(promptAction, dest);
			PersistenceSerializer.Write(promptAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.SetSwitchActionTO setSwitchAction = ob.SetSwitchAction;
		if (setSwitchAction != null)
		{
			ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(setSwitchAction, dest);
			PersistenceSerializer.Write(setSwitchAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.GotoHomeworldActionTO gotoHomeworldAction = ob.GotoHomeworldAction;
		if (gotoHomeworldAction != null)
		{
			ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(gotoHomeworldAction, dest);
			PersistenceSerializer.Write(gotoHomeworldAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.GotoCampaignActionTO gotoCampaignAction = ob.GotoCampaignAction;
		if (gotoCampaignAction != null)
		{
			ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(gotoCampaignAction, dest);
			PersistenceSerializer.Write(gotoCampaignAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.SetHudActionTO setHudAction = ob.SetHudAction;
		if (setHudAction != null)
		{
			ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(setHudAction, dest);
			PersistenceSerializer.Write(setHudAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.WorldAbilityActionTO worldAbilityAction = ob.WorldAbilityAction;
		if (worldAbilityAction != null)
		{
			ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(worldAbilityAction, dest);
			PersistenceSerializer.Write(worldAbilityAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.WorldVariableActionTO worldVariableAction = ob.WorldVariableAction;
		if (worldVariableAction != null)
		{
			ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(worldVariableAction, dest);
			PersistenceSerializer.Write(worldVariableAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.WorldWaitActionTO worldWaitAction = ob.WorldWaitAction;
		if (worldWaitAction != null)
		{
			ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(worldWaitAction, dest);
			PersistenceSerializer.Write(worldWaitAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.WorldPauseActionTO worldPauseAction = ob.WorldPauseAction;
		if (worldPauseAction != null)
		{
			ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(worldPauseAction, dest);
			PersistenceSerializer.Write(worldPauseAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.PanCameraActionTO panCameraAction = ob.PanCameraAction;
#if SERIALIZER_011_SHAPES // no piece reads or writes PanCameraActionTO
		if (panCameraAction != null)
		{
			ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(panCameraAction, dest);
			PersistenceSerializer.Write(panCameraAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
#endif
		com.torvinex.wolf.config.LockCameraActionTO lockCameraAction = ob.LockCameraAction;
		if (lockCameraAction != null)
		{
			ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(lockCameraAction, dest);
			PersistenceSerializer.Write(lockCameraAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.ShakeCameraActionTO shakeCameraAction = ob.ShakeCameraAction;
		if (shakeCameraAction != null)
		{
			ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(shakeCameraAction, dest);
			PersistenceSerializer.Write(shakeCameraAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.HighlightWorldActionTO highlightWorldAction = ob.HighlightWorldAction;
		if (highlightWorldAction != null)
		{
			ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(highlightWorldAction, dest);
			PersistenceSerializer.Write(highlightWorldAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.OpenDialogActionTO openDialogAction = ob.OpenDialogAction;
#if SERIALIZER_011_SHAPES // no piece reads or writes OpenDialogActionTO
		if (openDialogAction != null)
		{
			ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(openDialogAction, dest);
			PersistenceSerializer.Write(openDialogAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
#endif
		com.torvinex.wolf.config.WorldGameEventActionTO worldGameEventAction = ob.WorldGameEventAction;
		if (worldGameEventAction != null)
		{
			ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(worldGameEventAction, dest);
			PersistenceSerializer.Write(worldGameEventAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.AddUiPrefabActionTO addUiPrefabAction = ob.AddUiPrefabAction;
		if (addUiPrefabAction != null)
		{
			ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(addUiPrefabAction, dest);
			PersistenceSerializer.Write(addUiPrefabAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		// Property and type names here lack the Action suffix the others carry; the field is
		// handled exactly like its neighbours.
		com.torvinex.wolf.config.SetDeployZoneTO setDeployZone = ob.SetDeployZone;
		if (setDeployZone != null)
		{
			ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(setDeployZone, dest);
			PersistenceSerializer.Write(setDeployZone, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.ZoomCameraActionTO zoomCameraAction = ob.ZoomCameraAction;
		if (zoomCameraAction != null)
		{
			ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(zoomCameraAction, dest);
			PersistenceSerializer.Write(zoomCameraAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.SetTitanGivenActionTO setTitanGivenAction = ob.SetTitanGivenAction;
		if (setTitanGivenAction != null)
		{
			ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(setTitanGivenAction, dest);
			PersistenceSerializer.Write(setTitanGivenAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.WaitActionTO waitAction = ob.WaitAction;
		if (waitAction != null)
		{
			ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(waitAction, dest);
			PersistenceSerializer.Write(waitAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.InvalidateContextActionTO invalidateContextAction = ob.InvalidateContextAction;
		if (invalidateContextAction != null)
		{
			ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(invalidateContextAction, dest);
			PersistenceSerializer.Write(invalidateContextAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.RemoveUiPrefabActionTO removeUiPrefabAction = ob.RemoveUiPrefabAction;
		if (removeUiPrefabAction != null)
		{
			ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(removeUiPrefabAction, dest);
			PersistenceSerializer.Write(removeUiPrefabAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.ActivateUiActionTO activateUiAction = ob.ActivateUiAction;
		if (activateUiAction != null)
		{
			ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(activateUiAction, dest);
			PersistenceSerializer.Write(activateUiAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.ManaActionTO manaAction = ob.ManaAction;
		if (manaAction != null)
		{
			ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(manaAction, dest);
			PersistenceSerializer.Write(manaAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.CloseDialogActionTO closeDialogAction = ob.CloseDialogAction;
		if (closeDialogAction != null)
		{
			ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(closeDialogAction, dest);
			PersistenceSerializer.Write(closeDialogAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.ShowNewsFeedStoryActionTO showNewsFeedStoryAction = ob.ShowNewsFeedStoryAction;
		if (showNewsFeedStoryAction != null)
		{
			ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(showNewsFeedStoryAction, dest);
			PersistenceSerializer.Write(showNewsFeedStoryAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.GotoShopActionTO gotoShopAction = ob.GotoShopAction;
		if (gotoShopAction != null)
		{
			ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(gotoShopAction, dest);
			PersistenceSerializer.Write(gotoShopAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.AnalyticActionTO analyticAction = ob.AnalyticAction;
		if (analyticAction != null)
		{
			ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(analyticAction, dest);
			PersistenceSerializer.Write(analyticAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		// Local names vary from block to block but play no part in the output; only the field
		// number, the wire type and the Write overload chosen by the static type do.
		com.torvinex.wolf.config.DemonstrateDragActionTO demonstrateDragActionTO = ob.DemonstrateDragAction;
		if (demonstrateDragActionTO != null)
		{
			ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(demonstrateDragActionTO, dest);
			PersistenceSerializer.Write(demonstrateDragActionTO, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.GotoWorldMapActionTO gotoWorldMapAction = ob.GotoWorldMapAction;
		if (gotoWorldMapAction != null)
		{
			ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(gotoWorldMapAction, dest);
			PersistenceSerializer.Write(gotoWorldMapAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.UseBoostActionTO useBoostAction = ob.UseBoostAction;
		if (useBoostAction != null)
		{
			ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(useBoostAction, dest);
			PersistenceSerializer.Write(useBoostAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.GiveSquadsActionTO giveSquadsAction = ob.GiveSquadsAction;
		// Trailing whitespace aside, this block is identical in shape to the rest.
		if (giveSquadsAction != null) 
		{
			ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(giveSquadsAction, dest);
			PersistenceSerializer.Write(giveSquadsAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.WorldBattleParamsActionTO worldBattleParamsAction = ob.WorldBattleParamsAction;
		if (worldBattleParamsAction != null)
		{
			ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(worldBattleParamsAction, dest);
			PersistenceSerializer.Write(worldBattleParamsAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.ChooseAdvisorActionTO chooseAdvisorAction = ob.ChooseAdvisorAction;
		if (chooseAdvisorAction != null)
		{
			ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(chooseAdvisorAction, dest);
			PersistenceSerializer.Write(chooseAdvisorAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.RandomNameActionTO randomNameAction = ob.RandomNameAction;
		if (randomNameAction != null)
		{
			ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(randomNameAction, dest);
			PersistenceSerializer.Write(randomNameAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.EndBattleActionTO endBattleAction = ob.EndBattleAction;
		if (endBattleAction != null)
		{
			ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(endBattleAction, dest);
			PersistenceSerializer.Write(endBattleAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.AskForPushPermissionActionTO askForPushPermissionAction = ob.AskForPushPermissionAction;
		if (askForPushPermissionAction != null)
		{
			ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(askForPushPermissionAction, dest);
			PersistenceSerializer.Write(askForPushPermissionAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.GotoURLActionTO gotoUrlAction = ob.GotoURLAction;
		if (gotoUrlAction != null)
		{
			ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(gotoUrlAction, dest);
			PersistenceSerializer.Write(gotoUrlAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.StoreDirectionActionTO storeDirectionAction = ob.StoreDirectionAction;
		if (storeDirectionAction != null)
		{
			ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(storeDirectionAction, dest);
			PersistenceSerializer.Write(storeDirectionAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.FakeBattleTimeActionTO fakeBattleTimeAction = ob.FakeBattleTimeAction;
		if (fakeBattleTimeAction != null)
		{
			ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(fakeBattleTimeAction, dest);
			PersistenceSerializer.Write(fakeBattleTimeAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.ShowReplayActionTO showReplayAction = ob.ShowReplayAction;
		if (showReplayAction != null)
		{
			ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(showReplayAction, dest);
			PersistenceSerializer.Write(showReplayAction, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO spawnCanvasEnvironmentalVfxActionTO = ob.SpawnCanvasEnvironmentalVfxAction;
		if (spawnCanvasEnvironmentalVfxActionTO != null)
		{
			ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken tok = ProtoWriter.StartSubItem(spawnCanvasEnvironmentalVfxActionTO, dest);
			PersistenceSerializer.Write(spawnCanvasEnvironmentalVfxActionTO, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}
		// Written last so that unknown fields kept from an earlier read are re-emitted after the
		// known ones. This lets a record read by a build that predates some field numbers be
		// written back without losing them. If the object carries no extension data, nothing is
		// appended.
		ProtoWriter.AppendExtensionData(ob, dest);
	}
}
