/*
 * Describes one placed entity of a layout: its type, referenced entity id, x/y position, owner,
 * numeric id and optional building state, all read and written by numeric key. Write leaves out
 * each field that is zero, empty or null, so a reader starting from a new instance gets those
 * values back from the field initializers.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class LayoutEntity : RakshaItem
{
	
    [DefaultValue(LayoutEntityType.UnknownEntityType)]
    public LayoutEntityType type;
    
    [DefaultValue("")]
    public string entityId = String.Empty; 
    
    
    [DefaultValue((float)0)]
    public float x;
    
    
    [DefaultValue((float)0)]
    public float y;
    
    
    [DefaultValue(0)]
    public int owner;
    
    
    [DefaultValue((uint)0)]
    public uint id;
	
    [DefaultValue((BuildingState)null)]
    public BuildingState building;
    
    
    
    public LayoutEntity()
    {}
	
	public LayoutEntity(RakshaRoot root) : base(root)
	{}


    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            // The enum travels as its unsigned numeric value, and a number the enum doesn't name
            // still casts without error.
            case 1: type = (LayoutEntityType)_input.ReadUint(); break;
            case 2: entityId = _input.ReadString(); break;
            case 3: x = _input.ReadFloat(); break;
            case 4: y = _input.ReadFloat(); break;
            case 5: owner = _input.ReadIntZ(); break;
            case 6: id = _input.ReadUint(); break;
            // The nested BuildingState is read as a whole object; when key 7 is absent the field
            // stays null, matching Write, which skips a null building.
            case 7: building = (BuildingState)_input.ReadObject(typeof(BuildingState)); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(type != 0)
		{
        	_output.Write(1, (uint)type);
		}
        
        
		if(!string.IsNullOrEmpty(entityId))
		{
        	_output.Write(2, entityId);
		}
        
        
		if(x != 0.0)
		{
        	_output.Write(3, x);
		}
        
        
		if(y != 0.0)
		{
        	_output.Write(4, y);
		}
        
        
		if(owner != 0)
		{
        	_output.WriteZ(5, owner);
		}
        
        
		if(id != 0)
		{
        	_output.Write(6, id);
		}
        
        
		if(building != null)
		{
        	_output.Write(7, building);
		}
    }
}

}
