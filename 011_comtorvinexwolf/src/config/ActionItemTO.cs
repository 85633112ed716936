/*
 * Protobuf-net contract for one action item: a requirement id, a flag that inverts it, and the
 * nested action messages, under tags 1 to 3.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// ActionItemTO
	[ProtoContract]
	public class ActionItemTO : IExtensible {

		// requirement : Requirement?
		[ProtoMember(1)] 
		public string requirement = "";

		// negateRequirement : Boolean = false
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public bool negateRequirement = false;

		// actions : Action+
		[ProtoMember(3, DataFormat = DataFormat.TwosComplement)] 
		public BaseActionTO[] actions = new BaseActionTO[0] {};

		// ----------- Constructor
		public ActionItemTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Gives protobuf-net the lazily created extension holder.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Unknown-tag storage, null until requested.
		/// </summary>
		private IExtension extensionObject;
	}

}
