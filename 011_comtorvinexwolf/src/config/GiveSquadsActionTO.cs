/*
 * Protobuf-net contract for the give-squads data: troop and banner ids as strings in fields 1 and
 * 2, and the add flag in field 3. The field initializers match the DefaultValue attributes, so a
 * message missing a field reads as an empty id or as add = true.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"GiveSquadsActionTO")]
	public partial class GiveSquadsActionTO : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Holds unknown fields for IExtensible and is created only when GetExtensionObject is
		/// asked to create it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"troop", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string troop = "";
		
		
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"banner", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string banner = "";
		
		
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"add", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(true)]
		public bool add = true;
		
		public GiveSquadsActionTO() {}
		
		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
		#endregion
		
	}
	
}
