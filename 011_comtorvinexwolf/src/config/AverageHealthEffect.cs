namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of AverageHealthEffect stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Holds only a range and target filters and resolves no references.
	/// </summary>
	public class AverageHealthEffect {
		protected GameConfig root;
		public AverageHealthEffectTO averageHealthEffectTO;

		public float range { get { return averageHealthEffectTO.range; } }
		/// <summary>
		/// Both flag lists and the targets come back as the record's own arrays.
		/// </summary>
		public AbilityTargets[] targets { get { return averageHealthEffectTO.targets; } }
		public string[] targetableFlags { get { return averageHealthEffectTO.targetableFlags; } }
		public string[] notTargetableFlags { get { return averageHealthEffectTO.notTargetableFlags; } }
		protected AverageHealthEffect(GameConfig root, AverageHealthEffectTO averageHealthEffectTO) { this.root = root; this.averageHealthEffectTO = averageHealthEffectTO; }


		public static AverageHealthEffect CreateStub(GameConfig root, AverageHealthEffectTO averageHealthEffectTO) {
			return new AverageHealthEffect(root, averageHealthEffectTO);
		}

		public void Populate(AverageHealthEffectTO averageHealthEffectTO) {
			this.averageHealthEffectTO = averageHealthEffectTO;
		}

	}
#endif

	public class AverageHealthEffectTO : global::ProtoBuf.IExtensible {
		public AverageHealthEffectTO() { }

		public float range = 0f;
		public AbilityTargets[] targets = new AbilityTargets[0];
		public string[] targetableFlags = new string[0];
		public string[] notTargetableFlags = new string[0];
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
