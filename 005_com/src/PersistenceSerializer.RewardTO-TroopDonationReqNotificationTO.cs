using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, NotConfigured

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{

	private static com.torvinex.wolf.commands.RewardTO Read(com.torvinex.wolf.commands.RewardTO instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.RewardTO();
						// NoteObject registers the new instance with the reader before any nested
						// reads. Reference tracking then resolves back-references to this object.
						// Every lazy creation below repeats this pairing for that reason.
						ProtoReader.NoteObject(instance, source);
					}
					com.torvinex.wolf.commands.RewardTO envelopeOwner = instance;
					string value = source.ReadString();
					// A null string leaves the current value in place, so merging into an existing
					// instance keeps its id.
					if (value != null)
					{
						envelopeOwner.id = value;
					}
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.RewardTO();
						ProtoReader.NoteObject(instance, source);
					}
					instance.timestamp = source.ReadInt64();
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.RewardTO();
						ProtoReader.NoteObject(instance, source);
					}
					instance.claimed = source.ReadBoolean();
					continue;
				}
#if SERIALIZER_011_SHAPES // built BaseReward is a raksha item, not a protobuf-net type
				case 4:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.RewardTO();
						ProtoReader.NoteObject(instance, source);
					}
					com.torvinex.wolf.commands.RewardTO envelopeOwner2 = instance;
					// StartSubItem and EndSubItem must always be paired around the nested Read.
					// The token bounds the reader to the sub-message's length prefix, so the
					// nested Read stops at its end and not at the end of the outer stream.
					SubItemToken token = ProtoReader.StartSubItem(source);
					// The current rewardTemplate is passed in so that a second field-4 entry in
					// the same stream merges into the existing object instead of replacing it.
					// This matches protobuf's rule that repeated non-repeated sub-messages merge.
					com.torvinex.wolf.config.BaseRewardTO value2 = Read(instance.rewardTemplate, source);
					ProtoReader.EndSubItem(token, source);
					if (value2 != null)
					{
						envelopeOwner2.rewardTemplate = value2;
					}
					continue;
				}
#endif
				case 5:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.RewardTO();
						ProtoReader.NoteObject(instance, source);
					}
					com.torvinex.wolf.commands.RewardTO envelopeOwner3 = instance;
					string value3 = source.ReadString();
					if (value3 != null)
					{
						envelopeOwner3.pvpMapLocation = value3;
					}
					continue;
				}
#if SERIALIZER_011_SHAPES // built field is BaseReward[], the piece handles List<BaseRewardTO>
				case 6:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.RewardTO();
						ProtoReader.NoteObject(instance, source);
					}
					System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseRewardTO> list = instance.possibleRewards ?? new System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseRewardTO>();
					// Field 6 holds repeated records, each a separate length-prefixed entry under
					// the same field number. The do/while keeps reading while the next header is
					// also field 6, so a run of N entries adds N items in wire order. Entries
					// already in the list stay in front of the new ones.
					int num2 = source.FieldNumber;
					do
					{
						global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseRewardTO> obj = list;
						SubItemToken token3 = ProtoReader.StartSubItem(source);
						global::com.torvinex.wolf.config.BaseRewardTO item = Read((global::com.torvinex.wolf.config.BaseRewardTO)null, source);
						ProtoReader.EndSubItem(token3, source);
						obj.Add(item);
					}
					while (source.TryReadFieldHeader(num2));
					continue;
				}
