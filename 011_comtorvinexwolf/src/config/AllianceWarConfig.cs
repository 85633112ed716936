namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of AllianceWarConfig stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// The war variant of a contest configuration. Its fields come from the AllianceWarConfig
	/// sub-message of the contest record.
	/// </summary>
	public class AllianceWarConfig : ContestConfigTemplate {
		public AllianceWarConfigTO allianceWarConfigTO;

		public UnityAsset declarePanel { get { return allianceWarConfigTO.declarePanel == null ? null : root.GetUnityAssetById(allianceWarConfigTO.declarePanel); } }
		public uint initialMorale { get { return allianceWarConfigTO.initialMorale; } }
		protected AllianceWarConfig(GameConfig root, ContestConfigTemplateTO _base) : base(root, _base) { }


		public static AllianceWarConfig CreateStub(GameConfig root, ContestConfigTemplateTO _base) {
			return new AllianceWarConfig(root, _base);
		}

		/// <summary>
		/// The base is filled before the subtype payload. If the payload is missing, declarePanel
		/// and initialMorale throw on read.
		/// </summary>
		public override void Populate(ContestConfigTemplateTO _base) {
			base.Populate(_base);
			if (_base != null && _base.AllianceWarConfig != null) Populate(_base.AllianceWarConfig);
		}

		public void Populate(AllianceWarConfigTO allianceWarConfigTO) {
			this.allianceWarConfigTO = allianceWarConfigTO;
		}

	}
#endif

	[global::ProtoBuf.ProtoContract(Name=@"AllianceWarConfigTO")]
	public class AllianceWarConfigTO : global::ProtoBuf.IExtensible {
		public AllianceWarConfigTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"declarePanel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string declarePanel = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"waitingPanel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string waitingPanel = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"prepPanel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string prepPanel = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inProgressPanel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string inProgressPanel = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"postPanel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string postPanel = "";
		/// <summary>
		/// Starting morale when the message leaves it out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"initialMorale", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public uint initialMorale = 5;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
