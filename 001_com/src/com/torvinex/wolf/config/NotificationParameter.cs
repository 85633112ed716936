/*
 * Holds one named string value for a notification, read and written under keys 2 and 3. An empty
 * name or value is left out on write, so it reads back as the empty-string initializer.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class NotificationParameter : RakshaItem
{
	
    [DefaultValue("")]
    public string name = String.Empty;
    
    
    [DefaultValue("")]
    public string value = String.Empty;
    
    
    
    public NotificationParameter()
    {}
	
	public NotificationParameter(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 2: name = _input.ReadString(); break;
            case 3: value = _input.ReadString(); break;
            // Any other key, including 1, is skipped.
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(!string.IsNullOrEmpty(name))
		{
        	_output.Write(2, name);
		}
        
        
		if(!string.IsNullOrEmpty(value))
		{
        	_output.Write(3, value);
		}
    }
}

}
