using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
/// <summary>
/// The fields are written only when they differ from their declared defaults. A reader that starts
/// from those same defaults rebuilds the same values.
/// </summary>
public class BombRunnerEffect :	RakshaItem
{
	[DefaultValue(0.0f)]
	public float flightSpeed = 0f;
	[DefaultValue(0.0f)]
	public float minRange = 0f;
	[DefaultValue(1.75f)]
	public float introSeconds = 1.75f;
	[DefaultValue(0.5f)]
	public float outroSeconds = 0.5f;
	[DefaultValue(0)]
	public int startingAmmo = 0;
	[DefaultValue(0)]
	public int maxAmmo = 0;
	[DefaultValue(0.0f)]
	public float refillSeconds = 0f;
	[DefaultValue(false)]
	public bool useTitanRoostRefill = false;
	public string[] activeEffects_id = new string[0];
	/// <summary>
	/// This caches the resolved effects. It stays null until first access and is never refreshed if
	/// activeEffects_id changes later.
	/// </summary>
	private EffectTemplate[] _activeEffects = null;
	[DefaultValue("")]
	public string customCommandableTag = string.Empty;
	
    /** The Activation effect to use. */
	[JsonIgnore]
	public EffectTemplate[] activeEffects
	{
		get
		{
			if(_activeEffects == null)
			{
				// The lookup runs once, on first access. That access needs the record to be
				// attached to a root holding a GameConfig.
				_activeEffects = GetDb<GameConfig>().GetEffectsList(activeEffects_id);
			}
			return _activeEffects;
		}
	}


	public BombRunnerEffect()
	{
	}
	
	public BombRunnerEffect(RakshaRoot root)
		: base(root)
	{
	}

	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 flightSpeed float
2 minRange float
4 startingAmmo zint
5 maxAmmo zint
6 refillSeconds float
7 useTitanRoostRefill bool
8 introSeconds float
9 outroSeconds float
10 activeEffects wolf.EffectTemplate.id link true * select id from effect_template where commandable_type in (1,3)
11 customCommandableTag string : select distinct(custom_commandable_tag) all_tags from effect_template where custom_commandable_tag is not null;
		 */
		switch(_key)
		{
		/*float*/ case 1: //flightSpeed
			flightSpeed = _input.ReadFloat();
			break;
		/*float*/ case 2: //minRange
			minRange = _input.ReadFloat();
			break;
		/*zint*/ case 4: //startingAmmo
			// Keys 4 and 5 use the zig-zag integer encoding, so they pair with WriteZ when writing
			// and not with plain Write.
			startingAmmo = _input.ReadIntZ();
			break;
		/*zint*/ case 5: //maxAmmo
			maxAmmo = _input.ReadIntZ();
			break;
		/*float*/ case 6: //refillSeconds
			refillSeconds = _input.ReadFloat();
			break;
		/*bool*/ case 7: //useTitanRoostRefill
			useTitanRoostRefill = _input.ReadBool();
			break;
		/*float*/ case 8: //introSeconds
			introSeconds = _input.ReadFloat();
			break;
		/*float*/ case 9: //outroSeconds
			outroSeconds = _input.ReadFloat();
			break;
		// Key 3 is absent from the key list, so an old key 3 in the stream falls through to Skip.
		case 10: //activeEffects
			activeEffects_id = _input.ReadStrings();
			break;
		/*text*/ case 11: //customCommandableTag
			customCommandableTag = _input.ReadString();
			break;
		default:
			_input.Skip();
			break;
		}
	}

	public override void Write(ProtoOutput _output)
	{
    /*
1 flightSpeed float
2 minRange float
4 startingAmmo zint
5 maxAmmo zint
6 refillSeconds float
7 useTitanRoostRefill bool
8 introSeconds float
9 outroSeconds float
10 activeEffects wolf.EffectTemplate.id link true * select id from effect_template where commandable_type in (1,3)
11 customCommandableTag string : select distinct(custom_commandable_tag) all_tags from effect_template where custom_commandable_tag is not null;
		*/
		if(flightSpeed != 0f)
		{
			_output.Write(1, flightSpeed);
		}
		if(minRange != 0)
		{
			_output.Write(2, minRange);
		}
		if(startingAmmo != 0)
		{
			_output.WriteZ(4, startingAmmo);
		}
		if(maxAmmo != 0)
		{
			_output.WriteZ(5, maxAmmo);
		}
		if(refillSeconds != 0)
		{
			_output.Write(6, refillSeconds);
		}
		if(useTitanRoostRefill)
		{
			_output.Write(7, useTitanRoostRefill);
		}
		// The skip tests compare against 1.75 and 0.5, which match the field defaults. Changing a
		// default here without changing its constructor value would make readers restore the wrong
		// value.
		if(introSeconds != 1.75)
		{
			_output.Write(8, introSeconds);
		}
		if(outroSeconds != 0.5)
		{
			_output.Write(9, outroSeconds);
		}
		// The effect ids are written with no null or empty check, unlike the other fields.
		_output.Write(10, activeEffects_id);
		if(!string.IsNullOrEmpty(customCommandableTag))
		{
			_output.Write(11, customCommandableTag);
		}
    }
}
}
