/*
 * Transfer object with no fields, only the protobuf-net extension hook for fields it does not
 * declare.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class RandomNameActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
}
