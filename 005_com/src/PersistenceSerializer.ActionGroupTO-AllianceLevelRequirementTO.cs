/*
 * Converts a family of config objects to and from the protobuf wire format through pairs of static
 * Write and Read overloads on a partial TypeModel class. Each Write first rejects subclasses, then
 * emits the object's set fields under fixed field numbers. Repeated and nested messages go out as
 * length-delimited sub-items, each produced by the matching Write overload between StartSubItem
 * and EndSubItem. Unknown data captured earlier is appended last. Each Read loops over field
 * headers, creates the object on the first field it needs, appends repeated elements to any
 * existing array and keeps unrecognised fields as extension data, so a later Write emits them
 * again. Each Read and Write pair must agree on field numbers and wire types, or the other side
 * misreads the data or parks it as extension data.
 */
using System.Linq;
public sealed partial class PersistenceSerializer:global::ProtoBuf.Meta.TypeModel
{
/// <summary>
/// Writes an ActionGroupTO: id, requirement, actionItems, abGroups and extensions under field
/// numbers 1, 2, 3, 4 and 1000, then any retained unknown fields. The exact-type check throws for a
/// subclass, because only this type's fields are written and a subtype's own members would silently
/// be lost.
/// </summary>
static void Write(global::com.torvinex.wolf.config.ActionGroupTO obj,global::ProtoBuf.ProtoWriter writer){
if(obj.GetType()!=typeof(global::com.torvinex.wolf.config.ActionGroupTO))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ActionGroupTO),obj.GetType());
string ctx=obj.id;
// id is written whenever it is non-null, even when it is empty, while requirement below skips
// empty strings. An empty id therefore round-trips as "", but an empty requirement is omitted and
// Read leaves it at whatever the new object holds.
if(ctx!=null){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx,writer);
}
string ctx2=obj.requirement;
if(ctx2!=null && ctx2!=""){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx2,writer);
}
// The while(true)/break wrapper runs once and lets a null array break out without writing
// anything. Each element becomes its own field-3 record rather than one packed block. For example,
// two items produce two field-3 headers, each followed by a length-prefixed sub-message.
while(true){
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ActionItemTO> seq=obj.actionItems?.ToList();
if(seq==null)break;
for(int index=0,count=seq.Count;index<count;index++){
global::com.torvinex.wolf.config.ActionItemTO elem=seq[index];
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.String,writer);}
// StartSubItem opens the length-prefixed block for the element and EndSubItem closes it after the
// nested Write has run, so the two calls must always be paired around it.
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoWriter.StartSubItem(elem,writer);
Write(elem,writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token,writer);
}
break;
}
while(true){
global::System.Collections.Generic.List<uint> seq=obj.abGroups?.ToList();
if(seq==null)break;
for(int index=0,count=seq.Count;index<count;index++){
uint elem=seq[index];
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant,writer);}
global::ProtoBuf.ProtoWriter.WriteUInt32(elem,writer);
}
break;
}
while(true){
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> seq=obj.extensions?.ToList();
if(seq==null)break;
for(int index=0,count=seq.Count;index<count;index++){
global::com.torvinex.wolf.config.StringKeyStringValuePair elem=seq[index];
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1000,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoWriter.StartSubItem(elem,writer);
Write(elem,writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token,writer);
}
break;
}
// Any unknown fields that Read stored on this object are written back after the known ones, so
// data from newer schemas survives a read-write cycle.
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
}
/// <summary>
/// Reads an ActionGroupTO, merging into obj when one is passed or creating a new one when obj is
/// null. ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
/// </summary>
static global::com.torvinex.wolf.config.ActionGroupTO Read(global::com.torvinex.wolf.config.ActionGroupTO obj,global::ProtoBuf.ProtoReader reader){
int fieldNumber;
while((fieldNumber=reader.ReadFieldHeader())>0)switch(fieldNumber){
case 1:
// The object is created only when the first field arrives, and NoteObject registers the new
// instance with the reader.
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionGroupTO(),reader);
{
global::com.torvinex.wolf.config.ActionGroupTO val2=obj;
string ctx=reader.ReadString();
// The null check keeps any existing id instead of overwriting it with null.
if(ctx!=null)val2.id=ctx;
}
continue;
case 2:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionGroupTO(),reader);
{
global::com.torvinex.wolf.config.ActionGroupTO val2=obj;
string ctx=reader.ReadString();
if(ctx!=null)val2.requirement=ctx;
}
continue;
case 3:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionGroupTO(),reader);
{
// The existing items are copied into a list so that incoming elements are appended after them
// rather than replacing them.
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ActionItemTO> ctx=obj.actionItems?.ToList();
if(ctx==null)ctx=new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ActionItemTO>();
// field2 remembers the current field number. TryReadFieldHeader consumes the next header only when
// it matches, so consecutive field-3 records are read in one pass. Records separated by other
// fields come back through case 3 and are appended to the array stored last time.
int field2=reader.FieldNumber;
do {global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ActionItemTO> ctx0=ctx;
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoReader.StartSubItem(reader);
// Passing null makes each element a fresh ActionItemTO instead of merging into a previous one.
global::com.torvinex.wolf.config.ActionItemTO ctx1=Read((global::com.torvinex.wolf.config.ActionItemTO)null,reader);
global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
ctx0.Add(ctx1);
} while(reader.TryReadFieldHeader(field2));
// ctx is never null at this point, so the array is always replaced by the merged list.
if (ctx != null) obj.actionItems = ctx.ToArray();
}
continue;
case 4:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionGroupTO(),reader);
{
global::System.Collections.Generic.List<uint> ctx=obj.abGroups?.ToList();
if(ctx==null)ctx=new global::System.Collections.Generic.List<uint>();
// A String wire type means the values arrive packed, as one length-delimited block of varints;
// otherwise each value has its own header. For example, packed [3,7] is read as a single block
// that adds 3 and then 7.
if(reader.WireType!=global::ProtoBuf.WireType.String){
int field2=reader.FieldNumber;
do {ctx.Add(reader.ReadUInt32());} while(reader.TryReadFieldHeader(field2));
} else {
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoReader.StartSubItem(reader);
// HasSubValue stays true until the bytes of the packed block are used up.
while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant,reader))
{ctx.Add(reader.ReadUInt32());}
global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
} if (ctx != null) obj.abGroups = ctx.ToArray();
}
continue;
case 1000:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionGroupTO(),reader);
{
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> ctx=obj.extensions?.ToList();
if(ctx==null)ctx=new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
int field2=reader.FieldNumber;
do {global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> ctx0=ctx;
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::com.torvinex.wolf.config.StringKeyStringValuePair ctx1=Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null,reader);
global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
ctx0.Add(ctx1);
} while(reader.TryReadFieldHeader(field2));
if (ctx != null) obj.extensions = ctx.ToArray();
}
continue;
default:
// Unknown field numbers are not dropped but stored as extension data on the object. The object is
// created first so there is somewhere to keep them.
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionGroupTO(),reader);
reader.AppendExtensionData(obj);
continue;
}
// A message with no fields still produces an object, so this method never returns null.
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionGroupTO(),reader);
return obj;
}
/// <summary>
/// Writes an ActionItemTO: requirement as field 1, each action as a field-2 sub-item through the
/// BaseActionTO overload, and negateRequirement as field 3.
/// </summary>
static void Write(global::com.torvinex.wolf.config.ActionItemTO obj,global::ProtoBuf.ProtoWriter writer){
if(obj.GetType()!=typeof(global::com.torvinex.wolf.config.ActionItemTO))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ActionItemTO),obj.GetType());
string ctx=obj.requirement;
if(ctx!=null && ctx!=""){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx,writer);
}
while(true){
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> seq=obj.actions?.ToList();
if(seq==null)break;
for(int index=0,count=seq.Count;index<count;index++){
global::com.torvinex.wolf.config.BaseActionTO elem=seq[index];
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoWriter.StartSubItem(elem,writer);
Write(elem,writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token,writer);
}
break;
}
// negateRequirement is written only when true. When the field is absent, Read never assigns it, so
// the bool keeps whatever value the object already had.
bool ctx2=obj.negateRequirement;
if(ctx2){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);}
global::ProtoBuf.ProtoWriter.WriteBoolean(ctx2,writer);
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
}
/// <summary>
/// Reads an ActionItemTO with the same lazy creation, merging and extension handling as the
/// ActionGroupTO reader.
/// </summary>
static global::com.torvinex.wolf.config.ActionItemTO Read(global::com.torvinex.wolf.config.ActionItemTO obj,global::ProtoBuf.ProtoReader reader){
int fieldNumber;
while((fieldNumber=reader.ReadFieldHeader())>0)switch(fieldNumber){
case 1:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionItemTO(),reader);
{
global::com.torvinex.wolf.config.ActionItemTO val2=obj;
string ctx=reader.ReadString();
if(ctx!=null)val2.requirement=ctx;
}
continue;
case 2:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionItemTO(),reader);
{
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> ctx=obj.actions?.ToList();
if(ctx==null)ctx=new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO>();
int field2=reader.FieldNumber;
do {global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> ctx0=ctx;
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoReader.StartSubItem(reader);
// Each action is read through the BaseActionTO overload, starting from null so every element is a
// new object.
global::com.torvinex.wolf.config.BaseActionTO ctx1=Read((global::com.torvinex.wolf.config.BaseActionTO)null,reader);
global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
ctx0.Add(ctx1);
} while(reader.TryReadFieldHeader(field2));
if (ctx != null) obj.actions = ctx.ToArray();
}
continue;
case 3:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionItemTO(),reader);
// The bool is read from a varint, so it is assigned directly without a null check.
obj.negateRequirement=reader.ReadBoolean();
continue;
default:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionItemTO(),reader);
reader.AppendExtensionData(obj);
continue;
}
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActionItemTO(),reader);
return obj;
}
/// <summary>
/// Writes an ActivateUiActionTO, skipping an empty uiKey and a false show, so an object holding
/// only defaults is written as no fields at all.
/// </summary>
static void Write(global::com.torvinex.wolf.config.ActivateUiActionTO obj,global::ProtoBuf.ProtoWriter writer){
if(obj.GetType()!=typeof(global::com.torvinex.wolf.config.ActivateUiActionTO))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ActivateUiActionTO),obj.GetType());
string ctx=obj.uiKey;
if(ctx!=null && ctx!=""){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx,writer);
}
bool ctx2=obj.show;
if(ctx2){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);}
global::ProtoBuf.ProtoWriter.WriteBoolean(ctx2,writer);
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
}
/// <summary>
/// Reads an ActivateUiActionTO: field 1 into uiKey, field 2 into show, and anything else into
/// extension data.
/// </summary>
static global::com.torvinex.wolf.config.ActivateUiActionTO Read(global::com.torvinex.wolf.config.ActivateUiActionTO obj,global::ProtoBuf.ProtoReader reader){
int fieldNumber;
while((fieldNumber=reader.ReadFieldHeader())>0)switch(fieldNumber){
case 1:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActivateUiActionTO(),reader);
{
global::com.torvinex.wolf.config.ActivateUiActionTO val2=obj;
string ctx=reader.ReadString();
if(ctx!=null)val2.uiKey=ctx;
}
continue;
case 2:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActivateUiActionTO(),reader);
obj.show=reader.ReadBoolean();
continue;
default:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActivateUiActionTO(),reader);
reader.AppendExtensionData(obj);
continue;
}
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.ActivateUiActionTO(),reader);
return obj;
}
/// <summary>
/// Writes an AddUiPrefabActionTO. Both id and prefab are skipped when null or empty; unlike
/// ActionGroupTO, an empty id is not written here.
/// </summary>
static void Write(global::com.torvinex.wolf.config.AddUiPrefabActionTO obj,global::ProtoBuf.ProtoWriter writer){
if(obj.GetType()!=typeof(global::com.torvinex.wolf.config.AddUiPrefabActionTO))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.AddUiPrefabActionTO),obj.GetType());
string ctx=obj.id;
if(ctx!=null && ctx!=""){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx,writer);
}
string ctx2=obj.prefab;
if(ctx2!=null && ctx2!=""){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx2,writer);
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
}
/// <summary>
/// Reads an AddUiPrefabActionTO. A null string from the reader leaves the existing value in place.
/// </summary>
static global::com.torvinex.wolf.config.AddUiPrefabActionTO Read(global::com.torvinex.wolf.config.AddUiPrefabActionTO obj,global::ProtoBuf.ProtoReader reader){
int fieldNumber;
while((fieldNumber=reader.ReadFieldHeader())>0)switch(fieldNumber){
case 1:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AddUiPrefabActionTO(),reader);
{
global::com.torvinex.wolf.config.AddUiPrefabActionTO val2=obj;
string ctx=reader.ReadString();
if(ctx!=null)val2.id=ctx;
}
continue;
case 2:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AddUiPrefabActionTO(),reader);
{
global::com.torvinex.wolf.config.AddUiPrefabActionTO val2=obj;
string ctx=reader.ReadString();
if(ctx!=null)val2.prefab=ctx;
}
continue;
default:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AddUiPrefabActionTO(),reader);
reader.AppendExtensionData(obj);
continue;
}
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AddUiPrefabActionTO(),reader);
return obj;
}
/// <summary>
/// Writes an AdjustEventTemplateTO: id as field 1, each token entry as a field-2 sub-item, and
/// extensions under field 100.
/// </summary>
static void Write(global::com.torvinex.wolf.config.AdjustEventTemplateTO obj,global::ProtoBuf.ProtoWriter writer){
if(obj.GetType()!=typeof(global::com.torvinex.wolf.config.AdjustEventTemplateTO))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.AdjustEventTemplateTO),obj.GetType());
string ctx=obj.id;
if(ctx!=null && ctx!=""){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx,writer);
}
while(true){
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO> seq=obj.token?.ToList();
if(seq==null)break;
for(int index=0,count=seq.Count;index<count;index++){
global::com.torvinex.wolf.config.EnvironmentStringTO elem=seq[index];
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoWriter.StartSubItem(elem,writer);
Write(elem,writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token,writer);
}
break;
}
while(true){
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> seq=obj.extensions?.ToList();
if(seq==null)break;
for(int index=0,count=seq.Count;index<count;index++){
global::com.torvinex.wolf.config.StringKeyStringValuePair elem=seq[index];
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(100,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoWriter.StartSubItem(elem,writer);
Write(elem,writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token,writer);
}
break;
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
}
/// <summary>
/// Reads an AdjustEventTemplateTO, appending token and extension entries to any arrays the object
/// already holds.
/// </summary>
static global::com.torvinex.wolf.config.AdjustEventTemplateTO Read(global::com.torvinex.wolf.config.AdjustEventTemplateTO obj,global::ProtoBuf.ProtoReader reader){
int fieldNumber;
while((fieldNumber=reader.ReadFieldHeader())>0)switch(fieldNumber){
case 1:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AdjustEventTemplateTO(),reader);
{
global::com.torvinex.wolf.config.AdjustEventTemplateTO val2=obj;
string ctx=reader.ReadString();
if(ctx!=null)val2.id=ctx;
}
continue;
case 2:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AdjustEventTemplateTO(),reader);
{
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO> ctx=obj.token?.ToList();
if(ctx==null)ctx=new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO>();
int field2=reader.FieldNumber;
do {global::System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO> ctx0=ctx;
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::com.torvinex.wolf.config.EnvironmentStringTO ctx1=Read((global::com.torvinex.wolf.config.EnvironmentStringTO)null,reader);
global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
ctx0.Add(ctx1);
} while(reader.TryReadFieldHeader(field2));
// This assignment has no null guard, unlike the other repeated fields, but ctx cannot be null
// here, so the effect is the same.
obj.token = ctx.ToArray();
}
continue;
case 100:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AdjustEventTemplateTO(),reader);
{
global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> ctx=obj.extensions?.ToList();
if(ctx==null)ctx=new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
int field2=reader.FieldNumber;
do {global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> ctx0=ctx;
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::com.torvinex.wolf.config.StringKeyStringValuePair ctx1=Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null,reader);
global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
ctx0.Add(ctx1);
} while(reader.TryReadFieldHeader(field2));
if (ctx != null) obj.extensions = ctx.ToArray();
}
continue;
default:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AdjustEventTemplateTO(),reader);
reader.AppendExtensionData(obj);
continue;
}
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AdjustEventTemplateTO(),reader);
return obj;
}
/// <summary>
/// Writes an AllianceFlagTO's three strings as fields 1 to 3, omitting each one that is null or
/// empty.
/// </summary>
static void Write(global::com.torvinex.wolf.config.AllianceFlagTO obj,global::ProtoBuf.ProtoWriter writer){
if(obj.GetType()!=typeof(global::com.torvinex.wolf.config.AllianceFlagTO))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.AllianceFlagTO),obj.GetType());
string ctx=obj.background;
if(ctx!=null && ctx!=""){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx,writer);
}
string ctx2=obj.foreground;
if(ctx2!=null && ctx2!=""){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx2,writer);
}
string ctx3=obj.emblem;
if(ctx3!=null && ctx3!=""){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.ProtoWriter.WriteString(ctx3,writer);
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
}
/// <summary>
/// Reads an AllianceFlagTO. Fields absent from the stream keep the values the object was created or
/// passed in with.
/// </summary>
static global::com.torvinex.wolf.config.AllianceFlagTO Read(global::com.torvinex.wolf.config.AllianceFlagTO obj,global::ProtoBuf.ProtoReader reader){
int fieldNumber;
while((fieldNumber=reader.ReadFieldHeader())>0)switch(fieldNumber){
case 1:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceFlagTO(),reader);
{
global::com.torvinex.wolf.config.AllianceFlagTO val2=obj;
string ctx=reader.ReadString();
if(ctx!=null)val2.background=ctx;
}
continue;
case 2:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceFlagTO(),reader);
{
global::com.torvinex.wolf.config.AllianceFlagTO val2=obj;
string ctx=reader.ReadString();
if(ctx!=null)val2.foreground=ctx;
}
continue;
case 3:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceFlagTO(),reader);
{
global::com.torvinex.wolf.config.AllianceFlagTO val2=obj;
string ctx=reader.ReadString();
if(ctx!=null)val2.emblem=ctx;
}
continue;
default:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceFlagTO(),reader);
reader.AppendExtensionData(obj);
continue;
}
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceFlagTO(),reader);
return obj;
}
/// <summary>
/// Writes an AllianceLeagueLevelRequirementTO. levelRange is a single nested message, written only
/// when non-null, through the IntRangeTO overload as a field-1 sub-item.
/// </summary>
static void Write(global::com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO obj,global::ProtoBuf.ProtoWriter writer){
if(obj.GetType()!=typeof(global::com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO),obj.GetType());
global::com.torvinex.wolf.config.IntRangeTO ctx=obj.levelRange;
if(ctx!=null){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);}
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoWriter.StartSubItem(ctx,writer);
Write(ctx,writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token,writer);
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
}
/// <summary>
/// Reads an AllianceLeagueLevelRequirementTO, whose only known field is the nested levelRange.
/// </summary>
static global::com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO Read(global::com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO obj,global::ProtoBuf.ProtoReader reader){
int fieldNumber;
while((fieldNumber=reader.ReadFieldHeader())>0)switch(fieldNumber){
case 1:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO(),reader);
{
global::com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO val2=obj;
// The current levelRange is passed into Read, so incoming fields merge into the existing instance
// rather than replacing it. Several field-1 records therefore combine into one range.
global::com.torvinex.wolf.config.IntRangeTO ctx=obj.levelRange;
global::ProtoBuf.SubItemToken token=global::ProtoBuf.ProtoReader.StartSubItem(reader);
global::com.torvinex.wolf.config.IntRangeTO ctx0=Read(ctx,reader);
global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
if(ctx0!=null)val2.levelRange=ctx0;
}
continue;
default:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO(),reader);
reader.AppendExtensionData(obj);
continue;
}
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO(),reader);
return obj;
}
/// <summary>
/// Writes an AllianceLevelRequirementTO. minAllianceLevel uses SignedVariant (zigzag) encoding, so
/// small negative values stay short, and zero is omitted. For example, -1 is written as zigzag 1 in
/// one byte, instead of the ten bytes a plain varint int32 would take.
/// </summary>
static void Write(global::com.torvinex.wolf.config.AllianceLevelRequirementTO obj,global::ProtoBuf.ProtoWriter writer){
if(obj.GetType()!=typeof(global::com.torvinex.wolf.config.AllianceLevelRequirementTO))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.AllianceLevelRequirementTO),obj.GetType());
int ctx=obj.minAllianceLevel;
if(ctx!=0){
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.SignedVariant,writer);}
global::ProtoBuf.ProtoWriter.WriteInt32(ctx,writer);
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);
}
/// <summary>
/// Reads an AllianceLevelRequirementTO. When field 1 is absent, minAllianceLevel keeps the object's
/// current value.
/// </summary>
static global::com.torvinex.wolf.config.AllianceLevelRequirementTO Read(global::com.torvinex.wolf.config.AllianceLevelRequirementTO obj,global::ProtoBuf.ProtoReader reader){
int fieldNumber;
while((fieldNumber=reader.ReadFieldHeader())>0)switch(fieldNumber){
case 1:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceLevelRequirementTO(),reader);
// The hint makes the reader undo the zigzag encoding that Write used. Without it, -5, stored as
// zigzag 9, would come back as 9.
reader.Hint(global::ProtoBuf.WireType.SignedVariant);
obj.minAllianceLevel=reader.ReadInt32();
continue;
default:
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceLevelRequirementTO(),reader);
reader.AppendExtensionData(obj);
continue;
}
if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new global::com.torvinex.wolf.config.AllianceLevelRequirementTO(),reader);
return obj;
}

}
