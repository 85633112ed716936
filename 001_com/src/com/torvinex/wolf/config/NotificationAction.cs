/*
 * Describes one notification action: a text string, an image string and a list of name/value
 * parameters, read and written under keys 2 to 4. Empty strings and a null parameter list are left
 * out on write.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class NotificationAction : RakshaItem
{
	
    [DefaultValue("")]
    public string text = String.Empty;
    
    
    [DefaultValue("")]
    public string image = String.Empty;
    
	
    /// <summary>
    /// The parameters are read as nested NotificationParameter objects; Write skips a null array
    /// but still passes on an empty one.
    /// </summary>
    public NotificationParameter[] parameters = new NotificationParameter[0];
    
    
    public NotificationAction()
    {}
	
	public NotificationAction(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 2: text = _input.ReadString(); break;
            case 3: image = _input.ReadString(); break;
            case 4: parameters = (NotificationParameter[])_input.ReadObjects(typeof(NotificationParameter)); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(!string.IsNullOrEmpty(text))
		{
        	_output.Write(2, text);
		}
        
        
		if(!string.IsNullOrEmpty(image))
		{
        	_output.Write(3, image);
		}
        
        
		if(parameters != null)
		{
        	_output.Write(4, parameters);
		}
    }
}

}
