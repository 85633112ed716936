/*
 * Converts a group of configuration transfer objects and two enums to and from the protobuf wire
 * format, as part of a protobuf-net TypeModel. The message writers first reject derived types.
 * They then emit only fields that differ from their default: zero, false, null or empty string, or
 * a type-specific value such as 0.1f, 0.25f or true. Last, they append any unknown-field data the
 * object carried. The readers loop over field headers, create the target object on the first field
 * if none was passed in, and store unknown field numbers as extension data so those fields survive
 * a round trip. Nested messages go through the matching Write or Read overload inside
 * StartSubItem/EndSubItem pairs, and the field numbers on both sides must stay in step.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes the enum as field 1 with an explicit member-to-number table (0 to 4). The wire value
	/// therefore comes from this switch, not from the enum's underlying value, and a new member
	/// needs a new case here and in Read.
	/// </summary>
	private static void Write(ScreenShakeScale obj, ProtoWriter dest)
	{
		// The header is written even for NoScreenShake, unlike message fields, which skip their
		// defaults.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (obj)
		{
		case ScreenShakeScale.NoScreenShake:
			ProtoWriter.WriteInt32(0, dest);
			return;
		case ScreenShakeScale.AutoShake:
			ProtoWriter.WriteInt32(1, dest);
			return;
		case ScreenShakeScale.LowShake:
			ProtoWriter.WriteInt32(2, dest);
			return;
		case ScreenShakeScale.MidShake:
			ProtoWriter.WriteInt32(3, dest);
			return;
		case ScreenShakeScale.HighShake:
			ProtoWriter.WriteInt32(4, dest);
			return;
		default:
			// Any value outside the five named members, such as an integer cast to the enum,
			// throws instead of being written.
			ProtoWriter.ThrowEnumException(dest, obj);
			return;
		}
	}

	/// <summary>
	/// Reads no field header, so the caller must already have consumed it and positioned the reader
	/// at the varint value; the obj argument is ignored.
	/// </summary>
	private static ScreenShakeScale Read(ScreenShakeScale obj, ProtoReader source)
	{
		int field = source.ReadInt32();
		switch (field)
		{
		case 0:
			return ScreenShakeScale.NoScreenShake;
		case 1:
			return ScreenShakeScale.AutoShake;
		case 2:
			return ScreenShakeScale.LowShake;
		case 3:
			return ScreenShakeScale.MidShake;
		case 4:
			return ScreenShakeScale.HighShake;
		default:
			// Numbers with no mapping, such as 5 or -1, throw; the return below is reached only if
			// the throw helper returns.
			source.ThrowEnumException(typeof(ScreenShakeScale), field);
			return ScreenShakeScale.NoScreenShake;
		}
	}

	/// <summary>
	/// Writes min as field 1 and max as field 2, both as zigzag 64-bit varints, each omitted when
	/// zero. For example, min 0 and max 30 writes only field 2.
	/// </summary>
	private static void Write(SecondRangeTO obj, ProtoWriter dest)
	{
		// Accepts only the exact type, because this writer knows only SecondRangeTO's own fields;
		// a derived instance throws.
		if (obj.GetType() != typeof(SecondRangeTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SecondRangeTO), obj.GetType());
		}
		long num = obj.min;
		if (num != 0L)
		{
			// SignedVariant uses zigzag encoding, so small negative values stay short (-1 becomes
			// 1). The reader must Hint the same wire type to decode it.
			ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
		long num2 = obj.max;
		if (num2 != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt64(num2, dest);
		}
		// Unknown fields captured when the object was read are written back after the known ones.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fills inst if one is passed in, otherwise builds a new one, so fields present in the stream
	/// overwrite existing values and absent fields keep them. Each branch creates the object
	/// lazily, so at most one instance is made and registered with the reader through NoteObject.
	/// </summary>
	private static SecondRangeTO Read(SecondRangeTO inst, ProtoReader r)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		while ((num = r.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (inst == null)
				{
					SecondRangeTO secondRangeTO = new SecondRangeTO();
					ProtoReader.NoteObject(secondRangeTO, r);
					inst = secondRangeTO;
				}
				SecondRangeTO secondRangeTO2 = inst;
				// Tells the reader the varint is zigzag-encoded; without this, a value the writer
				// encoded as -1 would come back as a large positive number.
				r.Hint(WireType.SignedVariant);
				secondRangeTO2.min = r.ReadInt64();
			}
			else if (num == 2)
			{
				if (inst == null)
				{
					SecondRangeTO secondRangeTO3 = new SecondRangeTO();
					ProtoReader.NoteObject(secondRangeTO3, r);
					inst = secondRangeTO3;
				}
				SecondRangeTO secondRangeTO4 = inst;
				r.Hint(WireType.SignedVariant);
				secondRangeTO4.max = r.ReadInt64();
			}
			else
			{
				if (inst == null)
				{
					SecondRangeTO secondRangeTO5 = new SecondRangeTO();
					ProtoReader.NoteObject(secondRangeTO5, r);
					inst = secondRangeTO5;
				}
				// Any other field number is kept as extension data on the instance, so a payload
				// with extra fields round-trips through this code.
				r.AppendExtensionData(inst);
			}
		}
		// An empty message still yields a fresh object with its initial values, never null.
		if (inst == null)
		{
			SecondRangeTO secondRangeTO6 = new SecondRangeTO();
			ProtoReader.NoteObject(secondRangeTO6, r);
			inst = secondRangeTO6;
		}
		return inst;
	}

	/// <summary>
	/// Writes x and y as nested IntRangeTO messages in fields 1 and 2, each as a length-delimited
	/// sub-item; a null range is omitted.
	/// </summary>
	private static void Write(SetDeployZoneTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SetDeployZoneTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SetDeployZoneTO), obj.GetType());
		}
		IntRangeTO intRangeTO = obj.x;
		if (intRangeTO != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			// StartSubItem opens the length-prefixed block and EndSubItem closes it with the
			// token; the pair must match, or the rest of the stream is misframed.
			SubItemToken token = ProtoWriter.StartSubItem(intRangeTO, dest);
			PersistenceSerializer.Write(intRangeTO, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		IntRangeTO intRangeTO2 = obj.y;
		if (intRangeTO2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(intRangeTO2, dest);
			PersistenceSerializer.Write(intRangeTO2, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static SetDeployZoneTO Read(SetDeployZoneTO inst, ProtoReader r)
	{
		int num;
		while ((num = r.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (inst == null)
				{
					SetDeployZoneTO setDeployZoneTO = new SetDeployZoneTO();
					ProtoReader.NoteObject(setDeployZoneTO, r);
					inst = setDeployZoneTO;
				}
				SetDeployZoneTO setDeployZoneTO2 = inst;
				// Passes the existing x to the nested reader, so a repeated field 1 merges into
				// the same IntRangeTO instead of replacing it.
				IntRangeTO x = inst.x;
				SubItemToken token = ProtoReader.StartSubItem(r);
				IntRangeTO intRangeTO = PersistenceSerializer.Read(x, r);
				ProtoReader.EndSubItem(token, r);
				// Assigns only when the nested reader returned an object, so an existing range is
				// never replaced by null.
				if (intRangeTO != null)
				{
					setDeployZoneTO2.x = intRangeTO;
				}
			}
			else if (num == 2)
			{
				if (inst == null)
				{
					SetDeployZoneTO setDeployZoneTO3 = new SetDeployZoneTO();
					ProtoReader.NoteObject(setDeployZoneTO3, r);
					inst = setDeployZoneTO3;
				}
				SetDeployZoneTO setDeployZoneTO4 = inst;
				IntRangeTO y = inst.y;
				SubItemToken token = ProtoReader.StartSubItem(r);
				IntRangeTO intRangeTO2 = PersistenceSerializer.Read(y, r);
				ProtoReader.EndSubItem(token, r);
				if (intRangeTO2 != null)
				{
					setDeployZoneTO4.y = intRangeTO2;
				}
			}
			else
			{
				if (inst == null)
				{
					SetDeployZoneTO setDeployZoneTO5 = new SetDeployZoneTO();
					ProtoReader.NoteObject(setDeployZoneTO5, r);
					inst = setDeployZoneTO5;
				}
				r.AppendExtensionData(inst);
			}
		}
		if (inst == null)
		{
			SetDeployZoneTO setDeployZoneTO6 = new SetDeployZoneTO();
			ProtoReader.NoteObject(setDeployZoneTO6, r);
			inst = setDeployZoneTO6;
		}
		return inst;
	}

	/// <summary>
	/// Uses field numbers 5, 6 and 7. type is skipped when NoHud, and hidden is written only when
	/// true. canExit is written only when false, so true is treated as its default.
	/// </summary>
	private static void Write(SetHudActionTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SetHudActionTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SetHudActionTO), obj.GetType());
		}
		HudType type = obj.type;
		if (type != HudType.NoHud)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			switch (type)
			{
			case HudType.NoHud:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case HudType.Battle:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case HudType.Selectable:
				ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, type);
				break;
			}
		}
		bool canExit = obj.canExit;
		// Inverted test: a true canExit is omitted and only false goes on the wire.
		if (!canExit)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(canExit, dest);
		}
		bool hidden = obj.hidden;
		if (hidden)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(hidden, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Branches on field number through nested ifs: 5 maps the enum, 6 and 7 read booleans, and
	/// anything else becomes extension data.
	/// </summary>
	private static SetHudActionTO Read(SetHudActionTO inst, ProtoReader r)
	{
		int num;
		while ((num = r.ReadFieldHeader()) > 0)
		{
			HudType type;
			if (num != 5)
			{
				if (num != 6)
				{
					if (num == 7)
					{
						if (inst == null)
						{
							SetHudActionTO setHudActionTO = new SetHudActionTO();
							ProtoReader.NoteObject(setHudActionTO, r);
							inst = setHudActionTO;
						}
						inst.hidden = r.ReadBoolean();
					}
					else
					{
						if (inst == null)
						{
							SetHudActionTO setHudActionTO2 = new SetHudActionTO();
							ProtoReader.NoteObject(setHudActionTO2, r);
							inst = setHudActionTO2;
						}
						r.AppendExtensionData(inst);
					}
				}
				else
				{
					if (inst == null)
					{
						SetHudActionTO setHudActionTO3 = new SetHudActionTO();
						ProtoReader.NoteObject(setHudActionTO3, r);
						inst = setHudActionTO3;
					}
					inst.canExit = r.ReadBoolean();
				}
			}
			else
			{
				if (inst == null)
				{
					SetHudActionTO setHudActionTO4 = new SetHudActionTO();
					ProtoReader.NoteObject(setHudActionTO4, r);
					inst = setHudActionTO4;
				}
				SetHudActionTO setHudActionTO5 = inst;
				// Maps wire numbers back explicitly. For example, 2 becomes Selectable, while 3
				// reaches the default branch and throws.
				int field = r.ReadInt32();
				switch (field)
				{
				case 0:
					type = HudType.NoHud;
					break;
				case 1:
					type = HudType.Battle;
					break;
				case 2:
					type = HudType.Selectable;
					break;
				default:
					r.ThrowEnumException(typeof(HudType), field);
					type = HudType.NoHud;
					break;
				}
				setHudActionTO5.type = type;
			}
		}
		if (inst == null)
		{
			SetHudActionTO setHudActionTO6 = new SetHudActionTO();
			ProtoReader.NoteObject(setHudActionTO6, r);
			inst = setHudActionTO6;
		}
		return inst;
	}

	/// <summary>
	/// Writes key as field 1 only when it is neither null nor empty. value is written as field 2
	/// only when false, so true is its assumed default.
	/// </summary>
	private static void Write(SetSwitchActionTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SetSwitchActionTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SetSwitchActionTO), obj.GetType());
		}
		string text = obj.key;
		if (text != null && text != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		bool value = obj.value;
		if (!value)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(value, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static SetSwitchActionTO Read(SetSwitchActionTO inst, ProtoReader r)
	{
		int num;
		while ((num = r.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (inst == null)
				{
					SetSwitchActionTO setSwitchActionTO = new SetSwitchActionTO();
					ProtoReader.NoteObject(setSwitchActionTO, r);
					inst = setSwitchActionTO;
				}
				SetSwitchActionTO setSwitchActionTO2 = inst;
				// A null string leaves any existing key untouched instead of clearing it.
				string text = r.ReadString();
				if (text != null)
				{
					setSwitchActionTO2.key = text;
				}
			}
			else if (num == 2)
			{
				if (inst == null)
				{
					SetSwitchActionTO setSwitchActionTO3 = new SetSwitchActionTO();
					ProtoReader.NoteObject(setSwitchActionTO3, r);
					inst = setSwitchActionTO3;
				}
				// When field 2 is absent, value keeps the instance's starting value, so omitting
				// true only round-trips if new instances start with true.
				inst.value = r.ReadBoolean();
			}
			else
			{
				if (inst == null)
				{
					SetSwitchActionTO setSwitchActionTO4 = new SetSwitchActionTO();
					ProtoReader.NoteObject(setSwitchActionTO4, r);
					inst = setSwitchActionTO4;
				}
				r.AppendExtensionData(inst);
			}
		}
		if (inst == null)
		{
			SetSwitchActionTO setSwitchActionTO5 = new SetSwitchActionTO();
			ProtoReader.NoteObject(setSwitchActionTO5, r);
			inst = setSwitchActionTO5;
		}
		return inst;
	}

	/// <summary>
	/// Writes titan as string field 1 when non-empty and level as zigzag field 2 when non-zero.
	/// </summary>
	private static void Write(SetTitanGivenActionTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SetTitanGivenActionTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SetTitanGivenActionTO), obj.GetType());
		}
		string text = obj.titan;
		if (text != null && text != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		int num = obj.level;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static SetTitanGivenActionTO Read(SetTitanGivenActionTO inst, ProtoReader r)
	{
		int num;
		while ((num = r.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (inst == null)
				{
					SetTitanGivenActionTO setTitanGivenActionTO = new SetTitanGivenActionTO();
					ProtoReader.NoteObject(setTitanGivenActionTO, r);
					inst = setTitanGivenActionTO;
				}
				SetTitanGivenActionTO setTitanGivenActionTO2 = inst;
				string text = r.ReadString();
				if (text != null)
				{
					setTitanGivenActionTO2.titan = text;
				}
			}
			else if (num == 2)
			{
				if (inst == null)
				{
					SetTitanGivenActionTO setTitanGivenActionTO3 = new SetTitanGivenActionTO();
					ProtoReader.NoteObject(setTitanGivenActionTO3, r);
					inst = setTitanGivenActionTO3;
				}
				SetTitanGivenActionTO setTitanGivenActionTO4 = inst;
				// Matches the writer's SignedVariant. For example, a level of -2 travels as zigzag
				// 3 and decodes back to -2.
				r.Hint(WireType.SignedVariant);
				setTitanGivenActionTO4.level = r.ReadInt32();
			}
			else
			{
				if (inst == null)
				{
					SetTitanGivenActionTO setTitanGivenActionTO5 = new SetTitanGivenActionTO();
					ProtoReader.NoteObject(setTitanGivenActionTO5, r);
					inst = setTitanGivenActionTO5;
				}
				r.AppendExtensionData(inst);
			}
		}
		if (inst == null)
		{
			SetTitanGivenActionTO setTitanGivenActionTO6 = new SetTitanGivenActionTO();
			ProtoReader.NoteObject(setTitanGivenActionTO6, r);
			inst = setTitanGivenActionTO6;
		}
		return inst;
	}

	/// <summary>
	/// Uses fields 2 and 3, with no field 1. intensity is skipped when exactly 0.1f and time when
	/// exactly 0.25f, compared bit for bit as floats. For example, intensity 0.1f with time 0.5f
	/// writes only field 3 as a 4-byte Fixed32 float.
	/// </summary>
	private static void Write(ShakeCameraActionTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ShakeCameraActionTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ShakeCameraActionTO), obj.GetType());
		}
		float intensity = obj.intensity;
		if (intensity != 0.1f)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(intensity, dest);
		}
		float time = obj.time;
		if (time != 0.25f)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(time, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Absent fields keep whatever the instance started with, so the writer's omission of 0.1f and
	/// 0.25f only round-trips if those are the starting values.
	/// </summary>
	private static ShakeCameraActionTO Read(ShakeCameraActionTO inst, ProtoReader r)
	{
		int num;
		while ((num = r.ReadFieldHeader()) > 0)
		{
			if (num == 2)
			{
				if (inst == null)
				{
					ShakeCameraActionTO shakeCameraActionTO = new ShakeCameraActionTO();
					ProtoReader.NoteObject(shakeCameraActionTO, r);
					inst = shakeCameraActionTO;
				}
				inst.intensity = r.ReadSingle();
			}
			else if (num == 3)
			{
				if (inst == null)
				{
					ShakeCameraActionTO shakeCameraActionTO2 = new ShakeCameraActionTO();
					ProtoReader.NoteObject(shakeCameraActionTO2, r);
					inst = shakeCameraActionTO2;
				}
				inst.time = r.ReadSingle();
			}
			else
			{
				if (inst == null)
				{
					ShakeCameraActionTO shakeCameraActionTO3 = new ShakeCameraActionTO();
					ProtoReader.NoteObject(shakeCameraActionTO3, r);
					inst = shakeCameraActionTO3;
				}
				r.AppendExtensionData(inst);
			}
		}
		if (inst == null)
		{
			ShakeCameraActionTO shakeCameraActionTO4 = new ShakeCameraActionTO();
			ProtoReader.NoteObject(shakeCameraActionTO4, r);
			inst = shakeCameraActionTO4;
		}
		return inst;
	}

	/// <summary>
	/// Writes the string fields 1, 2, 3, 5 and 6 when non-empty, scaleToFit as field 4 when true,
	/// and debug as field 100 when true. Field 100 sits far from the others, and the reader must
	/// use the same number.
	/// </summary>
	private static void Write(ShopCategoryItemTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ShopCategoryItemTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ShopCategoryItemTO), obj.GetType());
		}
		string text = obj.building;
		if (text != null && text != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		string text2 = obj.resourceBundle;
		if (text2 != null && text2 != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text2, dest);
		}
		string text3 = obj.chest;
		if (text3 != null && text3 != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(text3, dest);
		}
		bool scaleToFit = obj.scaleToFit;
		if (scaleToFit)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(scaleToFit, dest);
		}
		string text4 = obj.inAppPurchaseTimeline;
		if (text4 != null && text4 != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(text4, dest);
		}
		string text5 = obj.inAppPurchaseBundle;
		if (text5 != null && text5 != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(text5, dest);
		}
		bool debug = obj.debug;
		if (debug)
		{
			ProtoWriter.WriteFieldHeader(100, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(debug, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Merges into inst or a new object. Strings are assigned only when non-null, booleans always
	/// when present, and any field number other than 1 to 6 and 100 becomes extension data.
	/// </summary>
	private static ShopCategoryItemTO Read(ShopCategoryItemTO inst, ProtoReader r)
	{
		int num;
		while ((num = r.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (inst == null)
				{
					ShopCategoryItemTO shopCategoryItemTO = new ShopCategoryItemTO();
					ProtoReader.NoteObject(shopCategoryItemTO, r);
					inst = shopCategoryItemTO;
				}
				ShopCategoryItemTO shopCategoryItemTO2 = inst;
				string text = r.ReadString();
				if (text != null)
				{
					shopCategoryItemTO2.building = text;
				}
			}
			else if (num == 2)
			{
				if (inst == null)
				{
					ShopCategoryItemTO shopCategoryItemTO3 = new ShopCategoryItemTO();
					ProtoReader.NoteObject(shopCategoryItemTO3, r);
					inst = shopCategoryItemTO3;
				}
				ShopCategoryItemTO shopCategoryItemTO4 = inst;
				string text2 = r.ReadString();
				if (text2 != null)
				{
					shopCategoryItemTO4.resourceBundle = text2;
				}
			}
			else if (num == 3)
			{
				if (inst == null)
				{
					ShopCategoryItemTO shopCategoryItemTO5 = new ShopCategoryItemTO();
					ProtoReader.NoteObject(shopCategoryItemTO5, r);
					inst = shopCategoryItemTO5;
				}
				ShopCategoryItemTO shopCategoryItemTO6 = inst;
				string text3 = r.ReadString();
				if (text3 != null)
				{
					shopCategoryItemTO6.chest = text3;
				}
			}
			else if (num == 4)
			{
				if (inst == null)
				{
					ShopCategoryItemTO shopCategoryItemTO7 = new ShopCategoryItemTO();
					ProtoReader.NoteObject(shopCategoryItemTO7, r);
					inst = shopCategoryItemTO7;
				}
				// scaleToFit and debug are only ever written as true, but the reader stores
				// whatever boolean arrives.
				inst.scaleToFit = r.ReadBoolean();
			}
			else if (num == 5)
			{
				if (inst == null)
				{
					ShopCategoryItemTO shopCategoryItemTO8 = new ShopCategoryItemTO();
					ProtoReader.NoteObject(shopCategoryItemTO8, r);
					inst = shopCategoryItemTO8;
				}
				ShopCategoryItemTO shopCategoryItemTO9 = inst;
				string text4 = r.ReadString();
				if (text4 != null)
				{
					shopCategoryItemTO9.inAppPurchaseTimeline = text4;
				}
			}
			else if (num == 6)
			{
				if (inst == null)
				{
					ShopCategoryItemTO shopCategoryItemTO10 = new ShopCategoryItemTO();
					ProtoReader.NoteObject(shopCategoryItemTO10, r);
					inst = shopCategoryItemTO10;
				}
				ShopCategoryItemTO shopCategoryItemTO11 = inst;
				string text5 = r.ReadString();
				if (text5 != null)
				{
					shopCategoryItemTO11.inAppPurchaseBundle = text5;
				}
			}
			else if (num == 100)
			{
				if (inst == null)
				{
					ShopCategoryItemTO shopCategoryItemTO12 = new ShopCategoryItemTO();
					ProtoReader.NoteObject(shopCategoryItemTO12, r);
					inst = shopCategoryItemTO12;
				}
				inst.debug = r.ReadBoolean();
			}
			else
			{
				if (inst == null)
				{
					ShopCategoryItemTO shopCategoryItemTO13 = new ShopCategoryItemTO();
					ProtoReader.NoteObject(shopCategoryItemTO13, r);
					inst = shopCategoryItemTO13;
				}
				r.AppendExtensionData(inst);
			}
		}
		if (inst == null)
		{
			ShopCategoryItemTO shopCategoryItemTO14 = new ShopCategoryItemTO();
			ProtoReader.NoteObject(shopCategoryItemTO14, r);
			inst = shopCategoryItemTO14;
		}
		return inst;
	}

	/// <summary>
	/// Writes id, name and uiImage as string fields 1 to 3. It then writes each items entry as its
	/// own field-4 sub-item and each extensions entry as a field-10 sub-item. These are repeated
	/// fields with one header per element, not packed, and a null or empty collection writes
	/// nothing.
	/// </summary>
	private static void Write(ShopCategoryTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ShopCategoryTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ShopCategoryTO), obj.GetType());
		}
		string text = obj.id;
		if (text != null && text != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		string text2 = obj.name;
		if (text2 != null && text2 != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text2, dest);
		}
		string text3 = obj.uiImage;
		if (text3 != null && text3 != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(text3, dest);
		}
		// ToList copies the sequence into a new list before it is enumerated, and the
		// null-conditional skips a null collection.
		List<ShopCategoryItemTO> list = obj.items?.ToList();
		if (list != null)
		{
			using (List<ShopCategoryItemTO>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ShopCategoryItemTO obj2 = enumerator.Current;
					// Every element gets its own header and length prefix, so the reader sees
					// field 4 once per item, in list order.
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(obj2, dest);
					PersistenceSerializer.Write(obj2, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		List<StringKeyStringValuePair> list2 = obj.extensions?.ToList();
		if (list2 != null)
		{
			using (List<StringKeyStringValuePair>.Enumerator enumerator2 = list2.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					StringKeyStringValuePair obj3 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(obj3, dest);
					// Each key/value pair is serialized by the StringKeyStringValuePair overload
					// inside its own sub-item.
					PersistenceSerializer.Write(obj3, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		// Extension data goes last, after both repeated fields, as in the other writers.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
