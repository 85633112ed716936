/*
 * Protobuf-net message that groups one alliance with its member list and its project statuses.
 * Both lists are read-only properties backed by lists created with the object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.wolf.model;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="BackupAllianceTO")]
	[System.Serializable]
	public class BackupAllianceTO : IExtensible
	{
		private AllianceTO _alliance = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AllianceTO alliance
		{
			get { return _alliance; }
			set { _alliance = value; }
		}

		/// <summary>
		/// The getter-only readonly list means deserialisation adds into the existing instance.
		/// Callers fill or clear it rather than assigning a new one. An empty list writes no
		/// entries.
		/// </summary>
		private readonly List<AllianceMemberTO> _members = new List<AllianceMemberTO>();
		[global::ProtoBuf.ProtoMember(2, Name="members", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AllianceMemberTO> members
		{
			get { return _members; }
		}

		/// <summary>
		/// This repeated field has no IsRequired or DefaultValue, because protobuf-net writes one
		/// element per entry and nothing when the list is empty.
		/// </summary>
		private readonly List<AllianceProjectStatusTO> _projects = new List<AllianceProjectStatusTO>();
		[global::ProtoBuf.ProtoMember(3, Name="projects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AllianceProjectStatusTO> projects
		{
			get { return _projects; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Holds unknown fields for round-tripping.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
