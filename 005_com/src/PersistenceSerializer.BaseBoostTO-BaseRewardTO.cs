using System.Linq;
using System;
using ProtoBuf;
using com.torvinex.wolf.config;
using ProtoBuf.Meta;
using System.Collections.Generic;


	public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
		private static void Write(global::com.torvinex.wolf.config.BaseBoostTO obj, global::ProtoBuf.ProtoWriter writer) {
			// Only the exact type is accepted; a subclass would otherwise be written as its base
			// fields alone and lose its own data, so it is rejected outright.
			if ((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.wolf.config.BaseBoostTO)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
										typeof(global::com.torvinex.wolf.config.BaseBoostTO), ((object)obj).GetType());
			}
			
			string tmp0 = obj.id;
			if(tmp0 != null)
			{
				// Empty and null strings both produce no bytes, so after a round trip an empty id
				// reads back as whatever the target object already held, not as "".
				if(!(tmp0 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp0,
						writer);
				}
			}
			int tmp1 = obj.rarity;
			// A rarity of zero is not written, so a reader cannot tell zero from absent; Read
			// leaves the field untouched in that case.
			if (tmp1 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(
					2, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp1,
					writer);
			}
			string tmp2 = obj.name;
			if(tmp2 != null)
			{
				if(!(tmp2 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp2,
						writer);
				}
			}
			string tmp3 = obj.description;
			if(tmp3 != null)
			{
				if(!(tmp3 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						4, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp3,
						writer);
				}
			}
			global::com.torvinex.wolf.config.BattleSetupBoostTO tmp4 = obj.BattleSetupBoost;
			if (tmp4 != null)
			{
			  // Nested messages are length-delimited, so the header uses the String wire type even
			  // though the payload is a sub-object.
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  5, global::ProtoBuf.WireType.String, writer);
			  // StartSubItem and EndSubItem must bracket the nested Write exactly; the token lets
			  // the writer fill in the length prefix once the nested content is known.
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, writer);
			  {Write(tmp4, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::com.torvinex.wolf.config.BattleBoostTO tmp5 = obj.BattleBoost;
			if (tmp5 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  6, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, writer);
			  {Write(tmp5, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::com.torvinex.wolf.config.BuildingBoostTO tmp6 = obj.BuildingBoost;
			if (tmp6 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  7, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp6, writer);
			  {Write(tmp6, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			string tmp7 = obj.image;
			if(tmp7 != null)
			{
				if(!(tmp7 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						8, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp7,
						writer);
				}
			}
			string tmp8 = obj.uiImage;
			if(tmp8 != null)
			{
				if(!(tmp8 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						9, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp8,
						writer);
				}
			}
			string tmp9 = obj.baseRarity;
			if(tmp9 != null)
			{
				if(!(tmp9 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						10, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp9,
						writer);
				}
			}
			List<global::com.torvinex.wolf.config.StringKeyStringValuePair> tmp10 = obj.extensions?.ToList();
			if (tmp10 != null)
			{
			// Each pair is written as its own field 100 entry rather than as one packed block; an
			// empty list therefore writes nothing and reads back as absent.
			foreach (var tmp11 in tmp10)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  100, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp11, writer);
			  {Write(tmp11, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			}

			// Unknown fields captured while reading are written back after the known ones, so data
			// from newer schemas survives a read-write cycle.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// When obj is null a new instance is created lazily on the first field, and again at the
		/// end if the stream held no fields, so the result is never null. An existing obj is
		/// updated in place, which lets fields missing from the stream keep their current values.
		/// </summary>
		private static global::com.torvinex.wolf.config.BaseBoostTO Read(global::com.torvinex.wolf.config.BaseBoostTO obj, global::ProtoBuf.ProtoReader reader) {
			int tmp;
			while((tmp = reader.ReadFieldHeader()) > 0)
			{
				switch(tmp)
				{
				case 1:
					// NoteObject registers the new instance with the reader before its fields are
					// filled; it must come before any nested read that might refer back to it.
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					string tmp12 = obj.id;
					string tmp13 = reader.ReadString();
					// A null result leaves the existing value in place rather than clearing it.
					if (tmp13 != null)
					{
						tmp12 = tmp13;
						obj.id = tmp12;
					}

					break;
				case 2:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					var tmp14 = obj;
					// The hint tells the reader to treat the varint as zigzag-encoded, matching
					// the SignedVariant wire type used in Write.
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					tmp14.rarity = reader.ReadInt32();

					break;
				case 3:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					string tmp15 = obj.name;
					string tmp16 = reader.ReadString();
					if (tmp16 != null)
					{
						tmp15 = tmp16;
						obj.name = tmp15;
					}

					break;
				case 4:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					string tmp17 = obj.description;
					string tmp18 = reader.ReadString();
					if (tmp18 != null)
					{
						tmp17 = tmp18;
						obj.description = tmp17;
					}

					break;
				case 5:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					global::com.torvinex.wolf.config.BattleSetupBoostTO tmp19 = obj.BattleSetupBoost;
					{
					  var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					  // The existing nested object is passed in so repeated occurrences of field 5
					  // merge into it instead of replacing it.
					  global::com.torvinex.wolf.config.BattleSetupBoostTO tmp20 = Read(tmp19, reader);
					  global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
					  // The property is assigned only when the nested read produced an object, so
					  // an existing value is never overwritten with null.
					  if (tmp20 != null) {
						tmp19 = tmp20;
						obj.BattleSetupBoost = tmp19;
					   }
					}
					break;
				case 6:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					global::com.torvinex.wolf.config.BattleBoostTO tmp21 = obj.BattleBoost;
					{
					  var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					  global::com.torvinex.wolf.config.BattleBoostTO tmp22 = Read(tmp21, reader);
					  global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
					  if (tmp22 != null) {
						tmp21 = tmp22;
						obj.BattleBoost = tmp21;
					   }
					}
					break;
				case 7:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					global::com.torvinex.wolf.config.BuildingBoostTO tmp23 = obj.BuildingBoost;
					{
					  var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					  global::com.torvinex.wolf.config.BuildingBoostTO tmp24 = Read(tmp23, reader);
					  global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
					  if (tmp24 != null) {
						tmp23 = tmp24;
						obj.BuildingBoost = tmp23;
					   }
					}
					break;
				case 8:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					string tmp25 = obj.image;
					string tmp26 = reader.ReadString();
					if (tmp26 != null)
					{
						tmp25 = tmp26;
						obj.image = tmp25;
					}

					break;
				case 9:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					string tmp27 = obj.uiImage;
					string tmp28 = reader.ReadString();
					if (tmp28 != null)
					{
						tmp27 = tmp28;
						obj.uiImage = tmp27;
					}

					break;
				case 10:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					string tmp29 = obj.baseRarity;
					string tmp30 = reader.ReadString();
					if (tmp30 != null)
					{
						tmp29 = tmp30;
						obj.baseRarity = tmp29;
					}

					break;
				case 100:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					List<global::com.torvinex.wolf.config.StringKeyStringValuePair> tmp31 = obj.extensions?.ToList();
					// A new list is created when none exists, but it is assigned to obj only in
					// the shown lines if obj.extensions was already set.
					if (tmp31 == null) { tmp31 = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>(); }

					// The field number is captured so that consecutive entries with the same
					// number are read in one pass; TryReadFieldHeader consumes the next header
					// only when it matches.
					int num3 = reader.FieldNumber;
					do
					{
					  {
						var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each pair starts from a fresh instance; pairs are appended, so reading
						// into an object that already has extensions adds to them rather than
						// replacing them.
						global::com.torvinex.wolf.config.StringKeyStringValuePair tmp32 = Read(default(global::com.torvinex.wolf.config.StringKeyStringValuePair), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);;
						tmp31.Add(tmp32);
					  }
					}
					while (reader.TryReadFieldHeader(num3));
					if (tmp31 != null) obj.extensions = tmp31.ToArray();
					break;
				default:
					if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

					// Unrecognised field numbers are stored on the object instead of being
					// skipped, so Write can emit them again unchanged.
					reader.AppendExtensionData(obj);
					break;
				}
			}
			// An empty message still yields a registered, default-constructed object.
			if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.BaseBoostTO(), reader); }

			return obj;
		}

		private static void Write(global::com.torvinex.wolf.config.BaseRewardTO obj, global::ProtoBuf.ProtoWriter writer) {
			// As with boosts, only the exact reward type may be written here; subclasses are
			// rejected to avoid silently dropping their fields.
			if ((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.wolf.config.BaseRewardTO)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
										typeof(global::com.torvinex.wolf.config.BaseRewardTO), ((object)obj).GetType());
			}
			
			float tmp0 = obj.weight;
			// Only an exact 0.0 weight is skipped; -0.0 compares equal to 0 and is skipped too,
			// while NaN is always written because it never equals 0.
			if (tmp0 != default(float))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(
					1, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(tmp0,
					writer);
			}
			string tmp1 = obj.message;
			if(tmp1 != null)
			{
				if(!(tmp1 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp1,
						writer);
				}
			}
			int tmp2 = obj.minRank;
			if (tmp2 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(
					3, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp2,
					writer);
			}
			global::com.torvinex.wolf.config.TitanLevelRewardTO tmp3 = obj.TitanLevelReward;
			if (tmp3 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  4, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, writer);
			  {Write(tmp3, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::com.torvinex.wolf.config.CurrencyRewardTO tmp4 = obj.CurrencyReward;
			if (tmp4 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  5, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, writer);
			  {Write(tmp4, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::com.torvinex.wolf.config.BattleBoosterRewardTO tmp5 = obj.BattleBoosterReward;
			if (tmp5 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  6, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, writer);
			  {Write(tmp5, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			int tmp6 = obj.maxRank;
			if (tmp6 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(
					7, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(tmp6,
					writer);
			}
			global::com.torvinex.wolf.config.AllianceRoleRewardTO tmp7 = obj.AllianceRoleReward;
			if (tmp7 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  8, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp7, writer);
			  {Write(tmp7, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::com.torvinex.wolf.config.LeagueLevelRewardTO tmp8 = obj.LeagueLevelReward;
			if (tmp8 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  9, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp8, writer);
			  {Write(tmp8, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::com.torvinex.wolf.config.ChestRewardTO tmp9 = obj.ChestReward;
			if (tmp9 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  10, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp9, writer);
			  {Write(tmp9, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::com.torvinex.wolf.config.RewardSourceType tmp10 = obj.sourceType;
			// The default member, Undefined, is never written; the Undefined case in the switch
			// below can therefore never be reached through this guard.
			if (tmp10 != default(global::com.torvinex.wolf.config.RewardSourceType))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(
					11, global::ProtoBuf.WireType.Variant, writer);
				switch (tmp10)
				{	
					case global::com.torvinex.wolf.config.RewardSourceType.UnknownRewardSourceType:
						ProtoBuf.ProtoWriter.WriteInt32((int)0,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.Chest:
						ProtoBuf.ProtoWriter.WriteInt32((int)1,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.IAP:
						ProtoBuf.ProtoWriter.WriteInt32((int)2,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.Admin:
						ProtoBuf.ProtoWriter.WriteInt32((int)3,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.AllianceWarReward:
						ProtoBuf.ProtoWriter.WriteInt32((int)4,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.PersonalTournamentReward:
						ProtoBuf.ProtoWriter.WriteInt32((int)5,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.KingdomLeagueReward:
						ProtoBuf.ProtoWriter.WriteInt32((int)6,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.EliteModeReward:
						ProtoBuf.ProtoWriter.WriteInt32((int)7,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.CampaignReward:
						ProtoBuf.ProtoWriter.WriteInt32((int)8,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.Quest:
						ProtoBuf.ProtoWriter.WriteInt32((int)9,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.AllianceProjectDonation:
						ProtoBuf.ProtoWriter.WriteInt32((int)10,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.TroopDonation:
						ProtoBuf.ProtoWriter.WriteInt32((int)11,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.PromoCode:
						ProtoBuf.ProtoWriter.WriteInt32((int)12,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.DailyReward:
						ProtoBuf.ProtoWriter.WriteInt32((int)13,(ProtoBuf.ProtoWriter)writer);
						break;
					case global::com.torvinex.wolf.config.RewardSourceType.DailyCampaign:
						ProtoBuf.ProtoWriter.WriteInt32((int)14,(ProtoBuf.ProtoWriter)writer);
						break;
#if SERIALIZER_011_SHAPES // RewardSourceType.Quest repeats label value 9 after the enum remap; the first case is kept
					case global::com.torvinex.wolf.config.RewardSourceType.Quest:
						ProtoBuf.ProtoWriter.WriteInt32((int)15,(ProtoBuf.ProtoWriter)writer);
						break;
#endif
					case global::com.torvinex.wolf.config.RewardSourceType.LiveTotaliserEvent:
						ProtoBuf.ProtoWriter.WriteInt32((int)16,(ProtoBuf.ProtoWriter)writer);
						break;
					default:
						// Values outside the listed members, such as an int cast to the enum,
						// abort serialization instead of writing an unknown number.
						ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)tmp10);
						break;
				}
			}
			global::com.torvinex.wolf.config.PlayerNameChangeRewardTO tmp11 = obj.PlayerNameChangeReward;
			if (tmp11 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  12, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp11, writer);
			  {Write(tmp11, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			string tmp12 = obj.sourceId;
			if(tmp12 != null)
			{
				if(!(tmp12 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						13, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp12,
						writer);
				}
			}
			global::com.torvinex.wolf.config.BuildingRewardTO tmp13 = obj.BuildingReward;
			if (tmp13 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  14, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp13, writer);
			  {Write(tmp13, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::com.torvinex.wolf.config.MaterialRewardTO tmp14 = obj.MaterialReward;
			if (tmp14 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  15, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp14, writer);
			  {Write(tmp14, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::com.torvinex.wolf.config.SwitchRewardTO tmp15 = obj.SwitchReward;
			if (tmp15 != null)
			{
			  global::ProtoBuf.ProtoWriter.WriteFieldHeader(
				  16, global::ProtoBuf.WireType.String, writer);
			  var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp15, writer);
			  {Write(tmp15, writer);}
			  global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			string tmp16 = obj.imageSmall;
			if(tmp16 != null)
			{
				if(!(tmp16 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						17, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp16,
						writer);
				}
			}
			string tmp17 = obj.imageLarge;
			if(tmp17 != null)
			{
				if(!(tmp17 == "")) // Skip unnecessary field with default value for string
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(
						18, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(tmp17,
						writer);
				}
			}

			// Preserved unknown fields go last, after all known fields, matching the order used
			// for boosts.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	}

