/*
 * Declares the SwitchRequirementTO contract with a switch id at field 2 and value at field 3, both
 * optional.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"SwitchRequirementTO")]
	public class SwitchRequirementTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		[ProtoMember(2, IsRequired = false, Name=@"switchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string switchId = "";
		/// <summary>
		/// Defaults to true here, not false, so a message without field 3 reads as true.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool value = true;
		public SwitchRequirementTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
