using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
/// <summary>
/// The adjacent-effect fields are nested under key 5 of the parent record. _rwself marks when
/// reading or writing is inside that nested object.
/// </summary>
public class BuildingChargeAdjacentEffect :		BuildingCharge
{
	public string[] effects_id = new string[0];
	private EffectTemplate[] _effects = null;
	public string[] targetableFlags = new string[0];
	[DefaultValue(false)]
	public bool applyToSelf = false;
	/// <summary>
	/// This flag is true only while key 5 is being read or written. The code resets it afterwards.
	/// </summary>
	private bool _rwself = false;

	[JsonIgnore]
	public EffectTemplate[] effects
	{
		get
		{
			if(_effects == null)
			{
				// The effects are resolved once and cached. Later changes to effects_id are not
				// seen.
				_effects = GetDb<GameConfig>().GetEffectsList(effects_id);
			}
			return _effects;
		}
	}

	public BuildingChargeAdjacentEffect()
	{
	}
	
	public BuildingChargeAdjacentEffect(RakshaRoot root)
		: base(root)
	{
	}
	
	/*
5 self BuildingChargeAdjacentEffect
	 */

	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
* effects *:*		1 effects Wolf.EffectTemplate.id link true * select id from effect_template
* *		2 targetableFlags string true * select distinct(targetable_state_flags) m from effect_template;
* *		3 applyToSelf bool
		 */
		if(_rwself)
		{
			switch(_key)
			{
			case 1: //effects
				effects_id = _input.ReadStrings();
				break;
			case 2: //targetableFlags
				targetableFlags = _input.ReadStrings();
				break;
			/*bool*/ case 3: //applyToSelf
				applyToSelf = _input.ReadBool();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		else
		{
			switch(_key)
			{
			/*self*/ case 5:
				// The nested object is read back into this same instance. Its keys 1 to 3 must not
				// be confused with the parent's keys 1 and 2.
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
				break;
			default:
				base.ReadKey(_key, _input);
				break;
			}
		}
	}

	public override void Write(ProtoOutput _output)
	{
    /*
* effects *:*		1 effects Wolf.EffectTemplate.id link true * select id from effect_template
* *		2 targetableFlags string true * select distinct(targetable_state_flags) m from effect_template;
* *		3 applyToSelf bool
		*/
		if(!_rwself)
		{
			// The base fields are written first. The subclass fields follow them wrapped under key
			// 5.
			base.Write(_output);
			
			_rwself = true;
			_output.Write(5, this);
			_rwself = false;
		}
		else
		{
		// The effects and flags arrays are written unconditionally.
		_output.Write(1, effects_id);
		_output.Write(2, targetableFlags);
		if(applyToSelf)
		{
			_output.Write(3, applyToSelf);
		}
		}
    }
}
}
