/*
 * Holds one upgrade level: resource costs, a defensive power scale, and two id lists that resolve
 * to effect templates and charge modifier templates through the GameConfig database. Unlike the
 * single-asset properties elsewhere, each list is resolved once, on first access, and then kept.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class MithrilUpgradeDataLevel : RakshaItem
{
	
    public Resource[] costs = new Resource[0];
    
    [DefaultValue((float)0)]
    public float defensivePowerScale;
    
	
    public String[] defenceEffects_id = new String[0];
    EffectTemplate[] _defenceEffects;
    
	
    public String[] chargeModifiers_id = new String[0];
    ChargeModifierTemplate[] _chargeModifiers;
    
    
    
    public MithrilUpgradeDataLevel()
    {}
	
	public MithrilUpgradeDataLevel(RakshaRoot root) : base(root)
	{}


    [JsonIgnore]
    public EffectTemplate[] defenceEffects
    {
        get
        {
            // The cache is filled only while it is null, so assigning a new defenceEffects_id
            // array after the first read leaves the old resolved list in place.
            if(_defenceEffects == null)
			{
                _defenceEffects = GetDb<GameConfig>().GetEffectsList(defenceEffects_id);
            }
            
            return _defenceEffects;
        }
    }
    
	
    [JsonIgnore]
    public ChargeModifierTemplate[] chargeModifiers
    {
        get
        {
            if(_chargeModifiers == null)
			{
                _chargeModifiers = GetDb<GameConfig>().GetChargeModifierTemplatesList(chargeModifiers_id);
            }
            
            return _chargeModifiers;
        }
    }
    
    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 1: defenceEffects_id = _input.ReadStrings(); break;
            case 3: costs = (Resource[])_input.ReadObjects(typeof(Resource)); break;
            case 4: defensivePowerScale = _input.ReadFloat(); break;
            case 5: chargeModifiers_id = _input.ReadStrings(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
        // Both id arrays, under keys 1 and 5, are written on every call, while costs and the scale
        // are skipped when they are null and 0.
        _output.Write(1, defenceEffects_id);
        
        
		if(costs != null)
		{
        	_output.Write(3, costs);
		}
        
        
		if(defensivePowerScale != 0.0)
		{
        	_output.Write(4, defensivePowerScale);
		}
        
        
        _output.Write(5, chargeModifiers_id);
    }
}

}
