using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Action that fakes the passing of battle time; it carries no settings.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"FakeBattleTimeActionTO")]
	public partial class FakeBattleTimeActionTO : IExtensible
	{
		private IExtension extensionObject;

		public FakeBattleTimeActionTO() {}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
