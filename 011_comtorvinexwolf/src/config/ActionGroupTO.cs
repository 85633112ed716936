/*
 * Protobuf-net contract for an action group. It holds the id as tag 1, a requirement id that
 * ActionGroup resolves later, nested ActionItemTO messages, and abGroups as numeric ids written as
 * varints. The arrays start empty rather than null.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// ActionGroupTO
	[ProtoContract]
	public class ActionGroupTO : IExtensible {

		// id : <String>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string id;

		// requirement : Requirement?
		[ProtoMember(2)] 
		public string requirement = "";

		// actionItems : ActionItem+
		[ProtoMember(3, DataFormat = DataFormat.TwosComplement)] 
		public ActionItemTO[] actionItems = new ActionItemTO[0] {};

		// Ids of AB groups that activate this ActionGroup
		[ProtoMember(4, DataFormat = DataFormat.TwosComplement)] 
		public uint[] abGroups = new uint[0] {};

		// extensions : object*
		[ProtoMember(5, DataFormat = DataFormat.TwosComplement)] 
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0] {};

		// ----------- Constructor
		public ActionGroupTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Hands protobuf-net the extension holder, creating it only on request.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Holds fields that have unknown tags; null until first needed.
		/// </summary>
		private IExtension extensionObject;
	}

}
