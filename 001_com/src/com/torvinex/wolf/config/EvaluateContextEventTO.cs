using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// World event raised when the context is evaluated again; it carries no settings.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"EvaluateContextEventTO")]
	public partial class EvaluateContextEventTO : IExtensible
	{
		private IExtension extensionObject;

		public EvaluateContextEventTO() {}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
