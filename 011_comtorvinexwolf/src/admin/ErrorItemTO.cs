/*
 * Protobuf-net message for one recorded error. It carries a code, a message, a count, a stack
 * string, a timestamp, a clide string, a client version string and a distinct count. Every field
 * is optional with a default equal to its initializer: 0 for numbers and the empty string for
 * text. Unset fields therefore read back as 0 or "" and are never null after deserialising.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="ErrorItemTO")]
	[System.Serializable]
	public class ErrorItemTO : IExtensible
	{
		/// <summary>
		/// A code of 0 is the default and is not transmitted, so 0 cannot be told apart from an
		/// unset code.
		/// </summary>
		private int _code = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}

		private string _message = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string message
		{
			get { return _message; }
			set { _message = value; }
		}

		/// <summary>
		/// count and distinctCount are separate int fields. Nothing here keeps one less than or
		/// equal to the other.
		/// </summary>
		private int _count = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}

		/// <summary>
		/// Potentially long text sent as a length-prefixed string. An empty stack is skipped
		/// entirely.
		/// </summary>
		private string _stack = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="stack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string stack
		{
			get { return _stack; }
			set { _stack = value; }
		}

		private long _timestamp = default(long);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

		/// <summary>
		/// Read and written under the wire name "clide", which must stay the same for existing data
		/// to map onto this property.
		/// </summary>
		private string _clide = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string clide
		{
			get { return _clide; }
			set { _clide = value; }
		}

		/// <summary>
		/// Plain string, omitted when empty.
		/// </summary>
		private string _clientVersion = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="clientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string clientVersion
		{
			get { return _clientVersion; }
			set { _clientVersion = value; }
		}

		/// <summary>
		/// Tag 8, an int varint skipped at zero.
		/// </summary>
		private int _distinctCount = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="distinctCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int distinctCount
		{
			get { return _distinctCount; }
			set { _distinctCount = value; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Stores fields not declared here so they are not lost.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
