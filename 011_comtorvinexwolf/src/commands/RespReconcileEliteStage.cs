/*
 * Empty protobuf-net reply whose body consists only of unrecognized tags preserved for
 * round-tripping.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespReconcileEliteStage")]
	public class RespReconcileEliteStage : IExtensible
	{
		private IExtension extensionObject;
		
		public RespReconcileEliteStage() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
