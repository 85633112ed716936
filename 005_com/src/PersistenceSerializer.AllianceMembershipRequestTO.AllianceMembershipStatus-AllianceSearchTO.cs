using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
	public sealed partial class PersistenceSerializer : TypeModel {
		private static global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus Read(global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus value, global::ProtoBuf.ProtoReader source) { {
			global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus result = default(global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus);
			// The enum arrives as its raw integer. Each named member is matched explicitly, so the
			// wire value must equal the member's numeric value; renumbering a member changes what
			// old data decodes to.
			int tag = source.ReadInt32();
			if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Unknown) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Unknown;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Requested) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Requested;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Approved) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Approved;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Joined) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Joined;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Declined) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Declined;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Cancelled) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Cancelled;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Left) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Left;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Invited) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Invited;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RejectedAsFull) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RejectedAsFull;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Kicked) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Kicked;
			}
			else if(tag == (int)global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RoleChanged) {
				result = global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RoleChanged;
			}
			else source.ThrowEnumException(typeof(global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus), tag);
			return result;
		}
 }

		/// <summary>
		/// Only the exact type is accepted. A subclass instance throws, because its extra fields
		/// would have no field numbers in this layout.
		/// </summary>
		private static void Write(global::com.torvinex.wolf.model.AllianceMemberTO obj, ProtoWriter dest) { if(obj.GetType() != typeof(global::com.torvinex.wolf.model.AllianceMemberTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.AllianceMemberTO), obj.GetType());
			if(obj.clide != null) {
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(obj.clide, dest);
			}
			if(obj.name != null) {
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(obj.name, dest);
			}
			// An empty role is skipped like a null one, so it reads back as whatever the
			// constructor sets. clide and name, by contrast, are written even when empty.
			if(obj.role != null && obj.role != "") {
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(obj.role, dest);
			}
			// Zero honor is not written, and a missing field leaves the reader's default, so zero
			// survives a round trip only if that default is zero.
			if(obj.honor != 0) {
				ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32(obj.honor, dest);
			}
			if(obj.stats != null) {
				// Each element gets its own field-5 header and a length-prefixed body, not one
				// packed block. A null element would reach Write and fail on GetType.
				foreach(var item in obj.stats) {
					ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
					SubItemToken token_stats = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token_stats, dest);
				}
			}
#if SERIALIZER_011_SHAPES // built PersonalFlag is a raksha item, not a protobuf-net type
			if(obj.flag != null) {
				ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
				SubItemToken token_flag = ProtoWriter.StartSubItem(obj.flag, dest);
					Write(obj.flag, dest);
					ProtoWriter.EndSubItem(token_flag, dest);
			}
#endif
			// Unknown fields captured while reading are written last, so data from a newer schema
			// passes through unchanged.
		}
		/// <summary>
		/// The loop runs until ReadFieldHeader returns 0, which marks the end of the enclosing
		/// sub-item or stream. Fields may arrive in any order, and a repeated scalar field keeps
		/// its last value.
		/// </summary>
		private static global::com.torvinex.wolf.model.AllianceMemberTO Read(global::com.torvinex.wolf.model.AllianceMemberTO obj, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
			switch(source.FieldNumber) {
				// The object is created on the first field, and NoteObject registers it straight
				// away so reference tracking sees the same instance that later fields fill.
				case 1: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceMemberTO(); ProtoReader.NoteObject(obj, source); }
				string clide = source.ReadString();
				if(clide != null) obj.clide = clide;
				break;
				case 2: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceMemberTO(); ProtoReader.NoteObject(obj, source); }
				string name = source.ReadString();
				if(name != null) obj.name = name;
				break;
				case 3: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceMemberTO(); ProtoReader.NoteObject(obj, source); }
				string role = source.ReadString();
				if(role != null) obj.role = role;
				break;
				case 4: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceMemberTO(); ProtoReader.NoteObject(obj, source); }
				obj.honor = source.ReadInt32();
				break;
