namespace com.torvinex.wolf.config {
	using System.Collections.Generic;

#if WOLF_011_COPIES // 011's copy of AnalyticAction stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// An action that carries an event name and key/value parameters built from its sub-message.
	/// </summary>
	public class AnalyticAction : BaseAction {
		public AnalyticActionTO analyticActionTO;

		public string eventName { get { return analyticActionTO.eventName; } }
		public KeyValuePair[] parameters;
		protected AnalyticAction(GameConfig root, BaseActionTO _base) : base(root, _base) { }


		public static AnalyticAction CreateStub(GameConfig root, BaseActionTO _base) {
			return new AnalyticAction(root, _base);
		}

		/// <summary>
		/// The parameters array is rebuilt only when the AnalyticAction sub-message exists;
		/// otherwise it stays null.
		/// </summary>
		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.AnalyticAction != null) Populate(_base.AnalyticAction);
		}

		public void Populate(AnalyticActionTO analyticActionTO) {
			this.analyticActionTO = analyticActionTO;
			{ var _in = analyticActionTO.parameters; if (_in != null) { var n = _in.Length; this.parameters = new KeyValuePair[n]; for (int i = 0; i < n; i++) { this.parameters[i] = KeyValuePair.CreateAndPopulate(root, _in[i]); } } }
		}

	}
#endif

	public class AnalyticActionTO : global::ProtoBuf.IExtensible {
		public AnalyticActionTO() {}

		public string eventName = "";
		public KeyValuePairTO[] parameters = new KeyValuePairTO[0];
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
