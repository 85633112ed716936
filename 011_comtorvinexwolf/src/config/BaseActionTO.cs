/*
 * Protocol-buffer message for one configured action, shaped as a set of optional sub-messages with
 * one field per action kind. BaseAction.GetFactory reads these fields in declaration order and
 * treats the first non-null one as the action's kind. Nothing here enforces that only one field is
 * set. Fields not recognised during deserialization are kept in the extension object, so they
 * survive a round trip.
 */
using System;
using ProtoBuf;

/// <summary> Provides easy way to ser/deserialize data as 'object models'.</summary>
namespace com.torvinex.wolf.config
{
	[Serializable, ProtoContract]
	public class BaseActionTO : IExtensible
	{
		public BaseActionTO() : base() { }

		/// <summary>
		/// Backing store for protobuf-net's extension data. Extensible.GetExtensionObject creates
		/// it lazily when createIfMissing is true and otherwise leaves it null.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so the method is reachable only through an
		/// IExtensible reference.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}

		/// <summary>
		/// The ProtoMember numbers are wire tags, and data already serialized depends on them, so
		/// an existing number must not be given to a different field. Each field defaults to null,
		/// which means that action kind is absent.
		/// </summary>
		[ProtoMember(1)]
		public ActivateUiActionTO ActivateUiAction = null;

		[ProtoMember(2)]
		public AddUiPrefabActionTO AddUiPrefabAction = null;

		[ProtoMember(3)]
		public AnalyticActionTO AnalyticAction = null;

		[ProtoMember(4)]
		public AskForPushPermissionActionTO AskForPushPermissionAction = null;

		[ProtoMember(5)]
		public ChooseAdvisorActionTO ChooseAdvisorAction = null;

		[ProtoMember(6)]
		public CloseDialogActionTO CloseDialogAction = null;

		[ProtoMember(7)]
		public DemonstrateDragActionTO DemonstrateDragAction = null;

		[ProtoMember(8)]
		public EndBattleActionTO EndBattleAction = null;

		[ProtoMember(9)]
		public FakeBattleTimeActionTO FakeBattleTimeAction = null;

		[ProtoMember(10)]
		public GiveSquadsActionTO GiveSquadsAction = null;

		[ProtoMember(11)]
		public GotoCampaignActionTO GotoCampaignAction = null;

		[ProtoMember(12)]
		public GotoHomeworldActionTO GotoHomeworldAction = null;

		[ProtoMember(13)]
		public GotoShopActionTO GotoShopAction = null;

		[ProtoMember(14)]
		public GotoURLActionTO GotoURLAction = null;

		[ProtoMember(15)]
		public GotoWorldMapActionTO GotoWorldMapAction = null;

		[ProtoMember(16)]
		public HighlightBuildingActionTO HighlightBuildingAction = null;

		[ProtoMember(17)]
		public HighlightUiActionTO HighlightUiAction = null;

		[ProtoMember(18)]
		public HighlightWorldActionTO HighlightWorldAction = null;

		[ProtoMember(19)]
		public InvalidateContextActionTO InvalidateContextAction = null;

		[ProtoMember(20)]
		public LockCameraActionTO LockCameraAction = null;

		[ProtoMember(21)]
		public ManaActionTO ManaAction = null;

		[ProtoMember(22)]
		public OpenDialogActionTO OpenDialogAction = null;

		[ProtoMember(23)]
		public PanCameraActionTO PanCameraAction = null;

		[ProtoMember(24)]
		public PromptActionTO PromptAction = null;

		[ProtoMember(25)]
		public RandomNameActionTO RandomNameAction = null;

		[ProtoMember(26)]
		public RemoveUiPrefabActionTO RemoveUiPrefabAction = null;

		[ProtoMember(27)]
		public SetDeployZoneTO SetDeployZone = null;

		[ProtoMember(28)]
		public SetHudActionTO SetHudAction = null;

		[ProtoMember(29)]
		public SetSwitchActionTO SetSwitchAction = null;

		[ProtoMember(30)]
		public SetTitanGivenActionTO SetTitanGivenAction = null;

		[ProtoMember(31)]
		public ShakeCameraActionTO ShakeCameraAction = null;

		[ProtoMember(32)]
		public ShowNewsFeedStoryActionTO ShowNewsFeedStoryAction = null;

		[ProtoMember(33)]
		public ShowReplayActionTO ShowReplayAction = null;

		[ProtoMember(34)]
		public SpawnCanvasEnvironmentalVfxActionTO SpawnCanvasEnvironmentalVfxAction = null;

		[ProtoMember(35)]
		public StoreDirectionActionTO StoreDirectionAction = null;

		[ProtoMember(36)]
		public UseBoostActionTO UseBoostAction = null;

		[ProtoMember(37)]
		public WaitActionTO WaitAction = null;

		[ProtoMember(38)]
		public WorldAbilityActionTO WorldAbilityAction = null;

		[ProtoMember(39)]
		public WorldBattleParamsActionTO WorldBattleParamsAction = null;

		[ProtoMember(40)]
		public WorldGameEventActionTO WorldGameEventAction = null;

		[ProtoMember(41)]
		public WorldPauseActionTO WorldPauseAction = null;

		[ProtoMember(42)]
		public WorldVariableActionTO WorldVariableAction = null;

		[ProtoMember(43)]
		public WorldWaitActionTO WorldWaitAction = null;

		/// <summary>
		/// Highest tag in this message. A new action kind needs an unused number here and a
		/// matching branch in BaseAction.GetFactory.
		/// </summary>
		[ProtoMember(44)]
		public ZoomCameraActionTO ZoomCameraAction = null;

	}
}
