/*
 * Describes one news feed template: an id plus a feed prefab and an alert prefab, both stored as
 * ids and resolved to UnityAsset objects on demand through the GameConfig database. ReadKey and
 * Write use keys 1 to 3; id is written on every call, the prefab ids only when non-empty.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class NewsFeedTemplate : RakshaItem
{
	
    UnityAsset _feedPrefab; 
    [DefaultValue("")]
    public string feedPrefab_id = String.Empty; 
    
    
    UnityAsset _alertPrefab; 
    [DefaultValue("")]
    public string alertPrefab_id = String.Empty; 
    
    
    public string id = String.Empty; 
    
    
    
    public NewsFeedTemplate()
    {}
	
	public NewsFeedTemplate(RakshaRoot root) : base(root)
	{}


    [JsonIgnore]
    public UnityAsset feedPrefab
    {
        get
        {
            // The feed prefab is re-fetched only when _IsPropertyDirty flags the cached asset
            // against feedPrefab_id; otherwise the cached object is returned.
            if(_IsPropertyDirty(_feedPrefab, feedPrefab_id))
			{
                _feedPrefab = GetDb<GameConfig>().GetUnityAssetById(feedPrefab_id);
            }
            
            return _feedPrefab;
        }
    }
    
    
    [JsonIgnore]
    public UnityAsset alertPrefab
    {
        get
        {
            if(_IsPropertyDirty(_alertPrefab, alertPrefab_id))
			{
                _alertPrefab = GetDb<GameConfig>().GetUnityAssetById(alertPrefab_id);
            }
            
            return _alertPrefab;
        }
    }
    
    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 1: id = _input.ReadString(); break;
            case 2: feedPrefab_id = _input.ReadString(); break;
            case 3: alertPrefab_id = _input.ReadString(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {        
        // Key 1 goes out even for an empty id, unlike keys 2 and 3.
        _output.Write(1, id);
        
        
		if(!string.IsNullOrEmpty(feedPrefab_id))
		{
        	_output.Write(2, feedPrefab_id);
		}
        
        
		if(!string.IsNullOrEmpty(alertPrefab_id))
		{
        	_output.Write(3, alertPrefab_id);
		}
    }
}

}
