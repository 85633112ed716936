/*
 * Pairs a titan element type with a background prefab id, which is resolved to a UnityAsset on
 * demand through the GameConfig database; both are read and written under keys 1 and 2.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class MythicBackgroundForElement : RakshaItem
{
	[DefaultValue((TitanElementType)TitanElementType.TitanElementFire)]
    public TitanElementType elementType;
	
    UnityAsset _prefab; 
    [DefaultValue("")]
    public string prefab_id = String.Empty; 
    
    
    
    public MythicBackgroundForElement()
    {}
	
	public MythicBackgroundForElement(RakshaRoot root) : base(root)
	{}


    [JsonIgnore]
    public UnityAsset prefab
    {
        get
        {
            if(_IsPropertyDirty(_prefab, prefab_id))
			{
                _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
            }
            
            return _prefab;
        }
    }
    
    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            // The element type travels as its unsigned numeric value.
            case 1: elementType = (TitanElementType)_input.ReadUint(); break;
            case 2: prefab_id = _input.ReadString(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		// The element type is left out when its numeric value is 0, so a reader starting from a
		// new instance gets back the zero-initialized field value.
		if(elementType != 0)
		{
        	_output.Write(1, (uint)elementType);
		}
        
        
		if(!string.IsNullOrEmpty(prefab_id))
		{
        	_output.Write(2, prefab_id);
		}
    }
}

}
