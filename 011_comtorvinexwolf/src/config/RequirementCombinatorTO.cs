/*
 * Transfer object listing child requirement ids, the operator that combines them and a fail text.
 * Operator has no initializer, so it starts at the enum's zero value.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class RequirementCombinatorTO : global::ProtoBuf.IExtensible
	{
		public global::com.torvinex.wolf.config.RequirementOperator Operator;
		private global::ProtoBuf.IExtension extensionObject;
		public string[] requirements = new string[0];
		public string failText = "";
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
