/*
 * Protobuf-net root message that holds lists of players and of grouped alliance backups, plus a
 * backup type enum. The lists are created with the object and filled in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.wolf.model;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="BackupPayload")]
	[System.Serializable]
	public class BackupPayload : IExtensible
	{
		/// <summary>
		/// Repeated field: each player is written as its own length-prefixed entry, and
		/// deserialising appends to this list.
		/// </summary>
		private readonly List<PlayerTO> _players = new List<PlayerTO>();
		[global::ProtoBuf.ProtoMember(1, Name="players", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerTO> players
		{
			get { return _players; }
		}

		private BackupType _backupType = BackupType.PlayerExport;
		/// <summary>
		/// The declaration order here does not match the tag order. Tag numbers alone fix the wire
		/// layout, so reordering the properties changes nothing while renumbering breaks stored
		/// backups.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="backupType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(BackupType.PlayerExport)]
		public BackupType backupType
		{
			get { return _backupType; }
			set { _backupType = value; }
		}

		private readonly List<BackupAllianceTO> _alliances = new List<BackupAllianceTO>();
		/// <summary>
		/// Tag 2 for alliances, filled in place like the players list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="alliances", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BackupAllianceTO> alliances
		{
			get { return _alliances; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
