/*
 * Defines the protobuf-net message for one row of a defensive skill modifier table: an id, a lower
 * bound on defensive power and a float modifier, plus extension pairs and storage for unknown
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchingDefensiveSkillModifierLookupTO")]
	public class MatchingDefensiveSkillModifierLookupTO : IExtensible
	{
		private IExtension extensionObject;
		
		private string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private uint _fromDefensivePower = default(uint);
		/// <summary>
		/// TwosComplement on a uint is a plain varint, so values below 128 take one byte and the
		/// default 0 is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fromDefensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint fromDefensivePower
		{
			get { return _fromDefensivePower; }
			set { _fromDefensivePower = value; }
		}
		
		/// <summary>
		/// The initializer and DefaultValue must both stay 0.4. A value equal to DefaultValue is
		/// omitted on write, and on read the missing field keeps whatever the initializer set.
		/// </summary>
		private float _modifier = (float)0.4;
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
