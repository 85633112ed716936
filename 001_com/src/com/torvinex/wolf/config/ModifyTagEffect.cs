/*
 * Holds the list of tags an effect adds, read and written under key 1; Write passes the array on
 * every call with no null or empty check.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class ModifyTagEffect : RakshaItem
{
	
    public string[] addTags = new string[0];
    
    
    public ModifyTagEffect()
    {}
	
	public ModifyTagEffect(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 1: addTags = _input.ReadStrings(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
        _output.Write(1, addTags);
    }
}

}
