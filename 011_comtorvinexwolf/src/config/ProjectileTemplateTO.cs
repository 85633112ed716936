/*
 * Transfer object for a projectile: an id, a nested EntityTemplateTO for shared entity data,
 * offset and focus values that default to zero, a type that defaults to Tracking, and optional
 * chaining and payload damage records that stay null unless set. id and entity have no
 * initializer, so both start null.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class ProjectileTemplateTO : global::ProtoBuf.IExtensible
	{
		public string id;
		public global::com.torvinex.wolf.config.EntityTemplateTO entity;
		private global::ProtoBuf.IExtension extensionObject;
		public global::com.torvinex.wolf.config.ProjectileType projectileType = com.torvinex.wolf.config.ProjectileType.Tracking;
		public float targetOffset = 0f;
		public float targetOffsetDegrees = 0f;
		public float focusHeight = 0f;
		public float focusHeightDistance = 0f;
		public global::com.torvinex.wolf.config.ProjectileChainingTO chaining = null;
		public global::com.torvinex.wolf.config.StringKeyStringValuePair[] extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[0];
		public global::com.torvinex.wolf.config.DamageInfoTO payloadDamage = null;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
}
