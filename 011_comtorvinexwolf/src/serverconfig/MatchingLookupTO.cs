/*
 * Defines the protobuf-net message for one row of a matching table keyed by fromOffensivePower,
 * carrying twenty-one unsigned columns m0 through m100 in steps of five under tags 11 to 31. Every
 * column is an optional varint defaulting to 0, so a row only puts its non-zero columns on the
 * wire. Extension pairs sit at tag 100, and any unknown tags read from the stream are kept through
 * IExtensible so they are written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchingLookupTO")]
	public class MatchingLookupTO : IExtensible
	{
		/// <summary>
		/// Filled on demand by Extensible.GetExtensionObject; it stays null until unknown fields
		/// arrive or an extension object is requested with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;
		
		private string _id = "";
		/// <summary>
		/// An empty id equals its DefaultValue and is therefore left out when the row is
		/// serialized.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private uint _fromOffensivePower = default(uint);
		/// <summary>
		/// Tag 2 with wire type 0 gives key byte (2&lt;&lt;3)|0 = 16. A value of 1000 then takes
		/// two varint bytes, so the field costs three bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fromOffensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint fromOffensivePower
		{
			get { return _fromOffensivePower; }
			set { _fromOffensivePower = value; }
		}
		
		private uint _m0 = default(uint);
		/// <summary>
		/// Column tags start at 11 and rise by one per column, so the tag is 11 plus the suffix
		/// divided by five: m0 is 11, m05 is 12, m50 is 21.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"m0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m0
		{
			get { return _m0; }
			set { _m0 = value; }
		}
		
		private uint _m05 = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"m05", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m05
		{
			get { return _m05; }
			set { _m05 = value; }
		}
		
		private uint _m10 = default(uint);
		/// <summary>
		/// Tags 11 to 15 fit a one-byte key; for example, m10 at tag 13 gives (13&lt;&lt;3)|0 =
		/// 104.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"m10", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m10
		{
			get { return _m10; }
			set { _m10 = value; }
		}
		
		private uint _m15 = default(uint);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"m15", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m15
		{
			get { return _m15; }
			set { _m15 = value; }
		}
		
		private uint _m20 = default(uint);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"m20", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m20
		{
			get { return _m20; }
			set { _m20 = value; }
		}
		
		private uint _m25 = default(uint);
		/// <summary>
		/// From tag 16 on, the key no longer fits in one byte: (16&lt;&lt;3)|0 = 128 needs a
		/// two-byte varint, so m25 through m100 each cost one byte more than the earlier columns
		/// when written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"m25", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m25
		{
			get { return _m25; }
			set { _m25 = value; }
		}
		
		private uint _m30 = default(uint);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"m30", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m30
		{
			get { return _m30; }
			set { _m30 = value; }
		}
		
		private uint _m35 = default(uint);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"m35", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m35
		{
			get { return _m35; }
			set { _m35 = value; }
		}
		
		private uint _m40 = default(uint);
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"m40", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m40
		{
			get { return _m40; }
			set { _m40 = value; }
		}
		
		private uint _m45 = default(uint);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"m45", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m45
		{
			get { return _m45; }
			set { _m45 = value; }
		}
		
		private uint _m50 = default(uint);
		/// <summary>
		/// Because 0 is the DefaultValue, setting m50 to 0 removes it from the encoded row rather
		/// than writing an explicit zero. A reader cannot tell an unset column from a zero one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"m50", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m50
		{
			get { return _m50; }
			set { _m50 = value; }
		}
		
		private uint _m55 = default(uint);
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"m55", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m55
		{
			get { return _m55; }
			set { _m55 = value; }
		}
		
		private uint _m60 = default(uint);
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"m60", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m60
		{
			get { return _m60; }
			set { _m60 = value; }
		}
		
		private uint _m65 = default(uint);
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"m65", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m65
		{
			get { return _m65; }
			set { _m65 = value; }
		}
		
		private uint _m70 = default(uint);
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"m70", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m70
		{
			get { return _m70; }
			set { _m70 = value; }
		}
		
		private uint _m75 = default(uint);
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"m75", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m75
		{
			get { return _m75; }
			set { _m75 = value; }
		}
		
		private uint _m80 = default(uint);
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"m80", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m80
		{
			get { return _m80; }
			set { _m80 = value; }
		}
		
		private uint _m85 = default(uint);
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"m85", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m85
		{
			get { return _m85; }
			set { _m85 = value; }
		}
		
		private uint _m90 = default(uint);
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"m90", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m90
		{
			get { return _m90; }
			set { _m90 = value; }
		}
		
		private uint _m95 = default(uint);
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"m95", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m95
		{
			get { return _m95; }
			set { _m95 = value; }
		}
		
		private uint _m100 = default(uint);
		/// <summary>
		/// m100 is the last column, at tag 31. Within this message, tags 3 to 10 and 32 to 99 are
		/// not used, so a new column needs a tag from those ranges.
		/// </summary>
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"m100", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint m100
		{
			get { return _m100; }
			set { _m100 = value; }
		}
		
		private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
		/// <summary>
		/// Tag 100 with wire type 2 gives key (100&lt;&lt;3)|2 = 802, a two-byte varint. Each pair
		/// is written as its own length-prefixed entry, and reading appends to the existing list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(100, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<StringKeyStringValuePair> extensions
		{
			get { return _extensions; }
		}

		#region IExtensible
		/// <summary>
		/// Passes the private extensionObject by reference so protobuf-net can create it on demand
		/// and keep unknown fields for the next serialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
