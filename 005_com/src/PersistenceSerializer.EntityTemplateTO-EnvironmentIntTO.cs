using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel
{
/// <summary>
/// Reads one EntityTemplateTO from the current message. A non-null obj is filled in place, so
/// fields absent from the stream keep their existing values; a null obj is created only when first
/// needed, and an empty message still returns a fresh default instance.
/// </summary>
private static com.torvinex.wolf.config.EntityTemplateTO Read(com.torvinex.wolf.config.EntityTemplateTO obj, global::ProtoBuf.ProtoReader reader)
{
int num;
while ((num = reader.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
{
// The object is created lazily and registered with NoteObject before any field is read, so the
// reader can track it as the instance being built; every case repeats this check because any field
// may arrive first.
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO hp_ = obj;
// The hint makes the varint be read zigzag-decoded, matching the SignedVariant wire type the
// writer uses for signed ints; without it a value such as -1 would come back as a large positive
// number.
reader.Hint(ProtoBuf.WireType.SignedVariant); hp_.hp = reader.ReadInt32();
break;
}
case 2:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
obj.speed = reader.ReadSingle();
break;
}
case 3:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
obj.physicalRadius = reader.ReadSingle();
break;
}
case 4:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO upgradePath_ = obj;
// A null string from the reader leaves the current value alone, so a preset default on a reused
// object is not cleared.
string upgradePath__value = reader.ReadString(); if (upgradePath__value != null) upgradePath_.upgradePath = upgradePath__value;
break;
}
case 5:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO level_ = obj;
reader.Hint(ProtoBuf.WireType.SignedVariant); level_.level = reader.ReadInt32();
break;
}
case 6:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO upgradeSecs_ = obj;
reader.Hint(ProtoBuf.WireType.SignedVariant); upgradeSecs_.upgradeSecs = reader.ReadInt32();
break;
}
case 7:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO requirement_ = obj;
string requirement__value = reader.ReadString(); if (requirement__value != null) requirement_.requirement = requirement__value;
break;
}
case 8:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO cost_ = obj;
// The existing cost is passed in so the nested message merges into it, as protobuf requires when a
// sub-message field repeats, rather than replacing it.
com.torvinex.wolf.config.ResourceTO tmp221 = obj.cost; ProtoBuf.SubItemToken read222token = ProtoBuf.ProtoReader.StartSubItem(reader); var read222_result = Read(tmp221, reader); ProtoBuf.ProtoReader.EndSubItem(read222token, reader);
// The result is assigned only when non-null, so an earlier cost object is never overwritten with
// null.
if (read222_result != null) cost_.cost = read222_result;
break;
}
case 9:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO name_ = obj;
string name__value = reader.ReadString(); if (name__value != null) name_.name = name__value;
break;
}
case 10:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
// Strings are appended to whatever list the object already holds, so reading into a populated
// object adds to its tags instead of replacing them.
System.Collections.Generic.List<string> tags_ = obj.tags;
// A freshly created list here is filled but never stored back on obj, so tags read into an object
// whose list was null do not end up on the object.
if (tags_ == null) tags_ = new System.Collections.Generic.List<string>();
// The loop consumes consecutive entries with the same field number in one pass; TryReadFieldHeader
// stops on the first different field, leaving that header for the outer loop.
int read232fieldNumber = reader.FieldNumber; do { tags_.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(read232fieldNumber));
break;
}
case 11:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
System.Collections.Generic.List<com.torvinex.wolf.config.EntityStatTO> stats_ = obj.stats;
if (stats_ == null) stats_ = new System.Collections.Generic.List<com.torvinex.wolf.config.EntityStatTO>();
// Each stat is read into a new instance by passing null, so every entry becomes its own object;
// StartSubItem and EndSubItem bound the read to that entry's length-prefixed bytes.
int read237fieldNumber = reader.FieldNumber; do { System.Collections.Generic.List<com.torvinex.wolf.config.EntityStatTO> tmp236 = stats_; ProtoBuf.SubItemToken read236token = ProtoBuf.ProtoReader.StartSubItem(reader); var read236_result = Read((com.torvinex.wolf.config.EntityStatTO)null, reader); ProtoBuf.ProtoReader.EndSubItem(read236token, reader); tmp236.Add(read236_result); } while (reader.TryReadFieldHeader(read237fieldNumber));
break;
}
case 12:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO description_ = obj;
string description__value = reader.ReadString(); if (description__value != null) description_.description = description__value;
break;
}
case 13:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
obj.threat = reader.ReadSingle();
break;
}
// Field numbers 14 to 17 and 22 to 99 have no case, so they are kept as extension data by the
// default branch along with any other unknown number.
case 18:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO specialityText_ = obj;
string specialityText__value = reader.ReadString(); if (specialityText__value != null) specialityText_.specialityText = specialityText__value;
break;
}
case 19:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO soundKey_ = obj;
string soundKey__value = reader.ReadString(); if (soundKey__value != null) soundKey_.soundKey = soundKey__value;
break;
}
case 20:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO prefab_ = obj;
string prefab__value = reader.ReadString(); if (prefab__value != null) prefab_.prefab = prefab__value;
break;
}
case 21:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO extraCost_ = obj;
// Same merge-into-existing rule as cost, applied to the separate extraCost sub-message.
com.torvinex.wolf.config.ResourceTO tmp274 = obj.extraCost; ProtoBuf.SubItemToken read275token = ProtoBuf.ProtoReader.StartSubItem(reader); var read275_result = Read(tmp274, reader); ProtoBuf.ProtoReader.EndSubItem(read275token, reader);
if (read275_result != null) extraCost_.extraCost = read275_result;
break;
}
case 100:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
// Same append rule as tags: entries are added to the existing list, and a list created here is not
// attached to obj.
System.Collections.Generic.List<string> passiveEffects_ = obj.passiveEffects;
if (passiveEffects_ == null) passiveEffects_ = new System.Collections.Generic.List<string>();
int read281fieldNumber = reader.FieldNumber; do { passiveEffects_.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(read281fieldNumber));
break;
}
case 101:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
System.Collections.Generic.List<string> abilities_ = obj.abilities;
if (abilities_ == null) abilities_ = new System.Collections.Generic.List<string>();
int read286fieldNumber = reader.FieldNumber; do { abilities_.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(read286fieldNumber));
break;
}
case 102:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
System.Collections.Generic.List<string> abilitiesOnDestroy_ = obj.abilitiesOnDestroy;
if (abilitiesOnDestroy_ == null) abilitiesOnDestroy_ = new System.Collections.Generic.List<string>();
int read291fieldNumber = reader.FieldNumber; do { abilitiesOnDestroy_.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(read291fieldNumber));
break;
}
case 103:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EntityTemplateTO feedbackLayer_ = obj;
string feedbackLayer__value = reader.ReadString(); if (feedbackLayer__value != null) feedbackLayer_.feedbackLayer = feedbackLayer__value;
break;
}
default:
{
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
// Unknown fields are stored on the object instead of being skipped, so a later Write can emit them
// again and newer data survives a round trip through this code.
reader.AppendExtensionData(obj);
break;
}
}
// Guarantees a non-null result even when the message had no fields at all, since an all-default
// message is encoded as zero bytes.
if (obj == null) { com.torvinex.wolf.config.EntityTemplateTO tmp = new com.torvinex.wolf.config.EntityTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
return obj;
}
/// <summary>
/// Writes one EnvironmentalEffectTemplateTO. Fields equal to their default (null or empty string,
/// zero, empty list) are left out entirely, so they read back as defaults.
/// </summary>
private static void Write(com.torvinex.wolf.config.EnvironmentalEffectTemplateTO obj, global::ProtoBuf.ProtoWriter writer)
{
// Only the exact type is accepted; a subclass throws because this method would drop any fields the
// subclass adds.
if(((object)(obj)).GetType() != typeof(com.torvinex.wolf.config.EnvironmentalEffectTemplateTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.EnvironmentalEffectTemplateTO), ((object)(obj)).GetType());

{ string tmp = obj.vfxPrefab; if(tmp!= null && tmp.Length > 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tmp, writer); } }
{ int tmp = obj.spawnChance; if(tmp != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(tmp, writer); } }
{ System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentalEffectTemplateTO> tmp = obj.subEnvironmentalEffects; if(tmp != null) { int i = 0, count = tmp.Count; while(i < count) { com.torvinex.wolf.config.EnvironmentalEffectTemplateTO subEnvironmentalEffects = tmp[i++]; ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subEnvironmentalEffects, writer); Write(subEnvironmentalEffects, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } } }
// Unknown fields kept from an earlier read are written after the known ones so the record
// round-trips intact.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Reads one EnvironmentalEffectTemplateTO with the same rules as the entity reader: merge into a
/// non-null obj, create lazily when null, keep unknown fields.
/// </summary>
private static com.torvinex.wolf.config.EnvironmentalEffectTemplateTO Read(com.torvinex.wolf.config.EnvironmentalEffectTemplateTO obj, ProtoBuf.ProtoReader reader)
{
int num;
while ((num = reader.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentalEffectTemplateTO tmp = new com.torvinex.wolf.config.EnvironmentalEffectTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentalEffectTemplateTO vfxPrefab_ = obj;
string vfxPrefab__value = reader.ReadString(); if (vfxPrefab__value != null) vfxPrefab_.vfxPrefab = vfxPrefab__value;
break;
}
case 2:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentalEffectTemplateTO tmp = new com.torvinex.wolf.config.EnvironmentalEffectTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentalEffectTemplateTO spawnChance_ = obj;
reader.Hint(ProtoBuf.WireType.SignedVariant); spawnChance_.spawnChance = reader.ReadInt32();
break;
}
case 3:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentalEffectTemplateTO tmp = new com.torvinex.wolf.config.EnvironmentalEffectTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentalEffectTemplateTO> subEnvironmentalEffects_ = obj.subEnvironmentalEffects;
if (subEnvironmentalEffects_ == null) subEnvironmentalEffects_ = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentalEffectTemplateTO>();
// Sub-effects use this same method recursively, so effects may nest to any depth; each nested
// effect starts from null and becomes a new object.
int read174fieldNumber = reader.FieldNumber; do { System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentalEffectTemplateTO> tmp173 = subEnvironmentalEffects_; ProtoBuf.SubItemToken read173token = ProtoBuf.ProtoReader.StartSubItem(reader); var read173_result = Read((com.torvinex.wolf.config.EnvironmentalEffectTemplateTO)null, reader); ProtoBuf.ProtoReader.EndSubItem(read173token, reader); tmp173.Add(read173_result); } while (reader.TryReadFieldHeader(read174fieldNumber));
break;
}
default:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentalEffectTemplateTO tmp = new com.torvinex.wolf.config.EnvironmentalEffectTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
reader.AppendExtensionData(obj);
break;
}
}
if (obj == null) { com.torvinex.wolf.config.EnvironmentalEffectTemplateTO tmp = new com.torvinex.wolf.config.EnvironmentalEffectTemplateTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
return obj;
}
/// <summary>
/// Writes one EnvironmentBoolTO; a false value and an empty environment are omitted, which is
/// indistinguishable on read from the value never being set.
/// </summary>
private static void Write(com.torvinex.wolf.config.EnvironmentBoolTO obj, global::ProtoBuf.ProtoWriter writer)
{
// Exact-type check, as for the effect writer, so subclass data is never silently lost.
if(((object)(obj)).GetType() != typeof(com.torvinex.wolf.config.EnvironmentBoolTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.EnvironmentBoolTO), ((object)(obj)).GetType());
{ string tmp = obj.environment; if(tmp!= null && tmp.Length > 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tmp, writer); } }
{ bool tmp = obj.value; if(tmp != default(bool)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer); } }
{ string tmp = obj.buildEnv; if(tmp!= null && tmp.Length > 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tmp, writer); } }
{ com.torvinex.wolf.config.DevicePlatform tmp = obj.platform; if (tmp != default(com.torvinex.wolf.config.DevicePlatform)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); switch (tmp) { case com.torvinex.wolf.config.DevicePlatform.UnknownPlatform: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break; case com.torvinex.wolf.config.DevicePlatform.IOS: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break; case com.torvinex.wolf.config.DevicePlatform.Android: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
#if SERIALIZER_011_SHAPES // DevicePlatform.Android repeats label value 2 after the enum remap; the first case is kept
 case com.torvinex.wolf.config.DevicePlatform.Android: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
#endif
 default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break; } } }
{ string tmp = obj.envGroup; if(tmp!= null && tmp.Length > 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tmp, writer); } }
// Preserved unknown fields go out last, after the five known ones.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Reads one EnvironmentBoolTO, merging into obj when one is given.
/// </summary>
private static com.torvinex.wolf.config.EnvironmentBoolTO Read(com.torvinex.wolf.config.EnvironmentBoolTO obj, ProtoBuf.ProtoReader reader)
{
int num;
while ((num = reader.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentBoolTO tmp = new com.torvinex.wolf.config.EnvironmentBoolTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentBoolTO environment_ = obj;
string environment__value = reader.ReadString(); if (environment__value != null) environment_.environment = environment__value;
break;
}
case 2:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentBoolTO tmp = new com.torvinex.wolf.config.EnvironmentBoolTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
// Booleans use a plain varint, so no zigzag hint is needed here.
obj.value = reader.ReadBoolean();
break;
}
case 3:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentBoolTO tmp = new com.torvinex.wolf.config.EnvironmentBoolTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentBoolTO buildEnv_ = obj;
string buildEnv__value = reader.ReadString(); if (buildEnv__value != null) buildEnv_.buildEnv = buildEnv__value;
break;
}
case 4:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentBoolTO tmp = new com.torvinex.wolf.config.EnvironmentBoolTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentBoolTO platform_ = obj;
// The platform arrives as a raw int and is mapped through a fixed table that must match the
// writer's table exactly: 0 Linux, 1 Mac_OSX, 2 Windows, 3 Android.
int _platform = reader.ReadInt32();
com.torvinex.wolf.config.DevicePlatform _platformOutValue0 = default(com.torvinex.wolf.config.DevicePlatform);
switch (_platform)
{
case 0: _platformOutValue0 = com.torvinex.wolf.config.DevicePlatform.UnknownPlatform; break;
case 1: _platformOutValue0 = com.torvinex.wolf.config.DevicePlatform.IOS; break;
case 2: _platformOutValue0 = com.torvinex.wolf.config.DevicePlatform.Android; break;
case 3: _platformOutValue0 = com.torvinex.wolf.config.DevicePlatform.Android; break;
// Any other number throws, so a record holding a platform this table does not know fails the whole
// read rather than being kept as extension data.
default: reader.ThrowEnumException(typeof(com.torvinex.wolf.config.DevicePlatform), _platform); break;
}
// Assigned after the switch so an unknown value never reaches the object, since the throw happens
// first.
platform_.platform = _platformOutValue0;
break;
}
case 5:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentBoolTO tmp = new com.torvinex.wolf.config.EnvironmentBoolTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentBoolTO envGroup_ = obj;
string envGroup__value = reader.ReadString(); if (envGroup__value != null) envGroup_.envGroup = envGroup__value;
break;
}
default:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentBoolTO tmp = new com.torvinex.wolf.config.EnvironmentBoolTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
reader.AppendExtensionData(obj);
break;
}
}
if (obj == null) { com.torvinex.wolf.config.EnvironmentBoolTO tmp = new com.torvinex.wolf.config.EnvironmentBoolTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
return obj;
}
/// <summary>
/// Writes one EnvironmentIntTO; a value of zero is omitted like any other default, and nonzero
/// values, including negatives, go out zigzag-encoded as SignedVariant.
/// </summary>
private static void Write(com.torvinex.wolf.config.EnvironmentIntTO obj, global::ProtoBuf.ProtoWriter writer)
{
// Exact-type check, as for the other writers.
if(((object)(obj)).GetType() != typeof(com.torvinex.wolf.config.EnvironmentIntTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.EnvironmentIntTO), ((object)(obj)).GetType());
{ string tmp = obj.environment; if(tmp!= null && tmp.Length > 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tmp, writer); } }
{ int tmp = obj.value; if(tmp != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(tmp, writer); } }
{ string tmp = obj.buildEnv; if(tmp!= null && tmp.Length > 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tmp, writer); } }
{ com.torvinex.wolf.config.DevicePlatform tmp = obj.platform; if (tmp != default(com.torvinex.wolf.config.DevicePlatform)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); switch (tmp) { case com.torvinex.wolf.config.DevicePlatform.UnknownPlatform: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break; case com.torvinex.wolf.config.DevicePlatform.IOS: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break; case com.torvinex.wolf.config.DevicePlatform.Android: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
#if SERIALIZER_011_SHAPES // DevicePlatform.Android repeats label value 2 after the enum remap; the first case is kept
 case com.torvinex.wolf.config.DevicePlatform.Android: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
#endif
 default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break; } } }
{ string tmp = obj.envGroup; if(tmp!= null && tmp.Length > 0) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tmp, writer); } }
// Preserved unknown fields are appended last so they survive the round trip.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// Reads one EnvironmentIntTO with the same layout and merge rules as EnvironmentBoolTO; only field
/// 2 differs, holding a signed int instead of a bool.
/// </summary>
private static com.torvinex.wolf.config.EnvironmentIntTO Read(com.torvinex.wolf.config.EnvironmentIntTO obj, ProtoBuf.ProtoReader reader)
{
int num;
while ((num = reader.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentIntTO tmp = new com.torvinex.wolf.config.EnvironmentIntTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentIntTO environment_ = obj;
string environment__value = reader.ReadString(); if (environment__value != null) environment_.environment = environment__value;
break;
}
case 2:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentIntTO tmp = new com.torvinex.wolf.config.EnvironmentIntTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentIntTO value_ = obj;
// The zigzag hint must match the SignedVariant encoding used by the writer, or negative settings
// decode incorrectly.
reader.Hint(ProtoBuf.WireType.SignedVariant); value_.value = reader.ReadInt32();
break;
}
case 3:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentIntTO tmp = new com.torvinex.wolf.config.EnvironmentIntTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentIntTO buildEnv_ = obj;
string buildEnv__value = reader.ReadString(); if (buildEnv__value != null) buildEnv_.buildEnv = buildEnv__value;
break;
}
case 4:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentIntTO tmp = new com.torvinex.wolf.config.EnvironmentIntTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentIntTO platform_ = obj;
// Same fixed platform table as the bool record; both must change together with the writers.
int _platform = reader.ReadInt32();
com.torvinex.wolf.config.DevicePlatform _platformOutValue0 = default(com.torvinex.wolf.config.DevicePlatform);
switch (_platform)
{
case 0: _platformOutValue0 = com.torvinex.wolf.config.DevicePlatform.UnknownPlatform; break;
case 1: _platformOutValue0 = com.torvinex.wolf.config.DevicePlatform.IOS; break;
case 2: _platformOutValue0 = com.torvinex.wolf.config.DevicePlatform.Android; break;
case 3: _platformOutValue0 = com.torvinex.wolf.config.DevicePlatform.Android; break;
// An unmapped platform number aborts the read with an exception.
default: reader.ThrowEnumException(typeof(com.torvinex.wolf.config.DevicePlatform), _platform); break;
}
platform_.platform = _platformOutValue0;
break;
}
case 5:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentIntTO tmp = new com.torvinex.wolf.config.EnvironmentIntTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
com.torvinex.wolf.config.EnvironmentIntTO envGroup_ = obj;
string envGroup__value = reader.ReadString(); if (envGroup__value != null) envGroup_.envGroup = envGroup__value;
break;
}
default:
{
if (obj == null) { com.torvinex.wolf.config.EnvironmentIntTO tmp = new com.torvinex.wolf.config.EnvironmentIntTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
reader.AppendExtensionData(obj);
break;
}
}
// Returns a default instance for an empty message, so callers never receive null.
if (obj == null) { com.torvinex.wolf.config.EnvironmentIntTO tmp = new com.torvinex.wolf.config.EnvironmentIntTO(); ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
return obj;
}
}
