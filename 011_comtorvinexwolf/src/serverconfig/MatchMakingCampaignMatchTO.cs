/*
 * Defines the protobuf-net message for one campaign match entry: an id, a village string, two
 * zig-zag encoded ints and an open list of key/value extensions. Unknown fields are kept in an
 * extension object so they survive a read and re-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchMakingCampaignMatchTO")]
	public class MatchMakingCampaignMatchTO : IExtensible
	{
		private IExtension extensionObject;
		
		private string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private int _attackSuccess = default(int);
		/// <summary>
		/// ZigZag maps -1 to 1 and 1 to 2, so small negative values stay one byte on the wire
		/// instead of ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attackSuccess", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
		public int attackSuccess
		{
			get { return _attackSuccess; }
			set { _attackSuccess = value; }
		}
		
		private int _tutorialGroup = default(int);
		/// <summary>
		/// Tag 5 is declared ahead of tag 3; the wire order follows the tag numbers, not the order
		/// of declaration.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tutorialGroup", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
		public int tutorialGroup
		{
			get { return _tutorialGroup; }
			set { _tutorialGroup = value; }
		}
		
		private string _village = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"village", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string village
		{
			get { return _village; }
			set { _village = value; }
		}
		
		/// <summary>
		/// This list is readonly and has no setter, so deserialization appends to it rather than
		/// replacing it.
		/// </summary>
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
