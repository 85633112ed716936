/*
 * Transfer object with a single id string, empty by default, plus the protobuf-net extension hook.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class RemoveUiPrefabActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public string id = "";
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
