/*
 * Protobuf-net message of combat figures. Five required fields are always written: four floats and
 * a shield long. The rest are optional times, a castle level, an offensive lag float, and int
 * ratings, scores and effective powers. The optional fields all default to zero, so only non-zero
 * values appear on the wire. The same quantity can appear with different numeric types (troopPower
 * is a float, battleTroopPower is an int), so code copying between them must convert and round
 * explicitly.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="BattleInfoTO")]
	[System.Serializable]
	public class BattleInfoTO : IExtensible
	{
		private float _offensivePower;
		/// <summary>
		/// FixedSize stores each float as four bytes whatever its value. IsRequired forces it to be
		/// written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="offensivePower", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float offensivePower
		{
			get { return _offensivePower; }
			set { _offensivePower = value; }
		}

		/// <summary>
		/// Same encoding as offensivePower. With no initializer it starts at 0f until set.
		/// </summary>
		private float _defensivePower;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="defensivePower", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float defensivePower
		{
			get { return _defensivePower; }
			set { _defensivePower = value; }
		}

		private float _squadPower;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="squadPower", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float squadPower
		{
			get { return _squadPower; }
			set { _squadPower = value; }
		}

		private float _troopPower;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="troopPower", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float troopPower
		{
			get { return _troopPower; }
			set { _troopPower = value; }
		}

		/// <summary>
		/// Optional varint long, skipped when 0. A reader therefore cannot tell "no attack
		/// recorded" from a stored zero.
		/// </summary>
		private long _lastAttackTime = default(long);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="lastAttackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long lastAttackTime
		{
			get { return _lastAttackTime; }
			set { _lastAttackTime = value; }
		}

		/// <summary>
		/// Has the same zero-is-absent rule as lastAttackTime.
		/// </summary>
		private long _nextAttackTime = default(long);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="nextAttackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long nextAttackTime
		{
			get { return _nextAttackTime; }
			set { _nextAttackTime = value; }
		}

		/// <summary>
		/// Unlike the other longs, shield is required, so it is written even when zero and carries
		/// no DefaultValue.
		/// </summary>
		private long _shield;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="shield", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long shield
		{
			get { return _shield; }
			set { _shield = value; }
		}

		/// <summary>
		/// Int varint skipped at 0. A negative level would take ten bytes because TwosComplement
		/// does not zig-zag.
		/// </summary>
		private int _castleLevel = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="castleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int castleLevel
		{
			get { return _castleLevel; }
			set { _castleLevel = value; }
		}

		/// <summary>
		/// An optional float, so unlike the required floats it is omitted when it equals 0f.
		/// </summary>
		private float _offensivePowerLag = default(float);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="offensivePowerLag", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float offensivePowerLag
		{
			get { return _offensivePowerLag; }
			set { _offensivePowerLag = value; }
		}

		/// <summary>
		/// The ratings and scores from here on are optional int varints with a 0 default. Each is
		/// written only when non-zero.
		/// </summary>
		private int _offensiveRating = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="offensiveRating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int offensiveRating
		{
			get { return _offensiveRating; }
			set { _offensiveRating = value; }
		}

		private int _defensiveRating = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="defensiveRating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defensiveRating
		{
			get { return _defensiveRating; }
			set { _defensiveRating = value; }
		}

		private int _offensiveScore = default(int);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="offensiveScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int offensiveScore
		{
			get { return _offensiveScore; }
			set { _offensiveScore = value; }
		}

		private int _defensiveScore = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="defensiveScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defensiveScore
		{
			get { return _defensiveScore; }
			set { _defensiveScore = value; }
		}

		/// <summary>
		/// An int, whereas troopPower is a float. Assigning one to the other needs an explicit
		/// conversion and drops any fraction.
		/// </summary>
		private int _battleTroopPower = default(int);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="battleTroopPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleTroopPower
		{
			get { return _battleTroopPower; }
			set { _battleTroopPower = value; }
		}

		/// <summary>
		/// Optional int, omitted at zero.
		/// </summary>
		private int _titanPower = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="titanPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titanPower
		{
			get { return _titanPower; }
			set { _titanPower = value; }
		}

		/// <summary>
		/// The effective-power and effective-score ints follow the same zero-default rule as the
		/// ratings above.
		/// </summary>
		private int _offensiveEffPower = default(int);
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="offensiveEffPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int offensiveEffPower
		{
			get { return _offensiveEffPower; }
			set { _offensiveEffPower = value; }
		}

		private int _defensiveEffPower = default(int);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="defensiveEffPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defensiveEffPower
		{
			get { return _defensiveEffPower; }
			set { _defensiveEffPower = value; }
		}

		private int _offensiveEffScore = default(int);
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="offensiveEffScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int offensiveEffScore
		{
			get { return _offensiveEffScore; }
			set { _offensiveEffScore = value; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Preserves unknown fields on the way through.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
