/*
 * Transfer object for a prompt: prefab and titan ids that PromptAction resolves later,
 * ActionItemTO records for the close step, display flags that default to false, and screen and
 * viewport offsets that default to zero.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class PromptActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public string prefab = "";
		public global::com.torvinex.wolf.config.ActionItemTO[] onClosed = new com.torvinex.wolf.config.ActionItemTO[0];
		public string[] strings = new string[0];
		public string titan = "";
		public bool tappable = false;
		public bool pause = false;
		public bool once = false;
		public float offsetX = 0f;
		public float offsetY = 0f;
		public float viewportX = 0f;
		public float viewportY = 0f;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
}
