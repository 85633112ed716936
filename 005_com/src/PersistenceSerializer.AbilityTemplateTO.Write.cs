/*
 * Serializes an AbilityTemplateTO into protocol buffer wire format through protobuf-net's
 * ProtoWriter, writing each member under a fixed field number in ascending order (1–16, 19–21,
 * then 100–109). Scalar members equal to their default are skipped, so a reader must apply the
 * same defaults when a field is absent. Nested objects are framed with StartSubItem/EndSubItem and
 * handed to this class's Write overload for their type, and repeated members get one field header
 * per element. Enum members are mapped to explicit wire integers, and any extension data carried
 * by the object is appended after every known field.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex;
using com.torvinex.general;
using com.torvinex.persistence;
using com.torvinex.wolf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// The object is dereferenced at once, so a null obj fails with NullReferenceException before
    /// anything reaches dest.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.AbilityTemplateTO obj, global::ProtoBuf.ProtoWriter dest)
    {
		// Only the exact type is accepted; a derived instance throws instead of being written with
		// its extra members lost.
		if(obj.GetType() != typeof(global::com.torvinex.wolf.config.AbilityTemplateTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.AbilityTemplateTO), obj.GetType());
		string ids = obj.id;
        // Only null is skipped here, so an empty id is still written as field 1 with a zero-length
        // payload.
        if(ids != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(ids, dest);
        }
		float chances = obj.chance;
		// The default for chance is 1, not 0: a value of 0.5 is written as a four-byte fixed32,
		// while 1 writes nothing. NaN compares unequal to 1, so NaN is written.
		if(chances != (float)1)
		{
			ProtoWriter.WriteFieldHeader((int)2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(chances, dest);
		}
		// ToList copies the sequence into a new list before enumerating it. A null collection and
		// an empty one both produce no bytes, so a reader cannot tell them apart.
		List<AbilityTargets> targetss = obj.targets?.ToList();
		if(targetss != null)
		{
			List<AbilityTargets>.Enumerator enumerator7 = targetss.GetEnumerator();
			while(enumerator7.MoveNext())
			{
				// Each element gets its own header (unpacked encoding), and the header is written
				// before the value is chosen; Self is written as 0 and Friendly as 1.
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				AbilityTargets oen3 = enumerator7.Current;
				if(oen3 == global::com.torvinex.wolf.config.AbilityTargets.Self)
				{
					ProtoWriter.WriteInt32(0, dest);
					continue;
				}
				if(oen3 == global::com.torvinex.wolf.config.AbilityTargets.Friendly)
				{
					ProtoWriter.WriteInt32(1, dest);
					continue;
				}
				if(oen3 != global::com.torvinex.wolf.config.AbilityTargets.Friendly)
				{
					ProtoWriter.ThrowEnumException(dest, oen3);
					continue;
				}
				ProtoWriter.WriteInt32(2, dest);
			}
		}
		float casttimes = obj.castTime;
		// Negative zero compares equal to 0 and is skipped, so a reader gets positive zero back.
		if(casttimes != (float)0)
		{
			ProtoWriter.WriteFieldHeader((int)4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(casttimes, dest);
		}
		float postcasttimes = obj.postCastTime;
		if(postcasttimes != (float)0)
		{
			ProtoWriter.WriteFieldHeader((int)5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(postcasttimes, dest);
		}
		float cooldowns = obj.cooldown;
		if(cooldowns != (float)0)
		{
			ProtoWriter.WriteFieldHeader((int)6, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(cooldowns, dest);
		}
		FloatRangeTO ranges = obj.range;
		if(ranges != null)
		{
			ProtoWriter.WriteFieldHeader((int)7, WireType.String, dest);
			// The token from StartSubItem must be passed to the matching EndSubItem, which closes
			// the length-prefixed block; the nested Write has to finish between the two calls.
			SubItemToken sit9 = ProtoWriter.StartSubItem(ranges, dest);
			Write(ranges, dest);
			ProtoWriter.EndSubItem(sit9, dest);
		}
		// areaRange uses the same nested framing as range, under field 8.
		FloatRangeTO areaRanges = obj.areaRange;
		if(areaRanges != null)
		{
			ProtoWriter.WriteFieldHeader((int)8, WireType.String, dest);
			SubItemToken sit8 = ProtoWriter.StartSubItem(areaRanges, dest);
			Write(areaRanges, dest);
			ProtoWriter.EndSubItem(sit8, dest);
		}
		List<string> preferencess = obj.preferences?.ToList();
		if(preferencess != null)
		{
			List<string>.Enumerator enumerator6 = preferencess.GetEnumerator();
			while(enumerator6.MoveNext())
			{
				// Each preference string is written as its own field 9 entry, keeping list order.
				ProtoWriter.WriteFieldHeader((int)9, WireType.String, dest);
				ProtoWriter.WriteString(enumerator6.Current, dest);
			}
		}
		List<AbilityTag> tagss = obj.tags?.ToList();
		if(tagss != null)
		{
			List<AbilityTag>.Enumerator enumerator5 = tagss.GetEnumerator();
			while(enumerator5.MoveNext())
			{
				// Tag wire numbers start at 1: Primary 1, SpawnAnyDir 2, SpawnOnTarget 3,
				// PreferenceOnly 4, ManualCast 5. No tag is written as 0.
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
				AbilityTag oen2 = enumerator5.Current;
				if(oen2 == global::com.torvinex.wolf.config.AbilityTag.Primary)
				{
					ProtoWriter.WriteInt32(1, dest);
					continue;
				}
				if(oen2 == global::com.torvinex.wolf.config.AbilityTag.SpawnAnyDir)
				{
					ProtoWriter.WriteInt32(2, dest);
					continue;
				}
				if(oen2 == global::com.torvinex.wolf.config.AbilityTag.SpawnOnTarget)
				{
					ProtoWriter.WriteInt32(3, dest);
					continue;
				}
				if(oen2 == global::com.torvinex.wolf.config.AbilityTag.PreferenceOnly)
				{
					ProtoWriter.WriteInt32(4, dest);
					continue;
				}
				if(oen2 != global::com.torvinex.wolf.config.AbilityTag.ManualCast)
				{
					ProtoWriter.ThrowEnumException(dest, oen2);
					continue;
				}
				ProtoWriter.WriteInt32(5, dest);
			}
		}
		List<EntityStatTO> statss = obj.stats?.ToList();
		if(statss != null)
		{
			List<EntityStatTO>.Enumerator enumerator4 = statss.GetEnumerator();
			while(enumerator4.MoveNext())
			{
				// Each stat becomes its own length-delimited field 11 message, opened and closed
				// around the nested Write.
				ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
				SubItemToken sit7 = ProtoWriter.StartSubItem(enumerator4.Current, dest);
				Write(enumerator4.Current, dest);
				ProtoWriter.EndSubItem(sit7, dest);
			}
		}
		List<StringKeyStringValuePair> extensionss = obj.extensions?.ToList();
		if(extensionss != null)
		{
			List<StringKeyStringValuePair>.Enumerator enumerator3 = extensionss.GetEnumerator();
			while(enumerator3.MoveNext())
			{
				// Extension pairs are written as separate nested messages under field 12, one per
				// pair.
				ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
				SubItemToken sit6 = ProtoWriter.StartSubItem(enumerator3.Current, dest);
				Write(enumerator3.Current, dest);
				ProtoWriter.EndSubItem(sit6, dest);
			}
		}
		string resistibleTypes = obj.resistibleType;
        // Both null and the empty string are treated as the default and produce no field.
        if(resistibleTypes != null && resistibleTypes != "")
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            ProtoWriter.WriteString(resistibleTypes, dest);
        }
		uint maxTargetss = obj.maxTargets;
		// maxTargets is written as a varint, so a value such as 3 takes one byte after the header.
		if(maxTargetss != (uint)0)
		{
			ProtoWriter.WriteFieldHeader((int)14, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(maxTargetss, dest);
		}
		AbilityAnimationType troopAnimations = obj.troopAnimation;
		// Attack is the default and is skipped. Every other listed animation maps in order to 1
		// through 17 (SecondaryAttack 1 … AbilityAnimationType17 17), and any value not listed
		// throws.
		if(troopAnimations != global::com.torvinex.wolf.config.AbilityAnimationType.Attack)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			AbilityAnimationType oen1 = troopAnimations;
			if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.Attack)
			{
				ProtoWriter.WriteInt32(0, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.SecondaryAttack)
			{
				ProtoWriter.WriteInt32(1, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.Idle)
			{
				ProtoWriter.WriteInt32(2, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.Celebrate)
			{
				ProtoWriter.WriteInt32(3, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.Yawn)
			{
				ProtoWriter.WriteInt32(4, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.Prey)
			{
				ProtoWriter.WriteInt32(5, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.Talk)
			{
				ProtoWriter.WriteInt32(6, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.Sleep)
			{
				ProtoWriter.WriteInt32(7, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.Awake)
			{
				ProtoWriter.WriteInt32(8, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.Travel)
			{
				ProtoWriter.WriteInt32(9, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.UnsetAnimation)
			{
				ProtoWriter.WriteInt32(10, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType11)
			{
				ProtoWriter.WriteInt32(11, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType12)
			{
				ProtoWriter.WriteInt32(12, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType13)
			{
				ProtoWriter.WriteInt32(13, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType14)
			{
				ProtoWriter.WriteInt32(14, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType15)
			{
				ProtoWriter.WriteInt32(15, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType16)
			{
				ProtoWriter.WriteInt32(16, dest);
			}
			else if(oen1 == global::com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType17)
			{
				ProtoWriter.WriteInt32(17, dest);
			}
			else
			{
				ProtoWriter.ThrowEnumException(dest, oen1);
			}
		}
		ManaBarMode manaBars = obj.manaBar;
		// None is the default and produces no field; FullWhenReady is written as 2, and any other
		// value throws.
		if(manaBars != global::com.torvinex.wolf.config.ManaBarMode.None)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ManaBarMode oen0 = manaBars;
			if(oen0 == global::com.torvinex.wolf.config.ManaBarMode.None)
			{
				ProtoWriter.WriteInt32(1, dest);
			}
			else if(oen0 == global::com.torvinex.wolf.config.ManaBarMode.FullWhenReady)
			{
				ProtoWriter.WriteInt32(2, dest);
			}
			else
			{
				ProtoWriter.ThrowEnumException(dest, oen0);
			}
		}
		string soundKeys = obj.soundKey;
        if(soundKeys != null && soundKeys != "")
        {
            // soundKey follows the same null-or-empty rule as the other optional strings.
            ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
            ProtoWriter.WriteString(soundKeys, dest);
        }
		string castOverlays = obj.castOverlay;
        if(castOverlays != null && castOverlays != "")
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
            ProtoWriter.WriteString(castOverlays, dest);
        }
		List<string> targetableFlagss = obj.targetableFlags?.ToList();
        if(targetableFlagss != null)
        {
            List<string>.Enumerator enumerator2 = targetableFlagss.GetEnumerator();
            while(enumerator2.MoveNext())
            {
                // targetableFlags entries are written one field 21 header at a time, in list
                // order.
                ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
                ProtoWriter.WriteString(enumerator2.Current, dest);
            }
        }
		DamageInfoTO damages = obj.damage;
		if(damages != null)
		{
			// Field numbers jump to 100 here. Damage is a nested message written only when
			// present.
			ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
			SubItemToken sit5 = ProtoWriter.StartSubItem(damages, dest);
			Write(damages, dest);
			ProtoWriter.EndSubItem(sit5, dest);
		}
		List<string> effectss = obj.effects?.ToList();
		if(effectss != null)
		{
			List<string>.Enumerator enumerator = effectss.GetEnumerator();
			while(enumerator.MoveNext())
			{
				// Effects, spawned troops, spawned projectiles and child abilities are each
				// repeated string fields, 101, 102, 103 and 105, written one header per element.
				ProtoWriter.WriteFieldHeader(101, WireType.String, dest);
				ProtoWriter.WriteString(enumerator.Current, dest);
			}
		}
		List<string> spawnTroopss = obj.spawnTroops?.ToList();
		if(spawnTroopss != null)
		{
			List<string>.Enumerator enumerator0 = spawnTroopss.GetEnumerator();
			while(enumerator0.MoveNext())
			{
				ProtoWriter.WriteFieldHeader(102, WireType.String, dest);
				ProtoWriter.WriteString(enumerator0.Current, dest);
			}
		}
		List<string> spawnProjectiless = obj.spawnProjectiles?.ToList();
		if(spawnProjectiless != null)
		{
			List<string>.Enumerator enumerator1 = spawnProjectiless.GetEnumerator();
			while(enumerator1.MoveNext())
			{
				ProtoWriter.WriteFieldHeader(103, WireType.String, dest);
				ProtoWriter.WriteString(enumerator1.Current, dest);
			}
		}
		float spawnDistances = obj.spawnDistance;
		if(spawnDistances != (float)0)
		{
			// spawnDistance and projectileHeight use the same rule as the timing floats: skipped
			// only when equal to 0.
			ProtoWriter.WriteFieldHeader((int)104, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(spawnDistances, dest);
		}
		List<string> childAbilitiess = obj.childAbilities?.ToList();
		if(childAbilitiess != null)
		{
			List<string>.Enumerator enumerator8 = childAbilitiess.GetEnumerator();
			while(enumerator8.MoveNext())
			{
				ProtoWriter.WriteFieldHeader(105, WireType.String, dest);
				ProtoWriter.WriteString(enumerator8.Current, dest);
			}
		}
		float projectileHeights = obj.projectileHeight;
		if(projectileHeights != (float)0)
		{
			ProtoWriter.WriteFieldHeader((int)106, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(projectileHeights, dest);
		}
		string feedbackGroups = obj.feedbackGroup;
        // The default here is the literal "default", not the empty string, so an empty
        // feedbackGroup is still written as field 107.
        if(feedbackGroups != null && feedbackGroups != "default")
        {
            ProtoWriter.WriteFieldHeader(107, WireType.String, dest);
            ProtoWriter.WriteString(feedbackGroups, dest);
        }
		string castOverlayPools = obj.castOverlayPool;
        // castOverlayPool and triggerCommand are skipped when null or empty, like the other
        // optional strings.
        if(castOverlayPools != null && castOverlayPools != "")
        {
            ProtoWriter.WriteFieldHeader(108, WireType.String, dest);
            ProtoWriter.WriteString(castOverlayPools, dest);
        }
		string triggerCommands = obj.triggerCommand;
        if(triggerCommands != null && triggerCommands != "")
        {
            ProtoWriter.WriteFieldHeader(109, WireType.String, dest);
            ProtoWriter.WriteString(triggerCommands, dest);
        }
        // Unknown fields kept on the object from an earlier read are appended after all known
        // fields, so they are not dropped when the object is written back out.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
