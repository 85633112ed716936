/*
 * Protobuf-net contract for a global requirement: globalName and requiredValue strings in fields 1
 * and 2, and containsAsTag in field 3. The initializers equal the DefaultValue attributes, so
 * omitted fields read as empty strings and false.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"GlobalRequirementTO")]
	public partial class GlobalRequirementTO : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Unknown fields are kept here through IExtensible; Extensible.GetExtensionObject creates
		/// it only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"globalName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string globalName = "";
		
		
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"requiredValue", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string requiredValue = "";
		
		
		/// <summary>
		/// Unlike add in the give-squads TO, this flag defaults to false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"containsAsTag", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
		public bool containsAsTag = false;
		
		public GlobalRequirementTO() {}
		
		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
		#endregion
		
	}
	
}
