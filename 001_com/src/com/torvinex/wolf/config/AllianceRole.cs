/*
 * Describes an alliance role: its permissions as booleans, an icon and a perk template resolved
 * lazily by id, the set of roles it may change others into, and two enum modes. All of these are
 * serialized under sparse proto keys. The changeRoles property resolves ids back to AllianceRole
 * entries from GameConfig, so roles refer to each other only by id. Write skips any value equal to
 * its default, including the two enums, which travel as uints.
 */
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AllianceRole : RakshaItem
	{
		private UnityAsset _icon;
		/// <summary>
		/// Despite the plural name, this caches a single PerkTemplate, resolved from one perks_id
		/// string via GetPerkById.
		/// </summary>
		private PerkTemplate _perks;
		private AllianceRole[] _changeRoles;
		
		[DefaultValue("")]
		public string id = string.Empty;
		
		[DefaultValue(false)]
		public bool approveJoiner = false;
		
		[DefaultValue(false)]
		public bool inviteJoiner = false;
		
		[DefaultValue("")]
		public string icon_id = string.Empty;
		
		[DefaultValue(0L)]
		public uint maxLimit = 0;
		
		[DefaultValue("")]
		public string perks_id = string.Empty;
		
		public string[] changeRoles_id = new string[0];
		
		/// <summary>
		/// Enum fields are stored on the wire as their uint value. ReadKey casts the uint back
		/// without a range check, so a number outside the declared members still lands in the
		/// field.
		/// </summary>
		[DefaultValue(PerkModifierType.Unassigned)]
		public PerkModifierType perkModifierType = PerkModifierType.Unassigned;
		
		[DefaultValue(false)]
		public bool canChangeFlag = false;
		
		[DefaultValue(false)]
		public bool canChangeSettings = false;
		
		[DefaultValue(false)]
		public bool canChangeName = false;
		
		/// <summary>
		/// Write compares kingdomRaidMode against AllowOnRaidMap, so only other modes are written
		/// under key 23.
		/// </summary>
		[DefaultValue(AllianceRoleKingdomRaidMode.AllowOnRaidMap)]
		public AllianceRoleKingdomRaidMode kingdomRaidMode = AllianceRoleKingdomRaidMode.AllowOnRaidMap;
		
		[DefaultValue("")]
		public string color = string.Empty;
		
		[DefaultValue(0)]
		public int warRelevance = 0;
		
		[DefaultValue(false)]
		public bool privateRole = false;
		
		[JsonIgnore] public UnityAsset icon {
			get { if(_IsPropertyDirty(_icon, icon_id)) _icon = GetDb<GameConfig>().GetUnityAssetById(icon_id); return _icon; }
		}

		[JsonIgnore] public PerkTemplate perks {
			get { if(_IsPropertyDirty(_perks, perks_id)) _perks = GetDb<GameConfig>().GetPerkById(perks_id); return _perks; }
		}

		[JsonIgnore] public AllianceRole[] changeRoles {
			// Resolved once, on first access while the cache is null; later changes to
			// changeRoles_id are not reflected.
			get { if( _changeRoles == null ) _changeRoles = GetDb<GameConfig>().GetAllianceRoleConfigsList( changeRoles_id ); return _changeRoles; }
		}
		
		public AllianceRole()
		{
		}
		
		public AllianceRole( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			// Keys run 1, 3–5, 8–11 and 20–26. Any other key, including 2, 6 and 7, falls through
			// to Skip.
			switch( _key )
			{
			case 1: id = _input.ReadString(); break;
			case 3: approveJoiner = _input.ReadBool(); break;
			case 4: inviteJoiner = _input.ReadBool(); break;
			case 5: icon_id = _input.ReadString(); break;
			case 8: maxLimit = _input.ReadUint(); break;
			case 9: perks_id = _input.ReadString(); break;
			case 10: changeRoles_id = _input.ReadStrings(); break;
			case 11: perkModifierType = (PerkModifierType)_input.ReadUint(); break;
			case 20: canChangeFlag = _input.ReadBool(); break;
			case 21: canChangeSettings = _input.ReadBool(); break;
			case 22: canChangeName = _input.ReadBool(); break;
			case 23: kingdomRaidMode = (AllianceRoleKingdomRaidMode)_input.ReadUint(); break;
			case 24: color = _input.ReadString(); break;
			// warRelevance is signed and uses the ReadIntZ/WriteZ pair, matching key 25 in Write.
			case 25: warRelevance = _input.ReadIntZ(); break;
			case 26: privateRole = _input.ReadBool(); break;
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			if ( !String.IsNullOrEmpty( id ) ) _output.Write( 1, id );
			if ( approveJoiner ) _output.Write( 3, approveJoiner );
			if ( inviteJoiner ) _output.Write( 4, inviteJoiner );
			if ( !String.IsNullOrEmpty( icon_id ) ) _output.Write( 5, icon_id );
			if ( maxLimit != 0 ) _output.Write( 8, maxLimit );
			if ( !String.IsNullOrEmpty( perks_id ) ) _output.Write( 9, perks_id );
			// changeRoles_id is passed to Write on every call, empty or not.
			_output.Write( 10, changeRoles_id );
			if ( perkModifierType != PerkModifierType.Unassigned ) _output.Write( 11, (uint)perkModifierType );
			if ( canChangeFlag ) _output.Write( 20, canChangeFlag );
			if ( canChangeSettings ) _output.Write( 21, canChangeSettings );
			if ( canChangeName ) _output.Write( 22, canChangeName );
			if ( kingdomRaidMode != AllianceRoleKingdomRaidMode.AllowOnRaidMap ) _output.Write( 23, (uint)kingdomRaidMode );
			if ( !String.IsNullOrEmpty( color ) ) _output.Write( 24, color );
			if ( warRelevance != 0 ) _output.WriteZ( 25, warRelevance );
			if ( privateRole ) _output.Write( 26, privateRole );
		}
	}
}
