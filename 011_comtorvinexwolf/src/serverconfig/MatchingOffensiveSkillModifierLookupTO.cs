/*
 * Defines the protobuf-net message for one row of an offensive skill modifier table, shaped like
 * the defensive one but keyed by fromOffensivePower. It holds an id, a uint lower bound, a float
 * modifier, extension pairs and storage for unknown fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchingOffensiveSkillModifierLookupTO")]
	public class MatchingOffensiveSkillModifierLookupTO : IExtensible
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
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fromOffensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint fromOffensivePower
		{
			get { return _fromOffensivePower; }
			set { _fromOffensivePower = value; }
		}
		
		private float _modifier = (float)0.4;
		/// <summary>
		/// FixedSize stores the float as four bytes whatever its value. If the initializer were
		/// changed to 0.5 while DefaultValue stayed 0.4, a written 0.4 would be skipped on write
		/// and read back as 0.5, so the two must change together.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"modifier", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue((float)0.4)]
		public float modifier
		{
			get { return _modifier; }
			set { _modifier = value; }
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
