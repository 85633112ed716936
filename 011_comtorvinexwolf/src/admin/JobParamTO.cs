/*
 * Protobuf-net message for one name/value pair of strings. Both fields are required and start as
 * null.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="JobParamTO")]
	[System.Serializable]
	public class JobParamTO : IExtensible
	{
		/// <summary>
		/// Required, so it is always written. Both strings are null until set.
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string value
		{
			get { return _value; }
			set { _value = value; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Holds unknown fields.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
