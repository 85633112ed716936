using System;
using ProtoBuf;

/// <summary> Provides easy way to ser/deserialize data as 'object models'.</summary>
namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Subtype record for a battle boost. effect defaults to an empty string when it is missing.
	/// </summary>
	[Serializable, ProtoContract]
	public class BattleBoostTO : IExtensible
	{
		public BattleBoostTO() : base() { }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}

		[ProtoMember(1)]
		public string effect = "";

	}
}
