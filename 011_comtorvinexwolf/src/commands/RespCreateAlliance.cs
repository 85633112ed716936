/*
 * Reply holding the new alliance's id as a string in tag 1 and its full alliance object in tag 2,
 * which stays null when absent.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespCreateAlliance")]
	public class RespCreateAlliance : IExtensible
	{
		/// <summary>
		/// An empty id is the default and is not sent, so a missing id reads back as "" rather than
		/// null.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"allianceId", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string allianceId = "";
		
		[ProtoMember(2, IsRequired = false, Name=@"alliance", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.AllianceTO alliance = null;
		
		private IExtension extensionObject;
		
		public RespCreateAlliance() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
