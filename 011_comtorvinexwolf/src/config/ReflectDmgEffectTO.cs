/*
 * Transfer object for reflected damage: a percentage and a maximum distance that default to zero,
 * and a list of damage type names that starts empty.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class ReflectDmgEffectTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public float percentage = 0f;
		public string[] damageTypes = new string[0];
		public float maxDistance = 0f;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
