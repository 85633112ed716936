/*
 * Describes one mithril upgrade: its id, a highlight colour string, name, description, per-level
 * data, a main image and a requirement, read and written under keys 1 to 7. The image and
 * requirement are stored as ids and resolved on demand through the GameConfig database, the image
 * through GetUnityAssetById and the requirement through GetRequirementById, each caching its
 * result. Write omits empty strings and a null levels array, so absent keys leave fields at their
 * initializers.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class MithrilUpgradeData : RakshaItem
{
	
    /// <summary>
    /// One entry per upgrade level, read as nested MithrilUpgradeDataLevel objects under key 3.
    /// </summary>
    public MithrilUpgradeDataLevel[] levels = new MithrilUpgradeDataLevel[0];
    
    [DefaultValue("")]
    public string name = String.Empty; 
    
    [DefaultValue("")]
    public string description = String.Empty; 
    
	
    UnityAsset _mainImage; 
    [DefaultValue("")]
    public string mainImage_id = String.Empty; 
    
	
    RequirementTemplate _requirement; 
    [DefaultValue("")]
    public string requirement_id = String.Empty; 
    
    
    [DefaultValue("")]
    public string id = String.Empty; 
    
    [DefaultValue("")]
    public string hightlightColour = String.Empty; 
    
    
    
    public MithrilUpgradeData()
    {}
	
	public MithrilUpgradeData(RakshaRoot root) : base(root)
	{}


    [JsonIgnore]
    public UnityAsset mainImage
    {
        get
        {
            if(_IsPropertyDirty(_mainImage, mainImage_id))
			{
                _mainImage = GetDb<GameConfig>().GetUnityAssetById(mainImage_id);
            }
            
            return _mainImage;
        }
    }
    
    
    [JsonIgnore]
    public RequirementTemplate requirement
    {
        get
        {
            // This follows the same caching rule as mainImage: the requirement is fetched again
            // only when _IsPropertyDirty flags it against requirement_id.
            if(_IsPropertyDirty(_requirement, requirement_id))
			{
                _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
            }
            
            return _requirement;
        }
    }
    
    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            // Keys follow the wire numbering, not the field order, so id is key 1 although it is
            // declared later.
            case 1: id = _input.ReadString(); break;
            case 2: hightlightColour = _input.ReadString(); break;
            case 3: levels = (MithrilUpgradeDataLevel[])_input.ReadObjects(typeof(MithrilUpgradeDataLevel)); break;
            case 4: name = _input.ReadString(); break;
            case 5: description = _input.ReadString(); break;
            case 6: mainImage_id = _input.ReadString(); break;
            case 7: requirement_id = _input.ReadString(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {        
		if(!string.IsNullOrEmpty(id))
		{
        	_output.Write(1, id);
		}
        
        
		if(!string.IsNullOrEmpty(hightlightColour))
		{
        	_output.Write(2, hightlightColour);
		}
        
        
		if(levels != null)
		{
        	_output.Write(3, levels);
		}
        
        
		// name and description are compared with String.Empty rather than checked with
		// IsNullOrEmpty, so only the exact empty string is skipped.
		if(name != String.Empty)
		{
        	_output.Write(4, name);
		}
        
        
		if(description != String.Empty)
		{
        	_output.Write(5, description);
		}
        
        
		if(!string.IsNullOrEmpty(mainImage_id))
		{
        	_output.Write(6, mainImage_id);
		}
        
        
		if(!string.IsNullOrEmpty(requirement_id))
		{
        	_output.Write(7, requirement_id);
		}
    }
}

}
