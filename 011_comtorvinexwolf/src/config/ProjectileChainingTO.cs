/*
 * Transfer object for chaining settings: a chain count that starts at zero and an optional
 * branching range that is null when absent. ProjectileChaining checks that null before building an
 * IntRange.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class ProjectileChainingTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public uint chainCount = 0;
		public IntRangeTO branching = null;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
