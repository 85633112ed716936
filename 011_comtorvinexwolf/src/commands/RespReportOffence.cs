/*
 * Field-less reply whose wire form holds only unknown tags retained in the extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespReportOffence")]
	public class RespReportOffence : IExtensible
	{
		private IExtension extensionObject;
		
		public RespReportOffence() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
