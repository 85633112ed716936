/*
 * Describes a player stat's id, its lifetime in days and its linked resource types. They are read
 * by field key, and Write leaves out each field that equals its initial value.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	
	public class PlayerStat : RakshaItem
	{
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool availableForLeaderboardEvent;
		[System.ComponentModel.DefaultValueAttribute(ResourceType.NA)]
		public ResourceType associatedResource;
		[System.ComponentModel.DefaultValueAttribute(ResourceType.NA)]
		public ResourceType purchaseResource;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = string.Empty;
		/// <summary>
		/// Starts at 8 because Write skips 8, so a record without DaysToLiveKey reads back as 8.
		/// Changing only one of the two would change the lifetime of stats stored without that key.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(8)]
		public uint daysToLive = 8;
		public PlayerStat() { }
		public PlayerStat(RakshaRoot root) : base(root) { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PlayerStatFields.IdKey: id = _input.ReadString(); break;
				case (int)PlayerStatFields.DaysToLiveKey: daysToLive = _input.ReadUint(); break;
				case (int)PlayerStatFields.AvailableForLeaderboardEventKey: availableForLeaderboardEvent = _input.ReadBool(); break;
				case (int)PlayerStatFields.AssociatedResourceKey: associatedResource = (ResourceType)_input.ReadUint(); break;
				case (int)PlayerStatFields.PurchaseResourceKey: purchaseResource = (ResourceType)_input.ReadUint(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(id))	{ _output.Write((uint)PlayerStatFields.IdKey, id); }
			if(daysToLive != 8)	{ _output.Write((uint)PlayerStatFields.DaysToLiveKey, daysToLive); }
			// The boolean is written only when true, and a missing key reads back as false.
			if(availableForLeaderboardEvent)	{ _output.Write((uint)PlayerStatFields.AvailableForLeaderboardEventKey, availableForLeaderboardEvent); }
			if(associatedResource != ResourceType.NA)	{ _output.Write((uint)PlayerStatFields.AssociatedResourceKey, (uint)associatedResource); }
			if(purchaseResource != ResourceType.NA)	{ _output.Write((uint)PlayerStatFields.PurchaseResourceKey, (uint)purchaseResource); }
		}
	}
}
