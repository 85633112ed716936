using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
		
	private static void Write(com.torvinex.wolf.admin.AdminRespStatus obj, ProtoWriter writer)
	{
		// Only 0, 200, 401 and 500 can be written. Any other value throws before a payload value
		// is emitted, so an undefined status never reaches storage.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch(obj)
		{
		
		case (com.torvinex.wolf.admin.AdminRespStatus) 0:
					ProtoWriter.WriteInt32(0, writer);
			break;
		
		case (com.torvinex.wolf.admin.AdminRespStatus) 200:
					ProtoWriter.WriteInt32(200, writer);
			break;
		
		case (com.torvinex.wolf.admin.AdminRespStatus) 401:
					ProtoWriter.WriteInt32(401, writer);
			break;
		
		case (com.torvinex.wolf.admin.AdminRespStatus) 500:
					ProtoWriter.WriteInt32(500, writer);
			break;
		
		default:
			ProtoWriter.ThrowEnumException(writer, obj);
			break;
		}
	}

	private static com.torvinex.wolf.admin.AdminRespStatus Read(com.torvinex.wolf.admin.AdminRespStatus value, ProtoReader reader)
	{		com.torvinex.wolf.admin.AdminRespStatus result = (com.torvinex.wolf.admin.AdminRespStatus)0;
	// The raw stored number is matched against the known values. An unknown number throws instead
	// of being cast into an undefined enum value. The value argument is not used.
	int fieldNumber = reader.ReadInt32();
	switch(fieldNumber)
	{
		
			case 0:
				result =	(com.torvinex.wolf.admin.AdminRespStatus) 0;
				break;
			
			case 200:
				result =	(com.torvinex.wolf.admin.AdminRespStatus) 200;
				break;
			
			case 401:
				result =	(com.torvinex.wolf.admin.AdminRespStatus) 401;
				break;
			
			case 500:
				result =	(com.torvinex.wolf.admin.AdminRespStatus) 500;
				break;
			
		default:
			reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.AdminRespStatus), fieldNumber);
			break;
	}
		return result;
	}
				
	private static void Write(com.torvinex.wolf.admin.AllianceOffenceTO obj, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass would lose its extra members because only
		// the fields listed here are written, so it fails loudly instead.
		if (obj.GetType() != typeof(com.torvinex.wolf.admin.AllianceOffenceTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.AllianceOffenceTO), obj.GetType());
		
		global::com.torvinex.wolf.model.AllianceTO vAlliance = obj.alliance;
		SubItemToken token_vAlliance;
		if (vAlliance != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// The nested alliance is written as a length-prefixed sub-message. Start and end must
			// pair up around the inner Write, or the lengths of later fields break.
			token_vAlliance = ProtoWriter.StartSubItem(vAlliance, writer);
			Write(vAlliance, writer);
			ProtoWriter.EndSubItem(token_vAlliance, writer);
		}
		com.torvinex.wolf.commands.ReportReason vReason = obj.reason;
		// Reason 0 is never written, so a record with no field 2 stands for reason 0. The case 0
		// below can't be reached from this branch.
		if (vReason != (com.torvinex.wolf.commands.ReportReason) 0) { // optimized away implied values
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			switch(vReason)
			{
			
			case (com.torvinex.wolf.commands.ReportReason) 0:
							ProtoWriter.WriteInt32(0, writer);
				break;
			
			case (com.torvinex.wolf.commands.ReportReason) 1:
							ProtoWriter.WriteInt32(1, writer);
				break;
			
			case (com.torvinex.wolf.commands.ReportReason) 2:
							ProtoWriter.WriteInt32(2, writer);
				break;
			
			case (com.torvinex.wolf.commands.ReportReason) 3:
							ProtoWriter.WriteInt32(3, writer);
				break;
			
			default:
				ProtoWriter.ThrowEnumException(writer, vReason);
				break;
			}
		}
		int vReportCount = obj.reportCount;
		// Zero counts are not written. A missing field 3 means 0.
		if (vReportCount != 0) { // optimized away default values
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(vReportCount, writer);
		}
		string vReportedName = obj.reportedName;
		// Null and empty names are both left out, so after a round trip the two can't be told
		// apart.
		if (vReportedName != null && vReportedName != "") { // optimized away default values
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(vReportedName, writer);
		}
		long vTimestamp = obj.timestamp;
		if (vTimestamp != 0) { // optimized away default values
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt64(vTimestamp, writer);
		}
		
		global::com.torvinex.wolf.model.PlayerTO vReportedBy = obj.reportedBy;
		SubItemToken token_vReportedBy;
		if (vReportedBy != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			token_vReportedBy = ProtoWriter.StartSubItem(vReportedBy, writer);
			Write(vReportedBy, writer);
			ProtoWriter.EndSubItem(token_vReportedBy, writer);
		}
		bool vClosed = obj.closed;
		// Closed is written only when true. False and absent read back the same. Field numbers
		// such as 8 identify data already stored and must not be renumbered.
		if (vClosed) { // optimized away implied values
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(vClosed, writer);
		}
		// This writes back any unknown fields kept by the default branch of Read. A record with
		// newer fields survives a read and write through this code unchanged.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static com.torvinex.wolf.admin.AllianceOffenceTO Read(com.torvinex.wolf.admin.AllianceOffenceTO obj, ProtoReader reader)
	{		int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch(fieldNumber)
		{
			
			case 1:
				// The object is created lazily in each branch so that a caller-supplied instance
				// is filled in place. NoteObject registers a new instance with the reader as soon
				// as it exists.
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceOffenceTO(); ProtoReader.NoteObject(obj, reader);}
				{
					SubItemToken token_vAlliance = ProtoReader.StartSubItem(reader);
					global::com.torvinex.wolf.model.AllianceTO vAlliance = global::PersistenceSerializer.Read(obj.alliance, reader);
					ProtoReader.EndSubItem(token_vAlliance, reader);
					// The existing alliance is passed in, so a second occurrence of field 1 merges
					// into it rather than replacing it. A null result leaves the current value
					// untouched.
					if (vAlliance != null) obj.alliance = vAlliance;
				}
				break;
			
			case 2:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceOffenceTO(); ProtoReader.NoteObject(obj, reader);}
				{
					com.torvinex.wolf.commands.ReportReason vReason = (com.torvinex.wolf.commands.ReportReason) 0;
					int fieldNumber_vReason = reader.ReadInt32();
					switch(fieldNumber_vReason)
					{
					
						case 0:
							vReason =	(com.torvinex.wolf.commands.ReportReason) 0;
							break;
						
						case 1:
							vReason =	(com.torvinex.wolf.commands.ReportReason) 1;
							break;
						
						case 2:
							vReason =	(com.torvinex.wolf.commands.ReportReason) 2;
							break;
						
						case 3:
							vReason =	(com.torvinex.wolf.commands.ReportReason) 3;
							break;
						
					default:
						reader.ThrowEnumException(typeof(com.torvinex.wolf.commands.ReportReason), fieldNumber_vReason);
						break;
					}
					obj.reason = vReason;
				}
				break;
			
			case 3:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceOffenceTO(); ProtoReader.NoteObject(obj, reader);}
				obj.reportCount = reader.ReadInt32();
				break;
			
			case 4:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceOffenceTO(); ProtoReader.NoteObject(obj, reader);}
				{
					string vReportedName = reader.ReadString();
					// A null string doesn't overwrite a value already on the object.
					if (vReportedName != null) obj.reportedName = vReportedName;
				}
				break;
			
			case 5:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceOffenceTO(); ProtoReader.NoteObject(obj, reader);}
				obj.timestamp = reader.ReadInt64();
				break;
			
			case 6:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceOffenceTO(); ProtoReader.NoteObject(obj, reader);}
				{
					SubItemToken token_vReportedBy = ProtoReader.StartSubItem(reader);
					global::com.torvinex.wolf.model.PlayerTO vReportedBy = global::PersistenceSerializer.Read(obj.reportedBy, reader);
					ProtoReader.EndSubItem(token_vReportedBy, reader);
					if (vReportedBy != null) obj.reportedBy = vReportedBy;
				}
				break;
			
			case 8:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceOffenceTO(); ProtoReader.NoteObject(obj, reader);}
				obj.closed = reader.ReadBoolean();
				break;
			
			// Field numbers this code doesn't know are kept on the object, not dropped, so
			// AppendExtensionData can write them out again.
			default:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceOffenceTO(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	// An empty message, with no fields at all, still yields a new default object, never null.
	if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceOffenceTO(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}
				
	private static void Write(com.torvinex.wolf.admin.AllianceProjectStatusDetailTO obj, ProtoWriter writer)
	{
		// As with the other records, a subclass is rejected so that its extra members can't be
		// silently lost.
		if (obj.GetType() != typeof(com.torvinex.wolf.admin.AllianceProjectStatusDetailTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.AllianceProjectStatusDetailTO), obj.GetType());
		
		global::com.torvinex.wolf.model.AllianceProjectStatusTO vStatus = obj.status;
		SubItemToken token_vStatus;
		if (vStatus != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			token_vStatus = ProtoWriter.StartSubItem(vStatus, writer);
			Write(vStatus, writer);
			ProtoWriter.EndSubItem(token_vStatus, writer);
		}
		int vRequiredAmount = obj.requiredAmount;
		// Zero amounts, levels and times are not written. A missing field reads as 0, and field 2
		// is not used in this record.
		if (vRequiredAmount != 0) { // optimized away default values
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(vRequiredAmount, writer);
		}
		long vCompletionDate = obj.completionDate;
		if (vCompletionDate != 0) { // optimized away default values
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(vCompletionDate, writer);
		}
		int vLevel = obj.level;
		if (vLevel != 0) { // optimized away default values
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(vLevel, writer);
		}
		string vUpgradePath = obj.upgradePath;
		if (vUpgradePath != null && vUpgradePath != "") { // optimized away default values
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(vUpgradePath, writer);
		}
		long vUpdateTime = obj.updateTime;
		if (vUpdateTime != 0) { // optimized away default values
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64(vUpdateTime, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static com.torvinex.wolf.admin.AllianceProjectStatusDetailTO Read(com.torvinex.wolf.admin.AllianceProjectStatusDetailTO obj, ProtoReader reader)
	{		int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch(fieldNumber)
		{
			
			case 1:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceProjectStatusDetailTO(); ProtoReader.NoteObject(obj, reader);}
				{
					SubItemToken token_vStatus = ProtoReader.StartSubItem(reader);
					global::com.torvinex.wolf.model.AllianceProjectStatusTO vStatus = global::PersistenceSerializer.Read(obj.status, reader);
					ProtoReader.EndSubItem(token_vStatus, reader);
					if (vStatus != null) obj.status = vStatus;
				}
				break;
			
			case 3:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceProjectStatusDetailTO(); ProtoReader.NoteObject(obj, reader);}
				obj.requiredAmount = reader.ReadInt32();
				break;
			
			case 4:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceProjectStatusDetailTO(); ProtoReader.NoteObject(obj, reader);}
				obj.completionDate = reader.ReadInt64();
				break;
			
			case 5:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceProjectStatusDetailTO(); ProtoReader.NoteObject(obj, reader);}
				obj.level = reader.ReadInt32();
				break;
			
			case 6:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceProjectStatusDetailTO(); ProtoReader.NoteObject(obj, reader);}
				{
					string vUpgradePath = reader.ReadString();
					if (vUpgradePath != null) obj.upgradePath = vUpgradePath;
				}
				break;
			
			case 7:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceProjectStatusDetailTO(); ProtoReader.NoteObject(obj, reader);}
				obj.updateTime = reader.ReadInt64();
				break;
			
			default:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceProjectStatusDetailTO(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null) {obj = new com.torvinex.wolf.admin.AllianceProjectStatusDetailTO(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}
				
	private static void Write(com.torvinex.wolf.admin.AuditTO obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(com.torvinex.wolf.admin.AuditTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.AuditTO), obj.GetType());
		
		long vTimestamp = obj.timestamp;
		// Unlike the other numeric fields, timestamp is always written, even when it is 0, so
		// field 1 is present in every audit record.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(vTimestamp, writer);
		string vMessage = obj.message;
		// Message and type are omitted only when null. An empty string is still written and reads
		// back as empty. AllianceId below also drops the empty string, so an empty and a null
		// allianceId look the same once stored.
		if (vMessage != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(vMessage, writer);
		}
		string vType = obj.type;
		if (vType != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(vType, writer);
		}
		string vAllianceId = obj.allianceId;
		if (vAllianceId != null && vAllianceId != "") { // optimized away default values
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(vAllianceId, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static com.torvinex.wolf.admin.AuditTO Read(com.torvinex.wolf.admin.AuditTO obj, ProtoReader reader)
	{		int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch(fieldNumber)
		{
			
			case 1:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AuditTO(); ProtoReader.NoteObject(obj, reader);}
				obj.timestamp = reader.ReadInt64();
				break;
			
			case 2:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AuditTO(); ProtoReader.NoteObject(obj, reader);}
				{
					string vMessage = reader.ReadString();
					if (vMessage != null) obj.message = vMessage;
				}
				break;
			
			case 3:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AuditTO(); ProtoReader.NoteObject(obj, reader);}
				{
					string vType = reader.ReadString();
					if (vType != null) obj.type = vType;
				}
				break;
			
			case 4:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AuditTO(); ProtoReader.NoteObject(obj, reader);}
				{
					string vAllianceId = reader.ReadString();
					if (vAllianceId != null) obj.allianceId = vAllianceId;
				}
				break;
			
			default:
				if (obj == null) {obj = new com.torvinex.wolf.admin.AuditTO(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null) {obj = new com.torvinex.wolf.admin.AuditTO(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}
				
	private static void Write(com.torvinex.wolf.admin.BackupAllianceTO obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(com.torvinex.wolf.admin.BackupAllianceTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.BackupAllianceTO), obj.GetType());
		
		global::com.torvinex.wolf.model.AllianceTO vAlliance = obj.alliance;
		SubItemToken token_vAlliance;
		if (vAlliance != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			token_vAlliance = ProtoWriter.StartSubItem(vAlliance, writer);
			Write(vAlliance, writer);
			ProtoWriter.EndSubItem(token_vAlliance, writer);
		}
		List<global::com.torvinex.wolf.model.AllianceMemberTO> vMembers = obj.members;
		if (vMembers != null)
		{
			// Each member gets its own header with field 2. A null list and an empty list both
			// write nothing and can't be told apart when read back.
			foreach(global::com.torvinex.wolf.model.AllianceMemberTO item in vMembers)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token_vMembers_item = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token_vMembers_item, writer);
			}
		}
		List<global::com.torvinex.wolf.model.AllianceProjectStatusTO> vProjects = obj.projects;
		if (vProjects != null)
		{
			foreach(global::com.torvinex.wolf.model.AllianceProjectStatusTO item in vProjects)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token_vProjects_item = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token_vProjects_item, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static com.torvinex.wolf.admin.BackupAllianceTO Read(com.torvinex.wolf.admin.BackupAllianceTO obj, ProtoReader reader)
	{		int fieldNumber;
	while((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
		switch(fieldNumber)
		{
			
			case 1:
				if (obj == null) {obj = new com.torvinex.wolf.admin.BackupAllianceTO(); ProtoReader.NoteObject(obj, reader);}
				{
					SubItemToken token_vAlliance = ProtoReader.StartSubItem(reader);
					global::com.torvinex.wolf.model.AllianceTO vAlliance = global::PersistenceSerializer.Read(obj.alliance, reader);
					ProtoReader.EndSubItem(token_vAlliance, reader);
					if (vAlliance != null) obj.alliance = vAlliance;
				}
				break;
			
			case 2:
				if (obj == null) {obj = new com.torvinex.wolf.admin.BackupAllianceTO(); ProtoReader.NoteObject(obj, reader);}
				// The list is reused if it already exists, so members from a separate,
				// non-adjacent run of field 2 are appended to the ones read before.
#if SERIALIZER_011_SHAPES // built BackupAllianceTO.members is a read-only list it always holds
				if (obj.members == null) obj.members = new List<global::com.torvinex.wolf.model.AllianceMemberTO>();
#endif
				int fieldNumber_vMembers = reader.FieldNumber;
				// The first header has already been consumed by the outer loop. This loop then
				// takes every directly following entry with the same field number.
				do {
					SubItemToken token_vMembers_item = ProtoReader.StartSubItem(reader);
					// Each list item is read into a fresh object with null, never merged into an
					// existing entry.
					global::com.torvinex.wolf.model.AllianceMemberTO vMembers_item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.model.AllianceMemberTO)null, reader);
					ProtoReader.EndSubItem(token_vMembers_item, reader);
					obj.members.Add(vMembers_item);
				}
				while (reader.TryReadFieldHeader(fieldNumber_vMembers));
				break;
			
			case 3:
				if (obj == null) {obj = new com.torvinex.wolf.admin.BackupAllianceTO(); ProtoReader.NoteObject(obj, reader);}
#if SERIALIZER_011_SHAPES // built BackupAllianceTO.projects is a read-only list it always holds
				if (obj.projects == null) obj.projects = new List<global::com.torvinex.wolf.model.AllianceProjectStatusTO>();
#endif
				int fieldNumber_vProjects = reader.FieldNumber;
				do {
					SubItemToken token_vProjects_item = ProtoReader.StartSubItem(reader);
					global::com.torvinex.wolf.model.AllianceProjectStatusTO vProjects_item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.model.AllianceProjectStatusTO)null, reader);
					ProtoReader.EndSubItem(token_vProjects_item, reader);
					// Projects are appended in stored order, so the list order matches the order
					// in which they were written.
					obj.projects.Add(vProjects_item);
				}
				while (reader.TryReadFieldHeader(fieldNumber_vProjects));
				break;
			
			default:
				if (obj == null) {obj = new com.torvinex.wolf.admin.BackupAllianceTO(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData(obj);
				break;
		}
	}
	if (obj == null) {obj = new com.torvinex.wolf.admin.BackupAllianceTO(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}
				
	private static void Write(com.torvinex.wolf.admin.BackupPayload obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(com.torvinex.wolf.admin.BackupPayload)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.BackupPayload), obj.GetType());
		
		List<global::com.torvinex.wolf.model.PlayerTO> vPlayers = obj.players;
		if (vPlayers != null)
		{
			// Players are written one entry per item under field 1, in list order. Alliances
			// follow under field 2 in the same way.
			foreach(global::com.torvinex.wolf.model.PlayerTO item in vPlayers)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token_vPlayers_item = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token_vPlayers_item, writer);
			}
		}
		List<global::com.torvinex.wolf.admin.BackupAllianceTO> vAlliances = obj.alliances;
		if (vAlliances != null)
		{
			foreach(global::com.torvinex.wolf.admin.BackupAllianceTO item in vAlliances)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token_vAlliances_item = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token_vAlliances_item, writer);
			}
		}
		com.torvinex.wolf.admin.BackupType vBackupType = obj.backupType;
		// BackupType is the one value here whose omitted default is 1, not 0. Value 1 is left off
		// the wire, so a missing field 3 has to be read back as 1, while 0 is written explicitly
		// like 2 to 6. Changing the compared value changes what a missing field means for stored
		// backups.
		if (vBackupType != (com.torvinex.wolf.admin.BackupType) 1) { // optimized away implied values
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			switch(vBackupType)
			{
			
			case (com.torvinex.wolf.admin.BackupType) 0:
							ProtoWriter.WriteInt32(0, writer);
				break;
			
			case (com.torvinex.wolf.admin.BackupType) 1:
							ProtoWriter.WriteInt32(1, writer);
				break;
			
			case (com.torvinex.wolf.admin.BackupType) 2:
							ProtoWriter.WriteInt32(2, writer);
				break;
			
			case (com.torvinex.wolf.admin.BackupType) 3:
							ProtoWriter.WriteInt32(3, writer);
				break;
			
			case (com.torvinex.wolf.admin.BackupType) 4:
							ProtoWriter.WriteInt32(4, writer);
				break;
			
			case (com.torvinex.wolf.admin.BackupType) 5:
							ProtoWriter.WriteInt32(5, writer);
				break;
			
			case (com.torvinex.wolf.admin.BackupType) 6:
							ProtoWriter.WriteInt32(6, writer);
				break;
			
			default:
				ProtoWriter.ThrowEnumException(writer, vBackupType);
				break;
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
