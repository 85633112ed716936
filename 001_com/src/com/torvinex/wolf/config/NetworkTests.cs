/*
 * Groups the network test setup: the host list under key 1, the scenario list under key 2 and a
 * threshold limit under key 3 that defaults to 1000. Write skips a null list and a threshold of
 * exactly 1000.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class NetworkTests : RakshaItem
{
	
    public NetworkHost[] hosts = new NetworkHost[0];
    
    public NetworkScenario[] scenarios = new NetworkScenario[0];
    
    [DefaultValue(1000)]
    public uint thresholdLimit = 1000;
    
    
    
    public NetworkTests()
    {}
	
	public NetworkTests(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            // Each list is read as an array of nested objects of its element type.
            case 1: hosts = (NetworkHost[])_input.ReadObjects(typeof(NetworkHost)); break;
            case 2: scenarios = (NetworkScenario[])_input.ReadObjects(typeof(NetworkScenario)); break;
            case 3: thresholdLimit = _input.ReadUint(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(hosts != null)
		{
        	_output.Write(1, hosts);
		}
        
        
		if(scenarios != null)
		{
        	_output.Write(2, scenarios);
		}
        
        
		if(thresholdLimit != 1000)
		{
        	_output.Write(3, thresholdLimit);
		}
    }
}

}
