using System;
using ProtoBuf;

/// <summary> Provides easy way to ser/deserialize data as 'object models'.</summary>
namespace com.torvinex.wolf.config
{
	[Serializable, ProtoContract]
	public class BattleBoosterRewardTO : IExtensible
	{
		public BattleBoosterRewardTO() : base() { }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}

		/// <summary>
		/// Field number 100 is kept apart from the base reward numbers. It is the id of a boost
		/// that is looked up through root.
		/// </summary>
		[ProtoMember(100)]
		public string boost = "";

	}
}
