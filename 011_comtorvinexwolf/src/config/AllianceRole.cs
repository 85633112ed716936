namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of AllianceRole stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Wraps a role record. The roles a holder may change others to are resolved by id into shared
	/// AllianceRole instances.
	/// </summary>
	public class AllianceRole {
		protected GameConfig root;
		public AllianceRoleTO allianceRoleTO;

		public string id { get { return allianceRoleTO.id; } }
		public bool approveJoiner { get { return allianceRoleTO.approveJoiner; } }
		public uint maxLimit { get { return allianceRoleTO.maxLimit; } }
		/// <summary>
		/// Null until Populate runs. Afterwards it has one slot per id, in the order the record
		/// lists them.
		/// </summary>
		public AllianceRole[] changeRoles;
		public PerkModifierType perkModifierType { get { return allianceRoleTO.perkModifierType; } }
		public bool canChangeFlag { get { return allianceRoleTO.canChangeFlag; } }
		public bool canChangeSettings { get { return allianceRoleTO.canChangeSettings; } }
		public UnityAsset icon { get { return allianceRoleTO.icon == null ? null : root.GetUnityAssetById(allianceRoleTO.icon); } }
		public string color { get { return allianceRoleTO.color; } }
		public int warRelevance { get { return allianceRoleTO.warRelevance; } }
		protected AllianceRole(GameConfig root, AllianceRoleTO allianceRoleTO) { this.root = root; this.allianceRoleTO = allianceRoleTO; }


		public static AllianceRole CreateStub(GameConfig root, AllianceRoleTO allianceRoleTO) {
			return new AllianceRole(root, allianceRoleTO);
		}

		/// <summary>
		/// Looks up each changeRoles id in the root. A role may list itself, which gives a
		/// reference back to the same shared instance.
		/// </summary>
		public void Populate(AllianceRoleTO allianceRoleTO) {
			this.allianceRoleTO = allianceRoleTO;
			{ var _in = allianceRoleTO.changeRoles; if (_in != null) { var n = _in.Length; this.changeRoles = new AllianceRole[n]; for (int i = 0; i < n; i++) { this.changeRoles[i] = root.GetAllianceRoleConfigById(_in[i]); } } }
		}

	}
#endif

	public class AllianceRoleTO : global::ProtoBuf.IExtensible {
		public AllianceRoleTO() { }

		public string id = "";
		public bool approveJoiner = false;
		public bool inviteJoiner = false;
		public string icon = "";
		public uint maxLimit = 0;
		public string perks = "";
		/// <summary>
		/// Role ids are used as keys into the root's role table. Duplicate ids here give duplicate
		/// entries in changeRoles.
		/// </summary>
		public string[] changeRoles = new string[0];
		public PerkModifierType perkModifierType = PerkModifierType.Unassigned;
		public bool canChangeFlag = false;
		public bool canChangeSettings = false;
		public bool canChangeName = false;
		public AllianceRoleKingdomRaidMode kingdomRaidMode = AllianceRoleKingdomRaidMode.AllowOnRaidMap;
		public string color = "";
		public int warRelevance = 0;
		public bool privateRole = false;
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
