using System;
using ProtoBuf;

/// <summary> Provides easy way to ser/deserialize data as 'object models'.</summary>
namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Subtype record with no fields of its own. Its presence on the base record is what marks the
	/// type.
	/// </summary>
	[Serializable, ProtoContract]
	public class BattleBoostRequirementTO : IExtensible
	{
		public BattleBoostRequirementTO() : base() { }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}

	}
}