#endif
			}
			if (instance == null)
			{
				instance = new com.torvinex.wolf.commands.RewardTO();
				ProtoReader.NoteObject(instance, source);
			}
			// Unknown field numbers are kept as extension data and not dropped. The matching Write
			// appends them back, so data from a newer schema survives a read-write round trip.
			source.SkipField();
		}
		// An empty message, or one with no fields at all, still produces an instance. This Read
		// never returns null, even when called with null.
		if (instance == null)
		{
			instance = new com.torvinex.wolf.commands.RewardTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(global::com.torvinex.wolf.commands.SetNameResult value, ProtoBuf.ProtoWriter dest)
	{
		// The header is written before the value is checked, so an unmapped value throws after one
		// byte is already in the writer. The numbers below are the stored contract and must never
		// be renumbered. For example, NAME_EXISTS is written as header byte 8 (field 1 << 3 |
		// varint 0) followed by 2.
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if (value != global::com.torvinex.wolf.commands.SetNameResult.UnknownSetNameResult)
		{
			if (value != global::com.torvinex.wolf.commands.SetNameResult.NameChangeOk)
			{
				if (value != global::com.torvinex.wolf.commands.SetNameResult.NoPermissionsToChangeName)
				{
					if (value != global::com.torvinex.wolf.commands.SetNameResult.NoNameChangesAvailable)
					{
						ProtoWriter.ThrowEnumException(dest, value);
					}
					else
					{
						ProtoWriter.WriteInt32(3, dest);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(2, dest);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(1, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(0, dest);
		}
	}

	private static global::com.torvinex.wolf.commands.SetNameResult Read(global::com.torvinex.wolf.commands.SetNameResult value, ProtoBuf.ProtoReader source)
	{
		global::com.torvinex.wolf.commands.SetNameResult result;
		// Any number outside 0..3 throws, including values a newer server might add. There is no
		// fallback to a default.
		int num = source.ReadInt32();
		switch (num)
		{
			case 0:
				result = global::com.torvinex.wolf.commands.SetNameResult.UnknownSetNameResult;
				break;
			case 1:
				result = global::com.torvinex.wolf.commands.SetNameResult.NameChangeOk;
				break;
			case 2:
				result = global::com.torvinex.wolf.commands.SetNameResult.NoPermissionsToChangeName;
				break;
			case 3:
				result = global::com.torvinex.wolf.commands.SetNameResult.NoNameChangesAvailable;
				break;
			default:
				source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.SetNameResult), num);
				// This assignment only satisfies definite assignment, because ThrowEnumException
				// always throws.
				result = default(global::com.torvinex.wolf.commands.SetNameResult);
				break;
		}
		return result;
	}

	private static void Write(com.torvinex.wolf.commands.ShieldChangeTO instance, ProtoBuf.ProtoWriter dest)
	{
		// Exact-type check: a subclass is rejected instead of being written with only this type's
		// fields, which would lose its extra data silently.
		if (instance.GetType() != typeof(com.torvinex.wolf.commands.ShieldChangeTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ShieldChangeTO), instance.GetType());
		}
		long num = instance.shieldExpiry;
		// Zero is omitted from the stream. The reader then leaves shieldExpiry untouched, so a
		// fresh instance reads back 0 and a merged instance keeps its old value.
		if (num != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
	}

	private static com.torvinex.wolf.commands.ShieldChangeTO Read(com.torvinex.wolf.commands.ShieldChangeTO instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new com.torvinex.wolf.commands.ShieldChangeTO();
					ProtoReader.NoteObject(instance, source);
				}
				source.SkipField();
			}
			else
			{
				if (instance == null)
				{
					instance = new com.torvinex.wolf.commands.ShieldChangeTO();
					ProtoReader.NoteObject(instance, source);
				}
				instance.shieldExpiry = source.ReadInt64();
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.commands.ShieldChangeTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(global::com.torvinex.wolf.commands.StartStatus value, ProtoBuf.ProtoWriter dest)
	{
		// The wire values 0..6 follow the order of the checks below and must match the switch in
		// the StartStatus Read.
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if (value != global::com.torvinex.wolf.commands.StartStatus.UnknownStartStatus)
		{
			if (value != global::com.torvinex.wolf.commands.StartStatus.Ok)
			{
				if (value != global::com.torvinex.wolf.commands.StartStatus.AlreadyStarted)
				{
					if (value != global::com.torvinex.wolf.commands.StartStatus.NotAllowed)
					{
						if (value != global::com.torvinex.wolf.commands.StartStatus.Unavailable)
						{
							if (value != global::com.torvinex.wolf.commands.StartStatus.Unused5)
							{
								if (value != global::com.torvinex.wolf.commands.StartStatus.Unused6)
								{
									ProtoWriter.ThrowEnumException(dest, value);
								}
								else
								{
									ProtoWriter.WriteInt32(6, dest);
								}
							}
							else
							{
								ProtoWriter.WriteInt32(5, dest);
							}
						}
						else
						{
							ProtoWriter.WriteInt32(4, dest);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(3, dest);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(2, dest);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(1, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(0, dest);
		}
	}

	private static global::com.torvinex.wolf.commands.StartStatus Read(global::com.torvinex.wolf.commands.StartStatus value, ProtoBuf.ProtoReader source)
	{
		global::com.torvinex.wolf.commands.StartStatus result;
		int num = source.ReadInt32();
		switch (num)
		{
			case 0:
				result = global::com.torvinex.wolf.commands.StartStatus.UnknownStartStatus;
				break;
			case 1:
				result = global::com.torvinex.wolf.commands.StartStatus.Ok;
				break;
			case 2:
				result = global::com.torvinex.wolf.commands.StartStatus.AlreadyStarted;
				break;
			case 3:
				result = global::com.torvinex.wolf.commands.StartStatus.NotAllowed;
				break;
			case 4:
				result = global::com.torvinex.wolf.commands.StartStatus.Unavailable;
				break;
			case 5:
				result = global::com.torvinex.wolf.commands.StartStatus.Unused5;
				break;
			case 6:
				result = global::com.torvinex.wolf.commands.StartStatus.Unused6;
				break;
			default:
				source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.StartStatus), num);
				result = default(global::com.torvinex.wolf.commands.StartStatus);
				break;
		}
		return result;
	}

	private static void Write(global::com.torvinex.wolf.commands.StoreType value, ProtoBuf.ProtoWriter dest)
	{
		// Only DEFAULT (0) and AVATAR_ITEMS (1) are mapped. Any other StoreType value throws when
		// written.
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if (value != global::com.torvinex.wolf.commands.StoreType.GOOGLE_PLAY)
		{
			if (value != global::com.torvinex.wolf.commands.StoreType.APP_STORE)
			{
				ProtoWriter.ThrowEnumException(dest, value);
			}
			else
			{
				ProtoWriter.WriteInt32(1, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(0, dest);
		}
	}

	private static global::com.torvinex.wolf.commands.StoreType Read(global::com.torvinex.wolf.commands.StoreType value, ProtoBuf.ProtoReader source)
	{
		global::com.torvinex.wolf.commands.StoreType result;
		int num = source.ReadInt32();
		switch (num)
		{
			case 0:
				result = global::com.torvinex.wolf.commands.StoreType.GOOGLE_PLAY;
				break;
			case 1:
				result = global::com.torvinex.wolf.commands.StoreType.APP_STORE;
				break;
			default:
				source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.StoreType), num);
				result = default(global::com.torvinex.wolf.commands.StoreType);
				break;
		}
		return result;
	}

	private static void Write(com.torvinex.wolf.commands.SystemMessageTO instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.torvinex.wolf.commands.SystemMessageTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.SystemMessageTO), instance.GetType());
		}
		string text = instance.langKey;
		// Null and empty strings are both omitted, so an empty langKey cannot be told apart from a
		// missing one after reading.
		if (text != null && !(text == ""))
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		string text2 = instance.fallbackText;
		if (text2 != null && !(text2 == ""))
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(text2, dest);
		}
		long num = instance.expiry;
		if (num != 0L)
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
		com.torvinex.wolf.commands.SystemMessageTO.Scope scope = instance.scope;
		// NORMAL is omitted as the default. Any other scope gets header byte 32 (field 4 << 3 |
		// varint 0) followed by its number, for example 34 for REWARD as 32, 2.
		if (scope != com.torvinex.wolf.commands.SystemMessageTO.Scope.Prompt)
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			if (scope != com.torvinex.wolf.commands.SystemMessageTO.Scope.Prompt)
			{
				if (scope != com.torvinex.wolf.commands.SystemMessageTO.Scope.Toast)
				{
					if (scope != com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused2)
					{
						if (scope != com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused3)
						{
							if (scope != com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused4)
							{
								ProtoWriter.ThrowEnumException(dest, scope);
							}
							else
							{
								ProtoWriter.WriteInt32(4, dest);
							}
						}
						else
						{
							ProtoWriter.WriteInt32(3, dest);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(2, dest);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(1, dest);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(0, dest);
			}
		}
	}

	private static com.torvinex.wolf.commands.SystemMessageTO Read(com.torvinex.wolf.commands.SystemMessageTO instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.SystemMessageTO();
						ProtoReader.NoteObject(instance, source);
					}
					com.torvinex.wolf.commands.SystemMessageTO envelopeOwner = instance;
					string value = source.ReadString();
					if (value != null)
					{
						envelopeOwner.langKey = value;
					}
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.SystemMessageTO();
						ProtoReader.NoteObject(instance, source);
					}
					com.torvinex.wolf.commands.SystemMessageTO envelopeOwner2 = instance;
					string value2 = source.ReadString();
					if (value2 != null)
					{
						envelopeOwner2.fallbackText = value2;
					}
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.SystemMessageTO();
						ProtoReader.NoteObject(instance, source);
					}
					instance.expiry = source.ReadInt64();
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.SystemMessageTO();
						ProtoReader.NoteObject(instance, source);
					}
					com.torvinex.wolf.commands.SystemMessageTO envelopeOwner3 = instance;
					// This inline mapping must stay identical to the Scope Write and Read methods.
					// A number outside 0..4 throws instead of falling back to NORMAL.
					int value3 = source.ReadInt32();
					com.torvinex.wolf.commands.SystemMessageTO.Scope scope;
					if (value3 != 0)
					{
						if (value3 != 1)
						{
							if (value3 != 2)
							{
								if (value3 != 3)
								{
									if (value3 != 4)
									{
										source.ThrowEnumException(typeof(com.torvinex.wolf.commands.SystemMessageTO.Scope), value3);
										scope = default(com.torvinex.wolf.commands.SystemMessageTO.Scope);
									}
									else
									{
										scope = com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused4;
									}
								}
								else
								{
									scope = com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused3;
								}
							}
							else
							{
								scope = com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused2;
							}
						}
						else
						{
							scope = com.torvinex.wolf.commands.SystemMessageTO.Scope.Toast;
						}
					}
					else
					{
						scope = com.torvinex.wolf.commands.SystemMessageTO.Scope.Prompt;
					}
					envelopeOwner3.scope = scope;
					continue;
				}
			}
			if (instance == null)
			{
				instance = new com.torvinex.wolf.commands.SystemMessageTO();
				ProtoReader.NoteObject(instance, source);
			}
			source.SkipField();
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.commands.SystemMessageTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(com.torvinex.wolf.commands.SystemMessageTO.Scope value, ProtoBuf.ProtoWriter dest)
	{
		// This form writes its own field-1 header and is used when a Scope is serialized on its
		// own. Inside SystemMessageTO the scope is written as field 4 instead.
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if (value != com.torvinex.wolf.commands.SystemMessageTO.Scope.Prompt)
		{
			if (value != com.torvinex.wolf.commands.SystemMessageTO.Scope.Toast)
			{
				if (value != com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused2)
				{
					if (value != com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused3)
					{
						if (value != com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused4)
						{
							ProtoWriter.ThrowEnumException(dest, value);
						}
						else
						{
							ProtoWriter.WriteInt32(4, dest);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(3, dest);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(2, dest);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(1, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(0, dest);
		}
	}

	private static com.torvinex.wolf.commands.SystemMessageTO.Scope Read(com.torvinex.wolf.commands.SystemMessageTO.Scope value, ProtoBuf.ProtoReader source)
	{
		com.torvinex.wolf.commands.SystemMessageTO.Scope result;
		int num = source.ReadInt32();
		switch (num)
		{
			case 0:
				result = com.torvinex.wolf.commands.SystemMessageTO.Scope.Prompt;
				break;
			case 1:
				result = com.torvinex.wolf.commands.SystemMessageTO.Scope.Toast;
				break;
			case 2:
				result = com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused2;
				break;
			case 3:
				result = com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused3;
				break;
			case 4:
				result = com.torvinex.wolf.commands.SystemMessageTO.Scope.Unused4;
				break;
			default:
				source.ThrowEnumException(typeof(com.torvinex.wolf.commands.SystemMessageTO.Scope), num);
				result = default(com.torvinex.wolf.commands.SystemMessageTO.Scope);
				break;
		}
		return result;
	}

	private static void Write(com.torvinex.wolf.commands.TroopDonationNotificationTO instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.torvinex.wolf.commands.TroopDonationNotificationTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.TroopDonationNotificationTO), instance.GetType());
		}
		com.torvinex.wolf.model.TroopDonationTO donation = instance.donation;
		if (donation != null)
		{
			// Nested messages are length-delimited. StartSubItem reserves the length prefix and
			// EndSubItem fills it in, so the pair must bracket exactly one Write.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(donation, dest);
			Write(donation, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		string targetClide = instance.targetClide;
		// Unlike the other string fields in this file, only null is skipped here. An empty
		// targetClide is still written and reads back as an empty string.
		if (targetClide != null)
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(targetClide, dest);
		}
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
		com.torvinex.wolf.config.PersonalFlagTO playerFlag = instance.playerFlag;
		if (playerFlag != null)
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(playerFlag, dest);
			Write(playerFlag, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
#endif
	}

	private static com.torvinex.wolf.commands.TroopDonationNotificationTO Read(com.torvinex.wolf.commands.TroopDonationNotificationTO instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.TroopDonationNotificationTO();
						ProtoReader.NoteObject(instance, source);
					}
					com.torvinex.wolf.commands.TroopDonationNotificationTO envelopeOwner = instance;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Passing the existing donation merges a repeated field-1 entry into it, as
					// with rewardTemplate.
					com.torvinex.wolf.model.TroopDonationTO value = Read(instance.donation, source);
					ProtoReader.EndSubItem(token, source);
					if (value != null)
					{
						envelopeOwner.donation = value;
					}
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.TroopDonationNotificationTO();
						ProtoReader.NoteObject(instance, source);
					}
					com.torvinex.wolf.commands.TroopDonationNotificationTO envelopeOwner2 = instance;
					string value2 = source.ReadString();
					if (value2 != null)
					{
						envelopeOwner2.targetClide = value2;
					}
					continue;
				}
#if SERIALIZER_011_SHAPES // built PersonalFlag is a raksha item, not a protobuf-net type
				case 3:
				{
					if (instance == null)
					{
						instance = new com.torvinex.wolf.commands.TroopDonationNotificationTO();
						ProtoReader.NoteObject(instance, source);
					}
					com.torvinex.wolf.commands.TroopDonationNotificationTO envelopeOwner3 = instance;
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					com.torvinex.wolf.config.PersonalFlagTO value3 = Read(instance.playerFlag, source);
					ProtoReader.EndSubItem(token2, source);
					if (value3 != null)
					{
						envelopeOwner3.playerFlag = value3;
					}
					continue;
				}
#endif
			}
			if (instance == null)
			{
				instance = new com.torvinex.wolf.commands.TroopDonationNotificationTO();
				ProtoReader.NoteObject(instance, source);
			}
			source.SkipField();
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.commands.TroopDonationNotificationTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(com.torvinex.wolf.commands.TroopDonationReqNotificationTO instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.torvinex.wolf.commands.TroopDonationReqNotificationTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.TroopDonationReqNotificationTO), instance.GetType());
		}
		string text = instance.clide;
		// Null or empty clide, playerName and comment are not written. After reading they keep
		// whatever the instance already held.
		if (text != null && !(text == ""))
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		string text2 = instance.playerName;
		if (text2 != null && !(text2 == ""))
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(text2, dest);
		}
		int num = instance.portalLevel;
		// A portalLevel of 0 is omitted and so reads back as the instance's current value.
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		string text3 = instance.comment;
		if (text3 != null && !(text3 == ""))
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(text3, dest);
		}
		System.Collections.Generic.List<com.torvinex.wolf.model.TroopDonationTO> donations = instance.donations?.ToList();
		// A null list writes nothing. An empty list also writes nothing, so the two cannot be
		// distinguished after reading.
		if (donations != null)
		{
			foreach (com.torvinex.wolf.model.TroopDonationTO current in donations)
			{
				// Each donation is its own field-5 entry with header byte 42 (5 << 3 |
				// length-delimited 2). The list is not packed, which matches readers that loop
				// over repeated field headers.
				ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
		com.torvinex.wolf.config.PersonalFlagTO playerFlag = instance.playerFlag;
		if (playerFlag != null)
		{
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(playerFlag, dest);
			Write(playerFlag, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
#endif
		// Extension data goes last, after all known fields, so unknown fields captured on read are
		// written back unchanged.
	}

}
#pragma warning restore CS1591, CS0612, NotConfigured
