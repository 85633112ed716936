using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DisruptEffect stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DisruptEffect
	{
		protected GameConfig root;
		public DisruptEffectTO	disruptEffectTO;

		/// <summary>
		/// Null until Populate. After that, there is one entry per listed ability id, in the same
		/// order.
		/// </summary>
		public AbilityTemplate[]	abilitiesOnFinish;

		protected DisruptEffect(GameConfig root, DisruptEffectTO disruptEffectTO)
		{
			this.root = root;
			this.disruptEffectTO = disruptEffectTO;
		}

		public static DisruptEffect CreateStub(GameConfig root, DisruptEffectTO disruptEffectTO)
		{
			return new DisruptEffect(root, disruptEffectTO);
		}

		public void Populate(DisruptEffectTO disruptEffectTO)
		{
			this.disruptEffectTO = disruptEffectTO;

			// The getter never returns null, so a missing list gives a zero-length array.
			string[] _abilitiesOnFinish = disruptEffectTO.abilitiesOnFinish;
			if (_abilitiesOnFinish != null)
			{
				int count = _abilitiesOnFinish.Length;
				this.abilitiesOnFinish = new AbilityTemplate[count];
				for (int index = 0; index < count; index++)
				{
					this.abilitiesOnFinish[index] = root.GetAbilityById(_abilitiesOnFinish[index]);
				}
			}
		}
	}
#endif

	[global::System.Serializable, ProtoContract(Name = @"DisruptEffectTO")]
	public partial class DisruptEffectTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DisruptEffectTO()
		{
		}

		private readonly global::System.Collections.Generic.List<string> _abilitiesOnFinish = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name=@"abilitiesOnFinish", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] abilitiesOnFinish
		{
			get { return (_abilitiesOnFinish.Count > 0)? _abilitiesOnFinish.ToArray() : new string[0]; }
			set { _abilitiesOnFinish.Clear(); _abilitiesOnFinish.AddRange(value); }
		}
		#region IExtensible

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
