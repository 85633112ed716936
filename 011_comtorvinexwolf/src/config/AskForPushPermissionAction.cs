namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of AskForPushPermissionAction stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// An action with no fields of its own. Only the presence of its sub-message tells this type
	/// apart.
	/// </summary>
	public class AskForPushPermissionAction : BaseAction {
		public AskForPushPermissionActionTO askForPushPermissionActionTO;
		protected AskForPushPermissionAction(GameConfig root, BaseActionTO _base) : base(root, _base) { }


		public static AskForPushPermissionAction CreateStub(GameConfig root, BaseActionTO _base) {
			return new AskForPushPermissionAction(root, _base);
		}

		/// <summary>
		/// Follows the same pattern as the other action subtypes: the base is filled first and then
		/// the optional subtype payload.
		/// </summary>
		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.AskForPushPermissionAction != null) Populate(_base.AskForPushPermissionAction);
		}

		public void Populate(AskForPushPermissionActionTO askForPushPermissionActionTO) {
			this.askForPushPermissionActionTO = askForPushPermissionActionTO;
		}

	}
#endif

	public class AskForPushPermissionActionTO : global::ProtoBuf.IExtensible {
		public AskForPushPermissionActionTO() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
