/*
 * Converts troop templates, troop views, tutorial group requirements and tutorial slides to and
 * from the protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader. Each Write
 * emits only fields whose values differ from their defaults, and each Read fills an object one
 * field at a time. Nested messages and list elements go to the matching Write or Read overload,
 * wrapped in StartSubItem and EndSubItem so each gets its length prefix. Read stores unrecognised
 * fields on the object as extension data, and the next Write appends them again, so unknown data
 * survives a round trip. Read either merges into an object it is given or, when given null,
 * creates one as soon as the first field arrives.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using com.torvinex.wolf.config;
	public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Writes fields 1, 2, 3, 5, 6, 7, 9, 10, 11, 12, 13, 14, 20 and 21 in ascending order,
		/// skipping null strings and values equal to their defaults. An omitted field is absent
		/// from the stream, so reading it back leaves whatever value the target object already
		/// holds.
		/// </summary>
		private static void Write(TroopTemplateTO template, ProtoWriter writer) {
			// Only the exact type is accepted; a derived instance is rejected here and is never
			// written with just the base fields.
			if(template.GetType()!=typeof(TroopTemplateTO))
				TypeModel.ThrowUnexpectedSubtype(typeof(TroopTemplateTO), template.GetType());
			string id=template.id;
			if(id!=null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(id, writer);
			}
			EntityTemplateTO entity=template.entity;
			SubItemToken token;
			// The cast to object compares references directly, bypassing any overloaded equality
			// operator.
			if((object)entity!=null) {
				// The entity is written as a length-delimited sub-message: a header, then
				// StartSubItem, then the entity's own fields, then EndSubItem with the same token,
				// which completes the length. These calls must stay in this order.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				token=ProtoWriter.StartSubItem(entity, writer);
				Write(entity, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			int bannerSlotsRequired=template.bannerSlotsRequired;
			// The default here is 1, not 0. A value of 1 is omitted while 0 is written explicitly;
			// for example, 2 produces a field-3 header followed by a zigzag varint.
			if(bannerSlotsRequired!=1) {
				ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
				ProtoWriter.WriteInt32(bannerSlotsRequired, writer);
			}
			string uiImage=template.uiImage;
			// A string is skipped when it is null or equal to the literal compared here. An empty
			// string is still written.
			if(uiImage!=null&&uiImage!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(uiImage, writer);
			}
			string portrait=template.portrait;
			if(portrait!=null&&portrait!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(portrait, writer);
			}
			int offensivePower=template.offensivePower;
			if(offensivePower!=0) {
				ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, writer);
				ProtoWriter.WriteInt32(offensivePower, writer);
			}
			float buildingPathPointHealth=template.buildingPathPointHealth;
			// This is exact float equality, so 100f is skipped but 99.999f or NaN is written.
			if(buildingPathPointHealth!=100f) {
				ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(buildingPathPointHealth, writer);
			}
			// ToList walks a copy of the array. A null or empty array writes nothing. Each pair
			// gets its own field-10 header and sub-message, which is the unpacked repeated layout.
			List<StringKeyStringValuePair> extensions=template.extensions?.ToList();
			if(extensions!=null) {
				List<StringKeyStringValuePair>.Enumerator enumerator=extensions.GetEnumerator();
				while(enumerator.MoveNext()) {
					StringKeyStringValuePair pair=enumerator.Current;
					ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
					token=ProtoWriter.StartSubItem(pair, writer);
					Write(pair, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			float flightHeight=template.flightHeight;
			if(flightHeight!=0f) {
				ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(flightHeight, writer);
			}
			string deploySquadFx=template.deploySquadFx;
			if(deploySquadFx!=null&&deploySquadFx!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				ProtoWriter.WriteString(deploySquadFx, writer);
			}
			string spawnFx=template.spawnFx;
			if(spawnFx!=null&&spawnFx!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(spawnFx, writer);
			}
			// Animations use the same unpacked layout: one field-14 header and one sub-message per
			// element.
			List<AnimationTransitionTO> animations=template.uiDetailAnimations?.ToList();
			if(animations!=null) {
				List<AnimationTransitionTO>.Enumerator enumerator=animations.GetEnumerator();
				while(enumerator.MoveNext()) {
					AnimationTransitionTO animation=enumerator.Current;
					ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
					token=ProtoWriter.StartSubItem(animation, writer);
					Write(animation, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			string view=template.view;
			if(view!=null&&view!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
				ProtoWriter.WriteString(view, writer);
			}
			string detailPrefab=template.detailPrefab;
			if(detailPrefab!=null&&detailPrefab!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
				ProtoWriter.WriteString(detailPrefab, writer);
			}
			// Re-emits, after all known fields, the unknown fields that Read stored through
			// AppendExtensionData. The cast requires the type to implement IExtensible.
			ProtoWriter.AppendExtensionData((IExtensible)template, writer);
		}
		/// <summary>
		/// Reads until ReadFieldHeader returns 0, which marks the end of the current message or
		/// sub-item, merging into template when one is passed. Fields may arrive in any order. If a
		/// scalar field appears twice, the later value overwrites the earlier one.
		/// </summary>
		private static TroopTemplateTO Read(TroopTemplateTO template, ProtoReader reader) {
			int field;
			SubItemToken token;
			int fieldNumber;
			while((field=reader.ReadFieldHeader())>0)
				switch(field) {
				case 1:
					// Every case creates the instance if it is still null, so the object exists
					// whichever field comes first.
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						// NoteObject registers the new object with the reader before any of its
						// fields are read.
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					string id=reader.ReadString();
					// A null result leaves the existing id unchanged.
					if(id!=null)
						template.id=id;
					break;
				case 2:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					// The current entity is passed in so the sub-message merges into it rather
					// than replacing it. Read(EntityTemplateTO) creates a new entity only when it
					// receives null.
					EntityTemplateTO currentEntity=template.entity;
					token=ProtoReader.StartSubItem(reader);
					EntityTemplateTO entity=Read(currentEntity, reader);
					ProtoReader.EndSubItem(token, reader);
					// Only a non-null result is stored, so an entity that is already set is never
					// cleared here.
					if((object)entity!=null)
						template.entity=entity;
					break;
				case 3:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					// Hint tells the reader the int is zigzag-encoded, matching the SignedVariant
					// used by Write.
					reader.Hint(WireType.SignedVariant);
					template.bannerSlotsRequired=reader.ReadInt32();
					break;
				case 5:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					string uiImage=reader.ReadString();
					if(uiImage!=null)
						template.uiImage=uiImage;
					break;
				case 6:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					string portrait=reader.ReadString();
					if(portrait!=null)
						template.portrait=portrait;
					break;
				case 7:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					reader.Hint(WireType.SignedVariant);
					template.offensivePower=reader.ReadInt32();
					break;
				case 9:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					// The value is read as a four-byte float, matching the Fixed32 wire type that
					// Write uses for field 9.
					template.buildingPathPointHealth=reader.ReadSingle();
					break;
				case 10:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					// Existing elements are kept and new ones are appended. For example, an array
					// of 2 pairs followed by 3 field-10 entries in the stream ends with 5
					// elements.
					List<StringKeyStringValuePair> extensions=template.extensions?.ToList();
					if(extensions==null)
						extensions=new List<StringKeyStringValuePair>();
					// TryReadFieldHeader consumes the next header only if it has this same field
					// number, so consecutive entries are read in one pass. Any other field ends
					// the loop and is handled by the outer while.
					fieldNumber=reader.FieldNumber;
					do {
						token=ProtoReader.StartSubItem(reader);
						// Each element is read into a fresh object (null is passed) and is never
						// merged with an existing element.
						StringKeyStringValuePair pair=Read((StringKeyStringValuePair)null, reader);
						ProtoReader.EndSubItem(token, reader);
						extensions.Add(pair);
					} while(reader.TryReadFieldHeader(fieldNumber));
					// The property is always replaced with a new array built from the combined
					// list.
					if (extensions != null) template.extensions = extensions.ToArray();
					break;
				case 11:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					template.flightHeight=reader.ReadSingle();
					break;
				case 12:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					string deploySquadFx=reader.ReadString();
					if(deploySquadFx!=null)
						template.deploySquadFx=deploySquadFx;
					break;
				case 13:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					string spawnFx=reader.ReadString();
					if(spawnFx!=null)
						template.spawnFx=spawnFx;
					break;
				case 14:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					// Animations follow the same append rule as extensions. Existing array
					// contents come first and stream entries follow in arrival order.
					List<AnimationTransitionTO> animations=template.uiDetailAnimations?.ToList();
					if(animations==null)
						animations=new List<AnimationTransitionTO>();
					// Repeated field-14 entries that are adjacent are read in one do-while, with
					// the field number captured before the first sub-item is opened.
					fieldNumber=reader.FieldNumber;
					do {
						token=ProtoReader.StartSubItem(reader);
						AnimationTransitionTO animation=Read((AnimationTransitionTO)null, reader);
						ProtoReader.EndSubItem(token, reader);
						animations.Add(animation);
					} while(reader.TryReadFieldHeader(fieldNumber));
					// The new array replaces the old one, holding the old animations followed by
					// the new ones.
					if (animations != null) template.uiDetailAnimations = animations.ToArray();
					break;
				case 20:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					string view=reader.ReadString();
					if(view!=null)
						template.view=view;
					break;
				case 21:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					string detailPrefab=reader.ReadString();
					if(detailPrefab!=null)
						template.detailPrefab=detailPrefab;
					break;
				default:
					if((object)template==null) {
						TroopTemplateTO created=new TroopTemplateTO();
						ProtoReader.NoteObject(created, reader);
						template=created;
					}
					// Unrecognised field numbers, including 4, 8 and 15 through 19 for this type,
					// are kept on the object so Write can append them later.
					reader.AppendExtensionData((IExtensible)template);
					break;
				}
			// An empty message still yields a new instance, so Read never returns null.
			if((object)template==null) {
				TroopTemplateTO created=new TroopTemplateTO();
				ProtoReader.NoteObject(created, reader);
				template=created;
			}
			return template;
		}
		/// <summary>
		/// Writes fields 1 through 15. Scale, walk speed, transition length, pending time and bar
		/// size default to 1f. Priority, bar offset and removal delay default to 0. forceTransition
		/// defaults to false and useBatching to true.
		/// </summary>
		private static void Write(TroopViewTO troopView, ProtoWriter writer) {
			if(troopView.GetType()!=typeof(TroopViewTO))
				TypeModel.ThrowUnexpectedSubtype(typeof(TroopViewTO), troopView.GetType());
			string id=troopView.id;
			if(id!=null&&id!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(id, writer);
			}
			float scaleFactor=troopView.scaleFactor;
			if(scaleFactor!=1f) {
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(scaleFactor, writer);
			}
			float walkPlaybackSpeed=troopView.walkPlaybackSpeed;
			if(walkPlaybackSpeed!=1f) {
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(walkPlaybackSpeed, writer);
			}
			int transitionPriority=troopView.transitionPriority;
			if(transitionPriority!=0) {
				ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
				ProtoWriter.WriteInt32(transitionPriority, writer);
			}
			float transitionLength=troopView.transitionLength;
			if(transitionLength!=1f) {
				ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(transitionLength, writer);
			}
			float maxPendingTime=troopView.maxPendingTime;
			if(maxPendingTime!=1f) {
				ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(maxPendingTime, writer);
			}
			bool forceTransition=troopView.forceTransition;
			// forceTransition is written only when it is true.
			if(forceTransition) {
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(forceTransition, writer);
			}
			// Integer lists are written unpacked, with one field-8 header and one zigzag varint
			// per value; for example, {3, 5} produces two field-8 entries.
			List<int> maxInHomeCanvas=troopView.maxInHomeCanvas?.ToList();
			if(maxInHomeCanvas!=null) {
				List<int>.Enumerator enumerator=maxInHomeCanvas.GetEnumerator();
				while(enumerator.MoveNext()) {
					int value=enumerator.Current;
					ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, writer);
					ProtoWriter.WriteInt32(value, writer);
				}
			}
			// maxPerSquadYard uses the same unpacked layout under field 9, and a null array writes
			// nothing.
			List<int> maxPerSquadYard=troopView.maxPerSquadYard?.ToList();
			if(maxPerSquadYard!=null) {
				List<int>.Enumerator enumerator=maxPerSquadYard.GetEnumerator();
				while(enumerator.MoveNext()) {
					int value=enumerator.Current;
					ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, writer);
					ProtoWriter.WriteInt32(value, writer);
				}
			}
			List<StringKeyStringValuePair> extensions=troopView.extensions?.ToList();
			if(extensions!=null) {
				List<StringKeyStringValuePair>.Enumerator enumerator=extensions.GetEnumerator();
				while(enumerator.MoveNext()) {
					StringKeyStringValuePair pair=enumerator.Current;
					ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
					SubItemToken token=ProtoWriter.StartSubItem(pair, writer);
					Write(pair, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			float healthBarOffset=troopView.healthBarOffset;
			if(healthBarOffset!=0f) {
				ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(healthBarOffset, writer);
			}
			float healthBarSize=troopView.healthBarSize;
			if(healthBarSize!=1f) {
				ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(healthBarSize, writer);
			}
			bool useBatching=troopView.useBatching;
			// This test is inverted: useBatching is written only when false, which makes true the
			// omitted default.
			if(!useBatching) {
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(useBatching, writer);
			}
			float deathRemovalDelay=troopView.deathRemovalDelay;
			if(deathRemovalDelay!=0f) {
				ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(deathRemovalDelay, writer);
			}
			string deathRemovalOverlay=troopView.deathRemovalOverlay;
			// Uses the same skip rule as the other strings: null or the compared literal is left
			// out.
			if(deathRemovalOverlay!=null&&deathRemovalOverlay!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
				ProtoWriter.WriteString(deathRemovalOverlay, writer);
			}
			ProtoWriter.AppendExtensionData((IExtensible)troopView, writer);
		}
		/// <summary>
		/// Follows the same lazy-creation and merge pattern as Read(TroopTemplateTO), and also
		/// returns a new instance for an empty message.
		/// </summary>
		private static TroopViewTO Read(TroopViewTO troopView, ProtoReader reader) {
			int field;
			List<int> values;
			int fieldNumber;
			SubItemToken token;
			while((field=reader.ReadFieldHeader())>0)
				switch(field) {
				case 1:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					string id=reader.ReadString();
					if(id!=null)
						troopView.id=id;
					break;
				case 2:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					troopView.scaleFactor=reader.ReadSingle();
					break;
				case 3:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					troopView.walkPlaybackSpeed=reader.ReadSingle();
					break;
				case 4:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					reader.Hint(WireType.SignedVariant);
					troopView.transitionPriority=reader.ReadInt32();
					break;
				case 5:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					troopView.transitionLength=reader.ReadSingle();
					break;
				case 6:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					troopView.maxPendingTime=reader.ReadSingle();
					break;
				case 7:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					troopView.forceTransition=reader.ReadBoolean();
					break;
				case 8:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					// Values read are appended after the existing maxInHomeCanvas contents.
					values=troopView.maxInHomeCanvas?.ToList();
					if(values==null)
						values=new List<int>();
					// Both encodings are accepted. One is unpacked entries with a varint wire type
					// and a header each, as Write produces. The other is a single packed block
					// with a length-delimited wire type holding several zigzag varints.
					if(reader.WireType!=WireType.String) {
						fieldNumber=reader.FieldNumber;
						do {
							reader.Hint(WireType.SignedVariant);
							values.Add(reader.ReadInt32());
						} while(reader.TryReadFieldHeader(fieldNumber));
					} else {
						token=ProtoReader.StartSubItem(reader);
						// HasSubValue reports whether bytes remain in the packed block, so the
						// loop stops at its end, and EndSubItem then closes the block.
						while(ProtoReader.HasSubValue(WireType.SignedVariant, reader)) {
							reader.Hint(WireType.SignedVariant);
							values.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					} if (values != null) troopView.maxInHomeCanvas = values.ToArray();
					break;
				case 9:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					// maxPerSquadYard is handled exactly like field 8, so both packed and unpacked
					// input are accepted and appended.
					values=troopView.maxPerSquadYard?.ToList();
					if(values==null)
						values=new List<int>();
					if(reader.WireType!=WireType.String) {
						fieldNumber=reader.FieldNumber;
						do {
							reader.Hint(WireType.SignedVariant);
							values.Add(reader.ReadInt32());
						} while(reader.TryReadFieldHeader(fieldNumber));
					} else {
						token=ProtoReader.StartSubItem(reader);
						while(ProtoReader.HasSubValue(WireType.SignedVariant, reader)) {
							reader.Hint(WireType.SignedVariant);
							values.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					} if (values != null) troopView.maxPerSquadYard = values.ToArray();
					break;
				case 10:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					List<StringKeyStringValuePair> extensions=troopView.extensions?.ToList();
					if(extensions==null)
						extensions=new List<StringKeyStringValuePair>();
					// The loop continues only while the next header is again field 10, and each
					// pair is read into a fresh object.
					fieldNumber=reader.FieldNumber;
					do {
						token=ProtoReader.StartSubItem(reader);
						StringKeyStringValuePair pair=Read((StringKeyStringValuePair)null, reader);
						ProtoReader.EndSubItem(token, reader);
						extensions.Add(pair);
					} while(reader.TryReadFieldHeader(fieldNumber));
					// The existing pairs stay at the front of the new array.
					if (extensions != null) troopView.extensions = extensions.ToArray();
					break;
				case 11:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					troopView.healthBarOffset=reader.ReadSingle();
					break;
				case 12:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					troopView.healthBarSize=reader.ReadSingle();
					break;
				case 13:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					// An explicit false from the stream overrides the omitted default of true.
					troopView.useBatching=reader.ReadBoolean();
					break;
				case 14:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					troopView.deathRemovalDelay=reader.ReadSingle();
					break;
				case 15:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					string deathRemovalOverlay=reader.ReadString();
					if(deathRemovalOverlay!=null)
						troopView.deathRemovalOverlay=deathRemovalOverlay;
					break;
				default:
					if((object)troopView==null) {
						TroopViewTO created=new TroopViewTO();
						ProtoReader.NoteObject(created, reader);
						troopView=created;
					}
					// Unknown fields are kept as extension data for the next Write.
					reader.AppendExtensionData((IExtensible)troopView);
					break;
				}
			if((object)troopView==null) {
				TroopViewTO created=new TroopViewTO();
				ProtoReader.NoteObject(created, reader);
				troopView=created;
			}
			return troopView;
		}
		/// <summary>
		/// Writes field 1 as a zigzag varint only when tutorialGroup is non-zero, then any stored
		/// extension data. A requirement with group 0 and no extension data produces an empty
		/// message.
		/// </summary>
		private static void Write(TutorialGroupRequirementTO requirement, ProtoWriter writer) {
			if(requirement.GetType()!=typeof(TutorialGroupRequirementTO))
				TypeModel.ThrowUnexpectedSubtype(typeof(TutorialGroupRequirementTO), requirement.GetType());
			int tutorialGroup=requirement.tutorialGroup;
			if(tutorialGroup!=0) {
				ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
				ProtoWriter.WriteInt32(tutorialGroup, writer);
			}
			ProtoWriter.AppendExtensionData((IExtensible)requirement, writer);
		}
		/// <summary>
		/// Reads field 1 into tutorialGroup; every other field becomes extension data. An empty
		/// message returns a new instance that holds its default group.
		/// </summary>
		private static TutorialGroupRequirementTO Read(TutorialGroupRequirementTO requirement, ProtoReader reader) {
			int field;
			while((field=reader.ReadFieldHeader())>0)
				switch(field) {
				case 1:
					if((object)requirement==null) {
						TutorialGroupRequirementTO created=new TutorialGroupRequirementTO();
						ProtoReader.NoteObject(created, reader);
						requirement=created;
					}
					// The SignedVariant hint matches the zigzag encoding Write uses, so negative
					// groups decode correctly.
					reader.Hint(WireType.SignedVariant);
					requirement.tutorialGroup=reader.ReadInt32();
					break;
				default:
					if((object)requirement==null) {
						TutorialGroupRequirementTO created=new TutorialGroupRequirementTO();
						ProtoReader.NoteObject(created, reader);
						requirement=created;
					}
					reader.AppendExtensionData((IExtensible)requirement);
					break;
				}
			if((object)requirement==null) {
				TutorialGroupRequirementTO created=new TutorialGroupRequirementTO();
				ProtoReader.NoteObject(created, reader);
				requirement=created;
			}
			return requirement;
		}
		/// <summary>
		/// Writes up to three string fields, numbered 1 to 3, each skipped when null or equal to
		/// the compared literal, followed by any stored extension data.
		/// </summary>
		private static void Write(TutorialSlideItemTO slide, ProtoWriter writer) {
			if(slide.GetType()!=typeof(TutorialSlideItemTO))
				TypeModel.ThrowUnexpectedSubtype(typeof(TutorialSlideItemTO), slide.GetType());
			string title=slide.title;
			if(title!=null&&title!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(title, writer);
			}
			string desc=slide.desc;
			if(desc!=null&&desc!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(desc, writer);
			}
			string image=slide.image;
			if(image!=null&&image!="#EXCEPTION(ATTRIBUTE types may not specify a default for this member)!!") {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(image, writer);
			}
			// Unknown fields captured on an earlier read are appended after the three known
			// strings.
			ProtoWriter.AppendExtensionData((IExtensible)slide, writer);
		}
	}

