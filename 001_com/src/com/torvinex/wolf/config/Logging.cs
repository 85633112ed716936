/*
 * Holds the list of per-channel log overrides, read and written only under key 7 as an array of
 * LogChannel entries; any other key is skipped.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class Logging : RakshaItem
{
	
    public LogChannel[] overrides = new LogChannel[0];
    
    
    public Logging()
    {}
	
	public Logging(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 7: overrides = (LogChannel[])_input.ReadObjects(typeof(LogChannel)); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(overrides != null)
		{
        	_output.Write(7, overrides);
		}
    }
}

}
