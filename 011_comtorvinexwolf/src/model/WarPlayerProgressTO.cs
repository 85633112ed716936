/*
 * Protobuf war tally for one player: a required clide, per-node progress list, wins, losses and
 * points, plus optional morale, name, role and flag.
 */
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	[ProtoContract]
	public class WarPlayerProgressTO : IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public string clide = "";
		[ProtoMember(2, IsRequired = true)]
		public WarNodeProgressTO[] progress = new WarNodeProgressTO[]{};
		[ProtoMember(3, IsRequired = true)]
		public int wins = 0;
		[ProtoMember(4, IsRequired = true)]
		public int losses = 0;
		[ProtoMember(5, IsRequired = true)]
		public int points = 0;
		[ProtoMember(6)]
		public int morale = 0;
		[ProtoMember(7)]
		public string name = "";
		[ProtoMember(8)]
		public string role = "";
		/// <summary>
		/// The only field that starts null, so reading it needs a null check when no flag was sent.
		/// </summary>
		[ProtoMember(9)]
		public PersonalFlagTO flag = null;
			
		// Needed to implement IExtensible interface
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
