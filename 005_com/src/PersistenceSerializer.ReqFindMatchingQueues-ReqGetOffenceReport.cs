/*
 * Static Write and Read methods encode and decode admin request messages in protocol buffer wire
 * format through protobuf-net's ProtoWriter and ProtoReader. Each Write rejects any runtime type
 * other than the exact message type, emits fields that differ from their default with their field
 * numbers, and then appends stored extension data. Each Read creates the object when none is
 * passed in and loops over field headers until the stream ends. It assigns known fields and keeps
 * unknown ones as extension data, so they survive a read-then-write round trip. Enum fields are
 * mapped case by case, and any value outside the listed cases throws.
 */
using ProtoBuf;
using global::System;
using global::System.Data;
using global::System.Diagnostics;
using global::System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {

/// <summary>
/// Field 1 is skipped only when it is null, so an empty string is still written; ReqGetAudits below
/// skips empty strings as well.
/// </summary>
private static void Write(com.torvinex.wolf.admin.ReqFindMatchingQueues obj, ProtoWriter dest) {
// The exact-type check rejects an instance of a derived type instead of encoding only the fields
// this method knows about.
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqFindMatchingQueues)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqFindMatchingQueues), obj.GetType()); }
com.torvinex.wolf.admin.ReqFindMatchingQueues ser = (com.torvinex.wolf.admin.ReqFindMatchingQueues)obj;
{
string val = ser.clide;
if (val != default(string)) {
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(val, dest);
}
}
// This runs after the known fields and writes back whatever Read's default branch captured, so
// unknown fields are preserved.
ProtoWriter.AppendExtensionData(ser, dest);
}
/// <summary>
/// When obj is not null, decoding merges into it: fields in the stream overwrite its values, and
/// absent fields keep what the object already held.
/// </summary>
private static com.torvinex.wolf.admin.ReqFindMatchingQueues Read(com.torvinex.wolf.admin.ReqFindMatchingQueues obj, ProtoReader source) {
// NoteObject registers a freshly created instance with the reader. A caller-supplied instance is
// not registered again here.
if (obj == default(com.torvinex.wolf.admin.ReqFindMatchingQueues)) { obj = new com.torvinex.wolf.admin.ReqFindMatchingQueues(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
// ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may arrive in
// any order, and if a field number repeats, the last value read wins.
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
case 1:
{
string val = source.ReadString();
// The null guard means a decoded value never replaces the field with null.
if (val != default(string)) obj.clide = val;
break;
}
default:
{
// An unknown field number is stored as extension data on obj rather than failing, so Write can
// emit it again later.
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

private static void Write(com.torvinex.wolf.admin.ReqGetAllianceDetail obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetAllianceDetail)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetAllianceDetail), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetAllianceDetail ser = (com.torvinex.wolf.admin.ReqGetAllianceDetail)obj;
{
string val = ser.id;
if (val != default(string)) {
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(val, dest);
}
}
ProtoWriter.AppendExtensionData(ser, dest);
}
private static com.torvinex.wolf.admin.ReqGetAllianceDetail Read(com.torvinex.wolf.admin.ReqGetAllianceDetail obj, ProtoReader source) {
if (obj == default(com.torvinex.wolf.admin.ReqGetAllianceDetail)) { obj = new com.torvinex.wolf.admin.ReqGetAllianceDetail(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
case 1:
{
string val = source.ReadString();
if (val != default(string)) obj.id = val;
break;
}
default:
{
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

/// <summary>
/// ReqGetAllPerks has no declared fields, so the only output is its extension data.
/// </summary>
private static void Write(com.torvinex.wolf.admin.ReqGetAllPerks obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetAllPerks)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetAllPerks), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetAllPerks ser = (com.torvinex.wolf.admin.ReqGetAllPerks)obj;
ProtoWriter.AppendExtensionData(ser, dest);
}
/// <summary>
/// Every field header lands in the default branch, so the whole payload is kept as extension data.
/// </summary>
private static com.torvinex.wolf.admin.ReqGetAllPerks Read(com.torvinex.wolf.admin.ReqGetAllPerks obj, ProtoReader source) {
if (obj == default(com.torvinex.wolf.admin.ReqGetAllPerks)) { obj = new com.torvinex.wolf.admin.ReqGetAllPerks(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
default:
{
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

private static void Write(com.torvinex.wolf.admin.ReqGetAudits obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetAudits)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetAudits), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetAudits ser = (com.torvinex.wolf.admin.ReqGetAudits)obj;
{
string val = ser.clide;
// Both null and "" count as default here. For example, clide = "" writes nothing, and a reader
// leaves its own clide at whatever value it started with.
if (val != "" && val != default(string)) {
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(val, dest);
}
}
{
string val = ser.allianceId;
// allianceId follows the same rule as clide under field 2. Either field can be omitted on its own.
if (val != "" && val != default(string)) {
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
ProtoWriter.WriteString(val, dest);
}
}
ProtoWriter.AppendExtensionData(ser, dest);
}
private static com.torvinex.wolf.admin.ReqGetAudits Read(com.torvinex.wolf.admin.ReqGetAudits obj, ProtoReader source) {
if (obj == default(com.torvinex.wolf.admin.ReqGetAudits)) { obj = new com.torvinex.wolf.admin.ReqGetAudits(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
case 1:
{
string val = source.ReadString();
if (val != default(string)) obj.clide = val;
break;
}
case 2:
{
string val = source.ReadString();
if (val != default(string)) obj.allianceId = val;
break;
}
default:
{
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

/// <summary>
/// This uses the same single-string layout as ReqFindMatchingQueues: field 1 is written when it is
/// not null, even if it is empty.
/// </summary>
private static void Write(com.torvinex.wolf.admin.ReqGetBattleInfo obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetBattleInfo)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetBattleInfo), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetBattleInfo ser = (com.torvinex.wolf.admin.ReqGetBattleInfo)obj;
{
string val = ser.clide;
if (val != default(string)) {
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(val, dest);
}
}
ProtoWriter.AppendExtensionData(ser, dest);
}
private static com.torvinex.wolf.admin.ReqGetBattleInfo Read(com.torvinex.wolf.admin.ReqGetBattleInfo obj, ProtoReader source) {
if (obj == default(com.torvinex.wolf.admin.ReqGetBattleInfo)) { obj = new com.torvinex.wolf.admin.ReqGetBattleInfo(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
case 1:
{
string val = source.ReadString();
if (val != default(string)) obj.clide = val;
break;
}
default:
{
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

/// <summary>
/// Like ReqGetAllPerks, this type carries nothing but extension data.
/// </summary>
private static void Write(com.torvinex.wolf.admin.ReqGetCMSVersion obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetCMSVersion)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetCMSVersion), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetCMSVersion ser = (com.torvinex.wolf.admin.ReqGetCMSVersion)obj;
ProtoWriter.AppendExtensionData(ser, dest);
}
private static com.torvinex.wolf.admin.ReqGetCMSVersion Read(com.torvinex.wolf.admin.ReqGetCMSVersion obj, ProtoReader source) {
if (obj == default(com.torvinex.wolf.admin.ReqGetCMSVersion)) { obj = new com.torvinex.wolf.admin.ReqGetCMSVersion(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
default:
{
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

private static void Write(com.torvinex.wolf.admin.ReqGetContest obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetContest)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetContest), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetContest ser = (com.torvinex.wolf.admin.ReqGetContest)obj;
{
string val = ser.contestId;
// An empty contestId is omitted, the same as null.
if (val != "" && val != default(string)) {
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(val, dest);
}
}
{
com.torvinex.wolf.config.ContestType val = ser.contestType;
// A contestType equal to the enum's default value is not written, so a reader keeps its own
// initial value for field 2.
if (val != default(com.torvinex.wolf.config.ContestType)) {
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
// The enum is sent as its integer value, so a value of 5 becomes varint 5. Any value outside 0 to
// 7 throws instead of writing an unknown number.
switch(val) {
case (com.torvinex.wolf.config.ContestType)0:
ProtoWriter.WriteInt32((int)0, dest);
break;
case (com.torvinex.wolf.config.ContestType)1:
ProtoWriter.WriteInt32((int)1, dest);
break;
case (com.torvinex.wolf.config.ContestType)2:
ProtoWriter.WriteInt32((int)2, dest);
break;
case (com.torvinex.wolf.config.ContestType)3:
ProtoWriter.WriteInt32((int)3, dest);
break;
case (com.torvinex.wolf.config.ContestType)4:
ProtoWriter.WriteInt32((int)4, dest);
break;
case (com.torvinex.wolf.config.ContestType)5:
ProtoWriter.WriteInt32((int)5, dest);
break;
case (com.torvinex.wolf.config.ContestType)6:
ProtoWriter.WriteInt32((int)6, dest);
break;
case (com.torvinex.wolf.config.ContestType)7:
ProtoWriter.WriteInt32((int)7, dest);
break;
default:
ProtoWriter.ThrowEnumException(dest, val);
break;
}
}
}
ProtoWriter.AppendExtensionData(ser, dest);
}
private static com.torvinex.wolf.admin.ReqGetContest Read(com.torvinex.wolf.admin.ReqGetContest obj, ProtoReader source) {
if (obj == default(com.torvinex.wolf.admin.ReqGetContest)) { obj = new com.torvinex.wolf.admin.ReqGetContest(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
case 1:
{
string val = source.ReadString();
if (val != default(string)) obj.contestId = val;
break;
}
case 2:
{
int i32;
// The reverse mapping accepts only 0 to 7. A value such as 9 from a sender with a wider enum
// throws, and it is not kept as extension data.
switch(i32 = source.ReadInt32()) {
case (int)0:
obj.contestType = (com.torvinex.wolf.config.ContestType)0;
break;
case (int)1:
obj.contestType = (com.torvinex.wolf.config.ContestType)1;
break;
case (int)2:
obj.contestType = (com.torvinex.wolf.config.ContestType)2;
break;
case (int)3:
obj.contestType = (com.torvinex.wolf.config.ContestType)3;
break;
case (int)4:
obj.contestType = (com.torvinex.wolf.config.ContestType)4;
break;
case (int)5:
obj.contestType = (com.torvinex.wolf.config.ContestType)5;
break;
case (int)6:
obj.contestType = (com.torvinex.wolf.config.ContestType)6;
break;
case (int)7:
obj.contestType = (com.torvinex.wolf.config.ContestType)7;
break;
default:
source.ThrowEnumException(typeof(com.torvinex.wolf.config.ContestType), i32);
break;
}
break;
}
default:
{
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

private static void Write(com.torvinex.wolf.admin.ReqGetErrorReport obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetErrorReport)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetErrorReport), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetErrorReport ser = (com.torvinex.wolf.admin.ReqGetErrorReport)obj;
{
// from and until are written as varint int64 and omitted when they are 0. A negative value still
// encodes, but as a ten-byte varint.
long val = ser.from;
if (val != default(long)) {
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteInt64(val, dest);
}
}
{
long val = ser.until;
if (val != default(long)) {
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt64(val, dest);
}
}
{
// clideLimit is omitted when it is 0, and a reader then keeps its own initial value.
int val = ser.clideLimit;
if (val != default(int)) {
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
}
{
// Each element gets its own field-4 header, which is unpacked encoding. A list of {7, 9} writes
// two entries, and a null or empty list writes nothing.
List<long> val = ser.excludeCodes;
if (val != default(List<long>)) {
using (List<long>.Enumerator en = val.GetEnumerator()) { while (en.MoveNext()) {
long next = en.Current; ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt64(next, dest);
}}
}
}
ProtoWriter.AppendExtensionData(ser, dest);
}
private static com.torvinex.wolf.admin.ReqGetErrorReport Read(com.torvinex.wolf.admin.ReqGetErrorReport obj, ProtoReader source) {
if (obj == default(com.torvinex.wolf.admin.ReqGetErrorReport)) { obj = new com.torvinex.wolf.admin.ReqGetErrorReport(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
case 1:
{
// Scalars are assigned straight from the stream with no default check, so an explicit 0 on the
// wire overwrites a merged value.
obj.from = source.ReadInt64();
break;
}
case 2:
{
obj.until = source.ReadInt64();
break;
}
case 3:
{
obj.clideLimit = source.ReadInt32();
break;
}
case 4:
{
List<long> list = obj.excludeCodes;
if (list == default(List<long>)) list = new List<long>();
// Both encodings of field 4 are accepted. With WireType.String, the values are packed:
// StartSubItem reads the length prefix, HasSubValue loops until those bytes are consumed, and
// EndSubItem closes the sub-item.
if (source.WireType == WireType.String) {
SubItemToken token = ProtoReader.StartSubItem(source);
while (ProtoReader.HasSubValue(WireType.Variant, source)) { list.Add(source.ReadInt64()); }
ProtoReader.EndSubItem(token, source);
}
else {
// For unpacked data, the first value is read under the current header. TryReadFieldHeader then
// consumes any directly following headers with the same field number, so three consecutive field-4
// entries are read in one pass.
int field = source.FieldNumber;
do { list.Add(source.ReadInt64()); } while (source.TryReadFieldHeader(field));
}
break;
}
default:
{
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

/// <summary>
/// ReqGetJobs has no fields of its own. Write appends extension data only, and Read routes every
/// field to extension data.
/// </summary>
private static void Write(com.torvinex.wolf.admin.ReqGetJobs obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetJobs)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetJobs), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetJobs ser = (com.torvinex.wolf.admin.ReqGetJobs)obj;
ProtoWriter.AppendExtensionData(ser, dest);
}
private static com.torvinex.wolf.admin.ReqGetJobs Read(com.torvinex.wolf.admin.ReqGetJobs obj, ProtoReader source) {
if (obj == default(com.torvinex.wolf.admin.ReqGetJobs)) { obj = new com.torvinex.wolf.admin.ReqGetJobs(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
default:
{
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

/// <summary>
/// ReqGetMaintenance follows the same empty layout as ReqGetJobs.
/// </summary>
private static void Write(com.torvinex.wolf.admin.ReqGetMaintenance obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetMaintenance)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetMaintenance), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetMaintenance ser = (com.torvinex.wolf.admin.ReqGetMaintenance)obj;
ProtoWriter.AppendExtensionData(ser, dest);
}
private static com.torvinex.wolf.admin.ReqGetMaintenance Read(com.torvinex.wolf.admin.ReqGetMaintenance obj, ProtoReader source) {
if (obj == default(com.torvinex.wolf.admin.ReqGetMaintenance)) { obj = new com.torvinex.wolf.admin.ReqGetMaintenance(); ProtoReader.NoteObject(obj, source); }
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber)
{
default:
{
source.AppendExtensionData(obj);
break;
}
}
}
return obj;
}

private static void Write(com.torvinex.wolf.admin.ReqGetOffenceReport obj, ProtoWriter dest) {
if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetOffenceReport)) { TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetOffenceReport), obj.GetType()); }
com.torvinex.wolf.admin.ReqGetOffenceReport ser = (com.torvinex.wolf.admin.ReqGetOffenceReport)obj;
{
com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType val = ser.reportType;
// reportType has no default check, so field 1 is present in every encoded message. Only 1, 2 and 3
// are accepted, so an unset value of 0 throws during Write.
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
switch(val) {
case (com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType)1:
ProtoWriter.WriteInt32((int)1, dest);
break;
case (com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType)2:
ProtoWriter.WriteInt32((int)2, dest);
break;
case (com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType)3:
ProtoWriter.WriteInt32((int)3, dest);
break;
default:
ProtoWriter.ThrowEnumException(dest, val);
break;
}
}
{
com.torvinex.wolf.admin.TimeSpan val = ser.timeSpan;
// The default for timeSpan is 1, not 0. A value of 1 is omitted, so a reader keeps its initial
// value. Values 2 to 7 are written, and 0 or anything above 7 throws.
if (val != (com.torvinex.wolf.admin.TimeSpan)1) {
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
switch(val) {
case (com.torvinex.wolf.admin.TimeSpan)1:
ProtoWriter.WriteInt32((int)1, dest);
break;
case (com.torvinex.wolf.admin.TimeSpan)2:
ProtoWriter.WriteInt32((int)2, dest);
break;
case (com.torvinex.wolf.admin.TimeSpan)3:
ProtoWriter.WriteInt32((int)3, dest);
break;
case (com.torvinex.wolf.admin.TimeSpan)4:
ProtoWriter.WriteInt32((int)4, dest);
break;
case (com.torvinex.wolf.admin.TimeSpan)5:
ProtoWriter.WriteInt32((int)5, dest);
break;
case (com.torvinex.wolf.admin.TimeSpan)6:
ProtoWriter.WriteInt32((int)6, dest);
break;
case (com.torvinex.wolf.admin.TimeSpan)7:
ProtoWriter.WriteInt32((int)7, dest);
break;
default:
ProtoWriter.ThrowEnumException(dest, val);
break;
}
}
}
{
string val = ser.language;
// An empty or null language is omitted from field 3.
if (val != "" && val != default(string)) {
ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
ProtoWriter.WriteString(val, dest);
}
}
{
bool val = ser.includeWhiteListed;
// includeWhiteListed is written only when it is true, as a varint 1. False produces no field 4.
if (val != default(bool)) {
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteBoolean(val, dest);
}
}
// Extension data comes last, after fields 1 to 4, just as in every other Write in this class.
ProtoWriter.AppendExtensionData(ser, dest);
}
}

