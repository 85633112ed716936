/*
 * Holds minimum and maximum multipliers for an ability's damage and effect time, each defaulting
 * to 1 and read and written under keys 2 to 5.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class LunarScalingAbility : RakshaItem
{
	
    [DefaultValue((float)1)]
    public float minDamageMultiplier = 1;
    
    
    [DefaultValue((float)1)]
    public float maxDamageMultiplier = 1;
    
    
    [DefaultValue((float)1)]
    public float minEffectTimeMultiplier = 1;
    
    
    [DefaultValue((float)1)]
    public float maxEffectTimeMultiplier = 1;
    
    
    
    public LunarScalingAbility()
    {}
	
	public LunarScalingAbility(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 2: minDamageMultiplier = _input.ReadFloat(); break;
            case 3: maxDamageMultiplier = _input.ReadFloat(); break;
            case 4: minEffectTimeMultiplier = _input.ReadFloat(); break;
            case 5: maxEffectTimeMultiplier = _input.ReadFloat(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		// Each multiplier is left out when it equals 1, the same value as its initializer. For
		// example, 1.5 is written under key 2, while 1 is dropped and comes back as 1 when read
		// into a new instance.
		if(minDamageMultiplier != 1.0)
		{
        	_output.Write(2, minDamageMultiplier);
		}
        
        
		if(maxDamageMultiplier != 1.0)
		{
        	_output.Write(3, maxDamageMultiplier);
		}
        
        
		if(minEffectTimeMultiplier != 1.0)
		{
        	_output.Write(4, minEffectTimeMultiplier);
		}
        
        
		if(maxEffectTimeMultiplier != 1.0)
		{
        	_output.Write(5, maxEffectTimeMultiplier);
		}
    }
}

}
