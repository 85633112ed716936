using System.ComponentModel;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of EndBattleAction stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// An end-of-battle action whose own fields live in a record nested inside the base action
	/// record.
	/// </summary>
	public class EndBattleAction : BaseAction
	{
		public EndBattleActionTO endBattleActionTO;
		public BooleanOrDontCare attackerWon
		{
			// Throws a NullReferenceException if the base record carried no end-battle part,
			// because endBattleActionTO is then never assigned.
			get { return endBattleActionTO.attackerWon; }
		}

		protected EndBattleAction(GameConfig root, BaseActionTO _base): base(root, _base)
		{
		}

		public static EndBattleAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new EndBattleAction(root, _base);
		}

		public override void Populate(BaseActionTO _base)
		{
			base.Populate(_base);
			// The nested record is applied only after the base action has populated.
			if (_base != null && _base.EndBattleAction != null) Populate(_base.EndBattleAction);
		}

		public void Populate(EndBattleActionTO endBattleActionTO)
		{
			this.endBattleActionTO = endBattleActionTO;
		}
	}
#endif

	[ProtoContract(Name=@"EndBattleActionTO")]
	public class EndBattleActionTO : IExtensible
	{
		private IExtension extensionObject = null;
		[ProtoMember(1, IsRequired = false, Name=@"attackerWon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(BooleanOrDontCare.True)]
		public BooleanOrDontCare attackerWon = BooleanOrDontCare.True;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
