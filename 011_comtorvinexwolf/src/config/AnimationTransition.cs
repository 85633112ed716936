namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of AnimationTransition stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Has no ids to resolve, so it is created and populated in one step instead of going through a
	/// stub stage.
	/// </summary>
	public class AnimationTransition {
		protected GameConfig root;
		public AnimationTransitionTO animationTransitionTO;

		public string animationName { get { return animationTransitionTO.animationName; } }
		/// <summary>
		/// Returns the record's array itself, so changes made by a caller show up in the config.
		/// </summary>
		public string[] validTransitions { get { return animationTransitionTO.validTransitions; } }
		protected AnimationTransition(GameConfig root, AnimationTransitionTO animationTransitionTO) { this.root = root; this.animationTransitionTO = animationTransitionTO; }


		public static AnimationTransition CreateAndPopulate(GameConfig root, AnimationTransitionTO animationTransitionTO) {
			var result = new AnimationTransition(root, animationTransitionTO);
			result.Populate(animationTransitionTO);
			return result;
		}

		public void Populate(AnimationTransitionTO animationTransitionTO) {
			this.animationTransitionTO = animationTransitionTO;
		}

	}
#endif

	[global::ProtoBuf.ProtoContract(Name = @"AnimationTransitionTO")]
	public class AnimationTransitionTO : global::ProtoBuf.IExtensible {
		public AnimationTransitionTO() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"animationName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string animationName = "";
		[global::ProtoBuf.ProtoMember(2, Name = @"validTransitions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] validTransitions = new string[0];
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
