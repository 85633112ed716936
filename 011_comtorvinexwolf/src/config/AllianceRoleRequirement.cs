namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of AllianceRoleRequirement stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// A requirement subtype whose own data sits in a sub-message of the shared requirement record.
	/// </summary>
	public class AllianceRoleRequirement : RequirementTemplate {
		public AllianceRoleRequirementTO allianceRoleRequirementTO;

		public AllianceRole role { get { return allianceRoleRequirementTO.role == null ? null : root.GetAllianceRoleConfigById(allianceRoleRequirementTO.role); } }
		protected AllianceRoleRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base) { }


		public static AllianceRoleRequirement CreateStub(GameConfig root, RequirementTemplateTO _base) {
			return new AllianceRoleRequirement(root, _base);
		}

		/// <summary>
		/// Fills the base part first. The subtype data is taken only when that sub-message is
		/// present; otherwise allianceRoleRequirementTO keeps its previous value, and role throws
		/// while it is still null.
		/// </summary>
		public override void Populate(RequirementTemplateTO _base) {
			base.Populate(_base);
			if (_base != null && _base.AllianceRoleRequirement != null) Populate(_base.AllianceRoleRequirement);
		}

		public void Populate(AllianceRoleRequirementTO allianceRoleRequirementTO) {
			this.allianceRoleRequirementTO = allianceRoleRequirementTO;
		}

	}
#endif

	public class AllianceRoleRequirementTO : global::ProtoBuf.IExtensible {
		public AllianceRoleRequirementTO() { }

		public string role = "";
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
