namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of AllianceRoleReward stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// A reward subtype; the target role is looked up by id each time it is read.
	/// </summary>
	public class AllianceRoleReward : BaseReward {
		public AllianceRoleRewardTO allianceRoleRewardTO;

		public AllianceRole role { get { return allianceRoleRewardTO.role == null ? null : root.GetAllianceRoleConfigById(allianceRoleRewardTO.role); } }
		protected AllianceRoleReward(GameConfig root, BaseRewardTO _base) : base(root, _base) { }


		public static AllianceRoleReward CreateStub(GameConfig root, BaseRewardTO _base) {
			return new AllianceRoleReward(root, _base);
		}

		/// <summary>
		/// Populates the base part, then copies in the subtype payload only when present. Without
		/// it allianceRoleRewardTO is left as it was.
		/// </summary>
		public override void Populate(BaseRewardTO _base) {
			base.Populate(_base);
			if (_base != null && _base.AllianceRoleReward != null) Populate(_base.AllianceRoleReward);
		}

		public void Populate(AllianceRoleRewardTO allianceRoleRewardTO) {
			this.allianceRoleRewardTO = allianceRoleRewardTO;
		}

	}
#endif

	[global::ProtoBuf.ProtoContract(Name=@"AllianceRoleRewardTO")]
	public class AllianceRoleRewardTO : global::ProtoBuf.IExtensible {
		public AllianceRoleRewardTO() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string role = "";
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
