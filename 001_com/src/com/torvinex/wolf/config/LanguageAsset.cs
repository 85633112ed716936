/*
 * Holds one language entry of the game config and moves it to and from the keyed binary format.
 * ReadKey assigns one field per numeric key and skips unknown keys, and Write emits the same keys,
 * leaving out fields that hold their default. The three asset properties turn the stored id
 * strings into UnityAsset objects on demand through the GameConfig database, caching each result
 * in a private field. The id strings are the persisted data, while the resolved assets are derived
 * and kept out of JSON.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class LanguageAsset : RakshaItem
{
	
    public string id = String.Empty; 
    
    
    [DefaultValue((uint)0)]
    public uint sortOrder;
    
	
    UnityAsset _selectIcon; 
    [DefaultValue("")]
    public string selectIcon_id = String.Empty; 
    
	
    UnityAsset _customLogo; 
    [DefaultValue("")]
    public string customLogo_id = String.Empty; 
    
	
    UnityAsset _replacementFont; 
    [DefaultValue("")]
    public string replacementFont_id = String.Empty; 
    
    
    
    public LanguageAsset()
    {}
	
	public LanguageAsset(RakshaRoot root) : base(root)
	{}


    [JsonIgnore]
    public UnityAsset selectIcon
    {
        get
        {
            // The asset is looked up again only when _IsPropertyDirty flags the cached value
            // against selectIcon_id; otherwise the cached object is returned without a database
            // call.
            if(_IsPropertyDirty(_selectIcon, selectIcon_id))
			{
                _selectIcon = GetDb<GameConfig>().GetUnityAssetById(selectIcon_id);
            }
            
            return _selectIcon;
        }
    }
    
    
    [JsonIgnore]
    public UnityAsset customLogo
    {
        get
        {
            if(_IsPropertyDirty(_customLogo, customLogo_id))
			{
                _customLogo = GetDb<GameConfig>().GetUnityAssetById(customLogo_id);
            }
            
            return _customLogo;
        }
    }
    
    
    [JsonIgnore]
    public UnityAsset replacementFont
    {
        get
        {
            if(_IsPropertyDirty(_replacementFont, replacementFont_id))
			{
                _replacementFont = GetDb<GameConfig>().GetUnityAssetById(replacementFont_id);
            }
            
            return _replacementFont;
        }
    }
    
    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 1: id = _input.ReadString(); break;
            case 2: sortOrder = _input.ReadUint(); break;
            case 3: selectIcon_id = _input.ReadString(); break;
            case 4: customLogo_id = _input.ReadString(); break;
            case 5: replacementFont_id = _input.ReadString(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {        
        // Key 1 is written on every call, even when id is empty, unlike the conditional keys
        // below.
        _output.Write(1, id);
        
        
		if(sortOrder != 0)
		{
        	_output.Write(2, sortOrder);
		}
        
        
		if(!string.IsNullOrEmpty(selectIcon_id))
		{
        	_output.Write(3, selectIcon_id);
		}
        
        
		if(!string.IsNullOrEmpty(customLogo_id))
		{
        	_output.Write(4, customLogo_id);
		}
        
        
		if(!string.IsNullOrEmpty(replacementFont_id))
		{
        	_output.Write(5, replacementFont_id);
		}
    }
}

}
