/*
 * Defines the protobuf-net message for one row of a skill transfer table: an id, a
 * fromOffensivePower lower bound and a float skillTransferK, plus extension pairs and storage for
 * unknown fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchingSkillTransferKLookupTO")]
	public class MatchingSkillTransferKLookupTO : IExtensible
	{
		private IExtension extensionObject;
		
		private string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private uint _fromOffensivePower = default(uint);
		/// <summary>
		/// Uses the same encoding as the other lookup bounds: a plain varint, omitted when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fromOffensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint fromOffensivePower
		{
			get { return _fromOffensivePower; }
			set { _fromOffensivePower = value; }
		}
		
		/// <summary>
		/// The int literal 16 converts to float 16, matching DefaultValue((float)16), so a row left
		/// at 16 is not written and reads back as 16. The initializer and DefaultValue must be
		/// changed together.
		/// </summary>
		private float _skillTransferK = 16;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillTransferK", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue((float)16)]
		public float skillTransferK
		{
			get { return _skillTransferK; }
			set { _skillTransferK = value; }
		}
		
		private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
		[global::ProtoBuf.ProtoMember(100, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<StringKeyStringValuePair> extensions
		{
			get { return _extensions; }
		}

		#region IExtensible
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
