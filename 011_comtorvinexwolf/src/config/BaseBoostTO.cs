/*
 * Protocol-buffer message for a boost. Tags 1 to 8 hold the fields shared by all boosts, tag 50
 * holds key-value extensions, and tags 51 to 53 hold one optional sub-message per boost kind,
 * which BaseBoost.GetFactory reads.
 */
using System;
using ProtoBuf;

/// <summary> Provides easy way to ser/deserialize data as 'object models'.</summary>
namespace com.torvinex.wolf.config
{
	[Serializable, ProtoContract]
	public class BaseBoostTO : IExtensible
	{
		public BaseBoostTO() : base() { }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}

		[ProtoMember(1)]
		public string id = "";

		[ProtoMember(2)]
		public int rarity = 0;

		[ProtoMember(3)]
		public string name = "";

		[ProtoMember(4)]
		public string description = "";

		[ProtoMember(5)]
		public string image = "";

		[ProtoMember(6)]
		public string uiImage = "";

		[ProtoMember(7)]
		public string baseRarity = "";

		[ProtoMember(8)]
		public string bundleImage = "";

		/// <summary>
		/// Starts as an empty array rather than null. When the field is absent from the data,
		/// readers can still iterate without a null check.
		/// </summary>
		[ProtoMember(50)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		[ProtoMember(51)]
		public BattleSetupBoostTO BattleSetupBoost = null;

		[ProtoMember(52)]
		public BattleBoostTO BattleBoost = null;

		[ProtoMember(53)]
		public BuildingBoostTO BuildingBoost = null;

	}
}
