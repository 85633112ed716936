using com.torvinex.wolf.config;
using ProtoBuf;

#pragma warning disable 1591, 0612, 3021
#region Designer generated code

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel 
{
    /// <summary>
    /// Deserializes a BaseActionTO from a protobuf-net reader, merging into the given instance when
    /// one is passed. The instance may be null on entry; a new BaseActionTO is created only when
    /// the first field arrives or, if the stream holds no fields, at the end, so the method never
    /// returns null. Each known field number from 10 to 53 fills exactly one action property; any
    /// other number is kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.BaseActionTO Read(global::com.torvinex.wolf.config.BaseActionTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero when the current message or sub-message ends, so the loop
        // stops at the end of this object's bytes and does not read into the parent. Fields may
        // arrive in any order, and a field may repeat.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            global::ProtoBuf.SubItemToken token_compare;
            // Fields 10 to 53 are tested one at a time in ascending order, and each branch ends in
            // continue. A new action kind needs its own branch before the fallback at the bottom,
            // or its bytes go into extension data and its property stays unset.
            if (10 == num)
            {
                // The object is created lazily, so a caller that passes null gets a fresh object
                // only once data shows up. The same null check appears in every branch because any
                // field may be the first one read.
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					// NoteObject registers the new object with the reader before any nested data
					// is read. This lets object references met later in the stream resolve to this
					// instance. Moving it after the nested Read would register the object too
					// late.
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                // Holds the target object in a local so the nested result is assigned to the same
                // object that was current when this field began.
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                // The current value, which may be null, is handed to the nested Read. A repeated
                // field 10 therefore merges into the existing HighlightUiActionTO instead of
                // replacing it, which matches protobuf's merge rule for embedded messages.
                global::com.torvinex.wolf.config.HighlightUiActionTO highlightUiAction = instance.HighlightUiAction;
                // StartSubItem reads the length prefix and limits the reader to the nested
                // message. The token has to be passed back to EndSubItem, and the two calls must
                // stay paired around the nested Read, or the outer loop would lose its place in
                // the stream.
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.HighlightUiActionTO declaredInstance = Read(highlightUiAction, source);
                // EndSubItem checks that the nested reader stopped exactly at the sub-message
                // boundary, and restores the outer limit so the next field header comes from this
                // message.
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                // The existing property is replaced only when the nested Read returned an object.
                // A null result leaves the previous value as it was.
                if (declaredInstance != null)
                {
                    local.HighlightUiAction = declaredInstance;
                }
                continue;
            }
            // Field 11 follows the same create, merge and assign steps as field 10, here for
            // HighlightBuildingAction.
            if (11 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                // An existing HighlightBuildingActionTO is passed in, so repeated occurrences of
                // field 11 merge into one object.
                global::com.torvinex.wolf.config.HighlightBuildingActionTO highlightBuildingAction = instance.HighlightBuildingAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.HighlightBuildingActionTO declaredInstance = Read(highlightBuildingAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.HighlightBuildingAction = declaredInstance;
                }
                continue;
            }
            // Field 12 fills PromptAction in the same way.
            if (12 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.PromptActionTO promptAction = instance.PromptAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.PromptActionTO declaredInstance = Read(promptAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.PromptAction = declaredInstance;
                }
                continue;
            }
            // Field 13 fills SetSwitchAction.
            if (13 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.SetSwitchActionTO setSwitchAction = instance.SetSwitchAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.SetSwitchActionTO declaredInstance = Read(setSwitchAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.SetSwitchAction = declaredInstance;
                }
                continue;
            }
            // Field 14 fills GotoHomeworldAction.
            if (14 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.GotoHomeworldActionTO gotoHomeworldAction = instance.GotoHomeworldAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.GotoHomeworldActionTO declaredInstance = Read(gotoHomeworldAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.GotoHomeworldAction = declaredInstance;
                }
                continue;
            }
            // Field 15 fills GotoCampaignAction.
            if (15 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.GotoCampaignActionTO gotoCampaignAction = instance.GotoCampaignAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.GotoCampaignActionTO declaredInstance = Read(gotoCampaignAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.GotoCampaignAction = declaredInstance;
                }
                continue;
            }
            // Field 16 fills SetHudAction.
            if (16 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.SetHudActionTO setHudAction = instance.SetHudAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.SetHudActionTO declaredInstance = Read(setHudAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.SetHudAction = declaredInstance;
                }
                continue;
            }
            // Field 17 fills WorldAbilityAction.
            if (17 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.WorldAbilityActionTO worldAbilityAction = instance.WorldAbilityAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.WorldAbilityActionTO declaredInstance = Read(worldAbilityAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.WorldAbilityAction = declaredInstance;
                }
                continue;
            }
            // Field 18 fills WorldVariableAction.
            if (18 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.WorldVariableActionTO worldVariableAction = instance.WorldVariableAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.WorldVariableActionTO declaredInstance = Read(worldVariableAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.WorldVariableAction = declaredInstance;
                }
                continue;
            }
            // Field 19 fills WorldWaitAction.
            if (19 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.WorldWaitActionTO worldWaitAction = instance.WorldWaitAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.WorldWaitActionTO declaredInstance = Read(worldWaitAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.WorldWaitAction = declaredInstance;
                }
                continue;
            }
            // Field 20 fills WorldPauseAction.
            if (20 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.WorldPauseActionTO worldPauseAction = instance.WorldPauseAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.WorldPauseActionTO declaredInstance = Read(worldPauseAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.WorldPauseAction = declaredInstance;
                }
                continue;
            }
            // Field 21 fills PanCameraAction.
            if (21 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.PanCameraActionTO panCameraAction = instance.PanCameraAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.PanCameraActionTO declaredInstance = Read(panCameraAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.PanCameraAction = declaredInstance;
                }
                continue;
            }
            // Field 22 fills LockCameraAction.
            if (22 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.LockCameraActionTO lockCameraAction = instance.LockCameraAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.LockCameraActionTO declaredInstance = Read(lockCameraAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.LockCameraAction = declaredInstance;
                }
                continue;
            }
            // Field 23 fills ShakeCameraAction.
            if (23 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.ShakeCameraActionTO shakeCameraAction = instance.ShakeCameraAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.ShakeCameraActionTO declaredInstance = Read(shakeCameraAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.ShakeCameraAction = declaredInstance;
                }
                continue;
            }
            // Field 24 fills HighlightWorldAction.
            if (24 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.HighlightWorldActionTO highlightWorldAction = instance.HighlightWorldAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.HighlightWorldActionTO declaredInstance = Read(highlightWorldAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.HighlightWorldAction = declaredInstance;
                }
                continue;
            }
            // Field 25 fills OpenDialogAction.
#if SERIALIZER_011_SHAPES // no piece reads or writes OpenDialogActionTO
            if (25 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.OpenDialogActionTO openDialogAction = instance.OpenDialogAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.OpenDialogActionTO declaredInstance = Read(openDialogAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.OpenDialogAction = declaredInstance;
                }
                continue;
            }
#endif
            // Field 26 fills WorldGameEventAction.
            if (26 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.WorldGameEventActionTO worldGameEventAction = instance.WorldGameEventAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.WorldGameEventActionTO declaredInstance = Read(worldGameEventAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.WorldGameEventAction = declaredInstance;
                }
                continue;
            }
            // Field 27 fills AddUiPrefabAction.
            if (27 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.AddUiPrefabActionTO addUiPrefabAction = instance.AddUiPrefabAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.AddUiPrefabActionTO declaredInstance = Read(addUiPrefabAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.AddUiPrefabAction = declaredInstance;
                }
                continue;
            }
            // Field 28 fills SetDeployZone. Its type name has no "Action" suffix, but it is read
            // the same way as the others.
            if (28 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.SetDeployZoneTO setDeployZone = instance.SetDeployZone;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.SetDeployZoneTO declaredInstance = Read(setDeployZone, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.SetDeployZone = declaredInstance;
                }
                continue;
            }
            // Field 29 fills ZoomCameraAction.
            if (29 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.ZoomCameraActionTO zoomCameraAction = instance.ZoomCameraAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.ZoomCameraActionTO declaredInstance = Read(zoomCameraAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.ZoomCameraAction = declaredInstance;
                }
                continue;
            }
            // Field 30 fills SetTitanGivenAction.
            if (30 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.SetTitanGivenActionTO setTitanGivenAction = instance.SetTitanGivenAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.SetTitanGivenActionTO declaredInstance = Read(setTitanGivenAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.SetTitanGivenAction = declaredInstance;
                }
                continue;
            }
            // Field 31 fills WaitAction, which is separate from WorldWaitAction in field 19.
            if (31 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.WaitActionTO waitAction = instance.WaitAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.WaitActionTO declaredInstance = Read(waitAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.WaitAction = declaredInstance;
                }
                continue;
            }
            // Field 32 fills InvalidateContextAction.
            if (32 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.InvalidateContextActionTO invalidateContextAction = instance.InvalidateContextAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.InvalidateContextActionTO declaredInstance = Read(invalidateContextAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.InvalidateContextAction = declaredInstance;
                }
                continue;
            }
            // Field 33 fills RemoveUiPrefabAction, which pairs with field 27.
            if (33 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.RemoveUiPrefabActionTO removeUiPrefabAction = instance.RemoveUiPrefabAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.RemoveUiPrefabActionTO declaredInstance = Read(removeUiPrefabAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.RemoveUiPrefabAction = declaredInstance;
                }
                continue;
            }
            // Field 34 fills ActivateUiAction.
            if (34 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.ActivateUiActionTO activateUiAction = instance.ActivateUiAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.ActivateUiActionTO declaredInstance = Read(activateUiAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.ActivateUiAction = declaredInstance;
                }
                continue;
            }
            // Field 35 fills ManaAction.
            if (35 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.ManaActionTO manaAction = instance.ManaAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.ManaActionTO declaredInstance = Read(manaAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.ManaAction = declaredInstance;
                }
                continue;
            }
            // Field 36 fills CloseDialogAction, which pairs with field 25.
            if (36 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.CloseDialogActionTO closeDialogAction = instance.CloseDialogAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.CloseDialogActionTO declaredInstance = Read(closeDialogAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.CloseDialogAction = declaredInstance;
                }
                continue;
            }
            // Field 37 fills ShowNewsFeedStoryAction.
            if (37 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.ShowNewsFeedStoryActionTO showNewsFeedStoryAction = instance.ShowNewsFeedStoryAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.ShowNewsFeedStoryActionTO declaredInstance = Read(showNewsFeedStoryAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.ShowNewsFeedStoryAction = declaredInstance;
                }
                continue;
            }
            // Field 38 fills GotoShopAction.
            if (38 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.GotoShopActionTO gotoShopAction = instance.GotoShopAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.GotoShopActionTO declaredInstance = Read(gotoShopAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.GotoShopAction = declaredInstance;
                }
                continue;
            }
            // Field 39 fills AnalyticAction.
            if (39 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.AnalyticActionTO analyticAction = instance.AnalyticAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.AnalyticActionTO declaredInstance = Read(analyticAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.AnalyticAction = declaredInstance;
                }
                continue;
            }
            // Field 40 fills DemonstrateDragAction.
            if (40 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.DemonstrateDragActionTO demonstrateDragAction = instance.DemonstrateDragAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.DemonstrateDragActionTO declaredInstance = Read(demonstrateDragAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.DemonstrateDragAction = declaredInstance;
                }
                continue;
            }
            // Field 41 fills GotoWorldMapAction.
            if (41 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.GotoWorldMapActionTO gotoWorldMapAction = instance.GotoWorldMapAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.GotoWorldMapActionTO declaredInstance = Read(gotoWorldMapAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.GotoWorldMapAction = declaredInstance;
                }
                continue;
            }
            // Field 42 fills UseBoostAction.
            if (42 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.UseBoostActionTO useBoostAction = instance.UseBoostAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.UseBoostActionTO declaredInstance = Read(useBoostAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.UseBoostAction = declaredInstance;
                }
                continue;
            }
            // Field 43 fills GiveSquadsAction.
            if (43 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.GiveSquadsActionTO giveSquadsAction = instance.GiveSquadsAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.GiveSquadsActionTO declaredInstance = Read(giveSquadsAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.GiveSquadsAction = declaredInstance;
                }
                continue;
            }
            // Field 44 fills WorldBattleParamsAction.
            if (44 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.WorldBattleParamsActionTO worldBattleParamsAction = instance.WorldBattleParamsAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.WorldBattleParamsActionTO declaredInstance = Read(worldBattleParamsAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.WorldBattleParamsAction = declaredInstance;
                }
                continue;
            }
            // Field 45 fills ChooseAdvisorAction.
            if (45 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.ChooseAdvisorActionTO chooseAdvisorAction = instance.ChooseAdvisorAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.ChooseAdvisorActionTO declaredInstance = Read(chooseAdvisorAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.ChooseAdvisorAction = declaredInstance;
                }
                continue;
            }
            // Field 46 fills RandomNameAction.
            if (46 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.RandomNameActionTO randomNameAction = instance.RandomNameAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.RandomNameActionTO declaredInstance = Read(randomNameAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.RandomNameAction = declaredInstance;
                }
                continue;
            }
            // Field 47 fills EndBattleAction.
            if (47 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.EndBattleActionTO endBattleAction = instance.EndBattleAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.EndBattleActionTO declaredInstance = Read(endBattleAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.EndBattleAction = declaredInstance;
                }
                continue;
            }
            // Field 48 fills AskForPushPermissionAction.
            if (48 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.AskForPushPermissionActionTO askForPushPermissionAction = instance.AskForPushPermissionAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.AskForPushPermissionActionTO declaredInstance = Read(askForPushPermissionAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.AskForPushPermissionAction = declaredInstance;
                }
                continue;
            }
            // Field 49 fills GotoURLAction.
            if (49 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.GotoURLActionTO gotoURLAction = instance.GotoURLAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.GotoURLActionTO declaredInstance = Read(gotoURLAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.GotoURLAction = declaredInstance;
                }
                continue;
            }
            // Field 50 fills StoreDirectionAction.
            if (50 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.StoreDirectionActionTO storeDirectionAction = instance.StoreDirectionAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.StoreDirectionActionTO declaredInstance = Read(storeDirectionAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.StoreDirectionAction = declaredInstance;
                }
                continue;
            }
            // Field 51 fills FakeBattleTimeAction.
            if (51 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.FakeBattleTimeActionTO fakeBattleTimeAction = instance.FakeBattleTimeAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.FakeBattleTimeActionTO declaredInstance = Read(fakeBattleTimeAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.FakeBattleTimeAction = declaredInstance;
                }
                continue;
            }
            // Field 52 fills ShowReplayAction.
            if (52 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.ShowReplayActionTO showReplayAction = instance.ShowReplayAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.ShowReplayActionTO declaredInstance = Read(showReplayAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.ShowReplayAction = declaredInstance;
                }
                continue;
            }
            // Field 53 is the highest field number handled here and fills
            // SpawnCanvasEnvironmentalVfxAction. Numbers above 53 and below 10 fall through to the
            // extension data path below.
            if (53 == num)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                    instance = objectInstance;
                }
                global::com.torvinex.wolf.config.BaseActionTO local = instance;
                global::com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO spawnCanvasEnvironmentalVfxAction = instance.SpawnCanvasEnvironmentalVfxAction;
                token_compare = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO declaredInstance = Read(spawnCanvasEnvironmentalVfxAction, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token_compare, source);
                if (declaredInstance != null)
                {
                    local.SpawnCanvasEnvironmentalVfxAction = declaredInstance;
                }
                continue;
            }
            // Any field number without a branch ends up here. An object is still needed to hold
            // the extension data, so one is created even when unknown fields are the only content.
            if (instance == null)
            {
                global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
				global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
                instance = objectInstance;
            }
            // AppendExtensionData consumes the unknown field's bytes and stores them on the
            // instance. This keeps the reader aligned on the next header, and lets the data be
            // written back out later instead of being dropped.
            source.AppendExtensionData(instance);
        }
        // Covers an empty message, where the loop never ran: the caller still gets a new,
        // registered BaseActionTO with every action property left at its default.
        if (instance == null)
        {
            global::com.torvinex.wolf.config.BaseActionTO objectInstance = new global::com.torvinex.wolf.config.BaseActionTO();
			global::ProtoBuf.ProtoReader.NoteObject(objectInstance, source);
            instance = objectInstance;
        }
        // The result is the caller's instance when one was passed in, and otherwise the object
        // created above; it is never null.
        return instance;
    }
}
#endregion

#pragma warning restore 1591, 0612, 3021
