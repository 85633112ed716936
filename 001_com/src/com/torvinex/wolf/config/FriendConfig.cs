/*
 * Holds friend-list and harvest tuning values whose non-zero defaults are set both by field
 * initialisers and by DefaultValue attributes. Write compares each number with that same default
 * and omits it when equal, and ReadKey leaves the initialiser in place for any absent key. A
 * default must therefore be changed in all three places together.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FriendConfig : RakshaItem
	{
		[DefaultValue(79200000)]
		public System.Int64 updateFriendsRefreshInterval = 79200000L;
		
		[DefaultValue(25)]
		public System.Int32 serverFriendsLimit = 25;
		
		[DefaultValue(604800000)]
		public System.Int64 friendActive = 604800000L;
		
		[DefaultValue(4)]
		public System.Int32 harvestBaseCastleLevel = 4;
		
		[DefaultValue(79200000)]
		public System.Int64 harvestFriendsRefreshInterval = 79200000L;
		
		[DefaultValue(1)]
		public System.Int32 harvestCastleLevelIncrement = 1;
		
		public EnvironmentInt[] harvestTopFriendsMax = new EnvironmentInt[0];
		
		public FriendConfig()
			: base()
		{
		}
		
		public FriendConfig(RakshaRoot root)
			: base(root)
		{
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						// Longs use ReadLongZ and ints use ReadIntZ, mirroring the WriteZ
						// overloads that the casts in Write select.
						updateFriendsRefreshInterval = _input.ReadLongZ();
						break;
					case 2:
						serverFriendsLimit = _input.ReadIntZ();
						break;
					case 3:
						friendActive = _input.ReadLongZ();
						break;
					case 4:
						harvestBaseCastleLevel = _input.ReadIntZ();
						break;
					case 6:
						harvestFriendsRefreshInterval = _input.ReadLongZ();
						break;
					case 7:
						harvestCastleLevelIncrement = _input.ReadIntZ();
						break;
					case 8:
						harvestTopFriendsMax = (EnvironmentInt[])_input.ReadObjects(typeof(EnvironmentInt));
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// For example, a serverFriendsLimit of 25 is not written and reads back as 25, while
			// 30 is written under key 2.
			if (updateFriendsRefreshInterval != 79200000L){ _output.WriteZ(1, (System.Int64)updateFriendsRefreshInterval); }
			if (serverFriendsLimit != 25){ _output.WriteZ(2, (System.Int32)serverFriendsLimit); }
			if (friendActive != 604800000L){ _output.WriteZ(3, (System.Int64)friendActive); }
			if (harvestBaseCastleLevel != 4){ _output.WriteZ(4, (System.Int32)harvestBaseCastleLevel); }
			if (harvestFriendsRefreshInterval != 79200000L){ _output.WriteZ(6, (System.Int64)harvestFriendsRefreshInterval); }
			if (harvestCastleLevelIncrement != 1){ _output.WriteZ(7, (System.Int32)harvestCastleLevelIncrement); }
			// Key 5 has no field in this class; harvestTopFriendsMax is written whenever the array
			// is non-null.
			if (harvestTopFriendsMax != null){ _output.Write(8, harvestTopFriendsMax); }
		}
	}
}
