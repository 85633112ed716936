/*
 * Holds one help-screen category as strings plus an integer order, with a list of string key and
 * value pairs, under protobuf-net keys 1 to 7 and 10. Keys 8 and 9 are unused, so they fall into
 * the extension object if any sender uses them. Each string defaults to "" and is left off the
 * wire while empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A category of the help screen.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"FaqCategoryTO")]
	public partial class FaqCategoryTO : IExtensible
	{
		/// <summary>
		/// Holds wire fields that have no member here. It is separate from the extensions list
		/// below.
		/// </summary>
		private IExtension extensionObject;

		public FaqCategoryTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id = "";

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title = "";

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc = "";

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string image = "";

		/// <summary>
		/// The order is a ZigZag int, so negative orders such as -1 stay one byte. A value of 0 is
		/// not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int order = 0;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string body = "";

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"newsFeedId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string newsFeedId = "";

		/// <summary>
		/// Key 10 holds explicit key and value pairs that are part of the contract, unlike
		/// extensionObject, which catches unknown keys. The list starts empty and protobuf-net
		/// appends to it while reading.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<StringKeyStringValuePair> extensions = new List<StringKeyStringValuePair>();
		/// <summary>
		/// The field is passed by ref so Extensible can create and keep the extension object on
		/// first demand.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
