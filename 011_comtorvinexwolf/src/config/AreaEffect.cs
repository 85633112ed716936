namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of AreaEffect stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Resolves its effect ids through the root; range and the target filters are read straight
	/// from the record.
	/// </summary>
	public class AreaEffect {
		protected GameConfig root;
		public AreaEffectTO areaEffectTO;

		public EffectTemplate[] effect;
		public float range { get { return areaEffectTO.range; } }
		/// <summary>
		/// The array is handed out directly rather than copied.
		/// </summary>
		public AbilityTargets[] targets { get { return areaEffectTO.targets; } }
		public string[] targetableFlags { get { return areaEffectTO.targetableFlags; } }
		public string[] notTargetableFlags { get { return areaEffectTO.notTargetableFlags; } }
		protected AreaEffect(GameConfig root, AreaEffectTO areaEffectTO) { this.root = root; this.areaEffectTO = areaEffectTO; }


		public static AreaEffect CreateStub(GameConfig root, AreaEffectTO areaEffectTO) {
			return new AreaEffect(root, areaEffectTO);
		}

		/// <summary>
		/// The effect array stays null until this runs and then has one entry per id in the record.
		/// </summary>
		public void Populate(AreaEffectTO areaEffectTO) {
			this.areaEffectTO = areaEffectTO;
			{ var _in = areaEffectTO.effect; if (_in != null) { var n = _in.Length; this.effect = new EffectTemplate[n]; for (int i = 0; i < n; i++) { this.effect[i] = root.GetEffectById(_in[i]); } } }
		}

	}
#endif

	public class AreaEffectTO : global::ProtoBuf.IExtensible {
		public AreaEffectTO() { }

		public string[] effect = new string[0];
		public float range = 0f;
		public AbilityTargets[] targets = new AbilityTargets[0];
		public string[] targetableFlags = new string[0];
		public string[] notTargetableFlags = new string[0];
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