#if SERIALIZER_011_SHAPES // built field is StatTO, the piece handles StatsByTimeTO
				case 5: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceMemberTO(); ProtoReader.NoteObject(obj, source); }
				{
					List<global::com.torvinex.wolf.model.StatsByTimeTO> _stats = obj.stats;
					if(_stats == null)
						_stats = new List<global::com.torvinex.wolf.model.StatsByTimeTO>();
					// The field number is saved so the loop keeps reading adjacent elements with
					// the same number. TryReadFieldHeader consumes the next header only when it
					// matches. A run split by other fields is simply re-entered by the outer
					// switch.
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken stats_token = ProtoReader.StartSubItem(source);
						global::com.torvinex.wolf.model.StatsByTimeTO stats_item = Read((global::com.torvinex.wolf.model.StatsByTimeTO)null, source);
						// EndSubItem checks that the nested read stopped exactly at the length
						// prefix. A mismatch throws rather than reading into the next field.
						ProtoReader.EndSubItem(stats_token, source);
						_stats.Add(stats_item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				break;
#endif
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
				case 6: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceMemberTO(); ProtoReader.NoteObject(obj, source); }
				SubItemToken flag_token = ProtoReader.StartSubItem(source);
				
                // The existing flag is passed in so a second field-6 occurrence merges into it
                // instead of replacing it.
                var tmp_flag = obj.flag;	
			global::com.torvinex.wolf.config.PersonalFlagTO flag = Read(tmp_flag, source);
				ProtoReader.EndSubItem(flag_token, source);
				// A null result keeps the current flag.
				if(flag != null) obj.flag = flag;
#endif
				break;
				// Unrecognised field numbers are stored, not dropped, so they can be written back.
				default: if(obj == null) { obj = new global::com.torvinex.wolf.model.AllianceMemberTO(); ProtoReader.NoteObject(obj, source); }
				source.SkipField(); break;
			}
		}
			// A message with no fields still produces an instance, so callers never get null for a
			// present but empty sub-item.
			if(obj == null) { obj = new global::com.torvinex.wolf.model.AllianceMemberTO(); ProtoReader.NoteObject(obj, source); }
			return obj;
}
		private static void Write(global::com.torvinex.wolf.model.AllianceProjectDonationTO obj, ProtoWriter dest) { if(obj.GetType() != typeof(global::com.torvinex.wolf.model.AllianceProjectDonationTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.AllianceProjectDonationTO), obj.GetType());
			if(obj.clide != null) {
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(obj.clide, dest);
			}
			// donated is written even at zero, unlike the optional fields. The reader therefore
			// always sees an explicit value.
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32((int)obj.donated64, dest);
			// A zero timestamp is treated as unset and omitted. Reading it back yields the type's
			// default.
			if(obj.lastDonationTimestamp != 0L) {
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt64(obj.lastDonationTimestamp, dest);
			}
			if(obj.cooldownTimestamp != 0L) {
				ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt64(obj.cooldownTimestamp, dest);
			}
			// A null or empty template id is omitted.
			if(obj.projectTemplateId != null && obj.projectTemplateId != "") {
				ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(obj.projectTemplateId, dest);
			}
			// Only true is written. false is the absent state.
			if(obj.inCooldown != false) {
				ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteBoolean(obj.inCooldown, dest);
			}
			if(obj.playerName != null && obj.playerName != "") {
				ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(obj.playerName, dest);
			}
		}
		private static global::com.torvinex.wolf.model.AllianceProjectDonationTO Read(global::com.torvinex.wolf.model.AllianceProjectDonationTO obj, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
			switch(source.FieldNumber) {
				case 1: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectDonationTO(); ProtoReader.NoteObject(obj, source); }
				string clide = source.ReadString();
				if(clide != null) obj.clide = clide;
				break;
				case 2: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectDonationTO(); ProtoReader.NoteObject(obj, source); }
				obj.donated64 = source.ReadInt32();
				break;
				case 3: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectDonationTO(); ProtoReader.NoteObject(obj, source); }
				obj.lastDonationTimestamp = source.ReadInt64();
				break;
				case 4: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectDonationTO(); ProtoReader.NoteObject(obj, source); }
				obj.cooldownTimestamp = source.ReadInt64();
				break;
				case 5: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectDonationTO(); ProtoReader.NoteObject(obj, source); }
				string projectTemplateId = source.ReadString();
				if(projectTemplateId != null) obj.projectTemplateId = projectTemplateId;
				break;
				case 6: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectDonationTO(); ProtoReader.NoteObject(obj, source); }
				obj.inCooldown = source.ReadBoolean();
				break;
				case 7: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectDonationTO(); ProtoReader.NoteObject(obj, source); }
				string playerName = source.ReadString();
				if(playerName != null) obj.playerName = playerName;
				break;
				default: if(obj == null) { obj = new global::com.torvinex.wolf.model.AllianceProjectDonationTO(); ProtoReader.NoteObject(obj, source); }
				source.SkipField(); break;
			}
		}
			if(obj == null) { obj = new global::com.torvinex.wolf.model.AllianceProjectDonationTO(); ProtoReader.NoteObject(obj, source); }
			return obj;
}
		private static void Write(global::com.torvinex.wolf.model.AllianceProjectStatusTO obj, ProtoWriter dest) { if(obj.GetType() != typeof(global::com.torvinex.wolf.model.AllianceProjectStatusTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.AllianceProjectStatusTO), obj.GetType());
			if(obj.projectTemplateId != null) {
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(obj.projectTemplateId, dest);
			}
			// totalDonated and completed are always written, including 0 and false.
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32((int)obj.totalDonated64, dest);
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteBoolean(obj.completed, dest);
			if(obj.donations != null) {
				foreach(var item in obj.donations) {
					ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
					SubItemToken token_donations = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token_donations, dest);
				}
			}
			if(obj.currentPerkIds != null) {
				// Each perk id is a separate field-5 string. A null entry reaches WriteString, and
				// what happens then depends on the library.
				foreach(string item in obj.currentPerkIds) {
					ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
					ProtoWriter.WriteString(item, dest);
				}
			}
		}
		private static global::com.torvinex.wolf.model.AllianceProjectStatusTO Read(global::com.torvinex.wolf.model.AllianceProjectStatusTO obj, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
			switch(source.FieldNumber) {
				case 1: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectStatusTO(); ProtoReader.NoteObject(obj, source); }
				string projectTemplateId = source.ReadString();
				if(projectTemplateId != null) obj.projectTemplateId = projectTemplateId;
				break;
				case 2: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectStatusTO(); ProtoReader.NoteObject(obj, source); }
				obj.totalDonated64 = source.ReadInt32();
				break;
				case 3: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectStatusTO(); ProtoReader.NoteObject(obj, source); }
				obj.completed = source.ReadBoolean();
				break;
				case 4: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectStatusTO(); ProtoReader.NoteObject(obj, source); }
				{
					List<global::com.torvinex.wolf.model.AllianceProjectDonationTO> _donations = obj.donations?.ToList();
					if(_donations == null)
						_donations = new List<global::com.torvinex.wolf.model.AllianceProjectDonationTO>();
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken donations_token = ProtoReader.StartSubItem(source);
						global::com.torvinex.wolf.model.AllianceProjectDonationTO donation = Read((global::com.torvinex.wolf.model.AllianceProjectDonationTO)null, source);
						ProtoReader.EndSubItem(donations_token, source);
						_donations.Add(donation);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					if (_donations != null) obj.donations = _donations.ToArray();
				}
				break;
				case 5: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceProjectStatusTO(); ProtoReader.NoteObject(obj, source); }
				{
					List<string> _currentPerkIds = obj.currentPerkIds?.ToList();
					if(_currentPerkIds == null)
						_currentPerkIds = new List<string>();
					int fieldNumber = source.FieldNumber;
					// Strings are appended in wire order, so the list keeps the order it was
					// written in.
					do { _currentPerkIds.Add(source.ReadString()); }
					while (source.TryReadFieldHeader(fieldNumber));
					if (_currentPerkIds != null) obj.currentPerkIds = _currentPerkIds.ToArray();
				}
				break;
				default: if(obj == null) { obj = new global::com.torvinex.wolf.model.AllianceProjectStatusTO(); ProtoReader.NoteObject(obj, source); }
				source.SkipField(); break;
			}
		}
			if(obj == null) { obj = new global::com.torvinex.wolf.model.AllianceProjectStatusTO(); ProtoReader.NoteObject(obj, source); }
			return obj;
}
		private static void Write(global::com.torvinex.wolf.model.AllianceSearchTO obj, ProtoWriter dest) { if(obj.GetType() != typeof(global::com.torvinex.wolf.model.AllianceSearchTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.AllianceSearchTO), obj.GetType());
			if(obj.alliance != null) {
				// This message uses field numbers 7 to 9. They must stay as they are to match
				// existing data, not be reset to start at 1.
				ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
				SubItemToken token_alliance = ProtoWriter.StartSubItem(obj.alliance, dest);
					Write(obj.alliance, dest);
					ProtoWriter.EndSubItem(token_alliance, dest);
			}
			// A zero position or score is omitted and reads back as the default.
			if(obj.position != 0) {
				ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32(obj.position, dest);
			}
			if(obj.score != 0) {
				ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32(obj.score, dest);
			}
		}
		private static global::com.torvinex.wolf.model.AllianceSearchTO Read(global::com.torvinex.wolf.model.AllianceSearchTO obj, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
			switch(source.FieldNumber) {
				case 7: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceSearchTO(); ProtoReader.NoteObject(obj, source); }
				SubItemToken alliance_token = ProtoReader.StartSubItem(source);
				
                // The current alliance is passed in so its existing values are merged with the
                // incoming ones.
                var tmp_alliance = obj.alliance;	
			global::com.torvinex.wolf.model.AllianceTO alliance = Read(tmp_alliance, source);
				ProtoReader.EndSubItem(alliance_token, source);
				if(alliance != null) obj.alliance = alliance;
				break;
				case 8: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceSearchTO(); ProtoReader.NoteObject(obj, source); }
				obj.position = source.ReadInt32();
				break;
				case 9: if(obj==null) { obj = new global::com.torvinex.wolf.model.AllianceSearchTO(); ProtoReader.NoteObject(obj, source); }
				obj.score = source.ReadInt32();
				break;
				default: if(obj == null) { obj = new global::com.torvinex.wolf.model.AllianceSearchTO(); ProtoReader.NoteObject(obj, source); }
				source.SkipField(); break;
			}
		}
			if(obj == null) { obj = new global::com.torvinex.wolf.model.AllianceSearchTO(); ProtoReader.NoteObject(obj, source); }
			return obj;
}

}
