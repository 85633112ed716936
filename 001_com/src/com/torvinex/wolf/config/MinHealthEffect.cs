/*
 * Holds a single minHealth value, defaulting to 1, under key 1.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class MinHealthEffect : RakshaItem
{
	
    [DefaultValue(1)]
    public uint minHealth = 1;
    
    
    
    public MinHealthEffect()
    {}
	
	public MinHealthEffect(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 1: minHealth = _input.ReadUint(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		// Only 1 is left out, since that is the initializer value; 0 and every other value are
		// written.
		if(minHealth != 1)
		{
        	_output.Write(1, minHealth);
		}
    }
}

}
