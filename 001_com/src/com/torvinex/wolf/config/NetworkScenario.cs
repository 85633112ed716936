/*
 * Describes one network test scenario: a name, send interval, send size and count, receive size,
 * knock-out and connect timeouts, and a connection type string. Every numeric field and the
 * connection type start at a non-zero default, and Write compares against those same values, so a
 * field is written only when it differs from its initializer.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class NetworkScenario : RakshaItem
{
	
    [DefaultValue("")]
    public string name = String.Empty; 
    
    
    [DefaultValue(100)]
    public uint sendInterval = 100;
    
    
    [DefaultValue(100)]
    public uint sendSize = 100;
    
    
    [DefaultValue(10000)]
    public uint knockOutTime = 10000;
    
    
    [DefaultValue(100)]
    public uint receiveSize = 100;
    
    
    [DefaultValue(10000)]
    public uint connectTimeout = 10000;
    
    
    [DefaultValue("tcp")]
    public string connectionType = "tcp";
    
    
    [DefaultValue(10)]
    public uint sendCount = 10;
    
    
    
    public NetworkScenario()
    {}
	
	public NetworkScenario(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 2: name = _input.ReadString(); break;
            case 3: sendInterval = _input.ReadUint(); break;
            case 4: sendSize = _input.ReadUint(); break;
            case 5: knockOutTime = _input.ReadUint(); break;
            case 6: receiveSize = _input.ReadUint(); break;
            case 7: connectTimeout = _input.ReadUint(); break;
            case 8: connectionType = _input.ReadString(); break;
            case 9: sendCount = _input.ReadUint(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(!string.IsNullOrEmpty(name))
		{
        	_output.Write(2, name);
		}
        
        
		// For example, a sendInterval of 250 is written under key 3, while 100 is omitted and
		// reads back as 100 from a new instance's initializer.
		if(sendInterval != 100)
		{
        	_output.Write(3, sendInterval);
		}
        
        
		if(sendSize != 100)
		{
        	_output.Write(4, sendSize);
		}
        
        
		if(knockOutTime != 10000)
		{
        	_output.Write(5, knockOutTime);
		}
        
        
		if(receiveSize != 100)
		{
        	_output.Write(6, receiveSize);
		}
        
        
		if(connectTimeout != 10000)
		{
        	_output.Write(7, connectTimeout);
		}
        
        
		// String == compares contents here, so any value other than "tcp" is written, an empty
		// string included.
		if(connectionType != "tcp")
		{
        	_output.Write(8, connectionType);
		}
        
        
		if(sendCount != 10)
		{
        	_output.Write(9, sendCount);
		}
    }
}

}
