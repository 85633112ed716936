/*
 * Configures one leaderboard panel of a dashboard: which leaderboard type, how many entries,
 * whether to show the player's own position, a title, an item prefab and an enabled flag. ReadKey
 * and Write share keys 1 to 6, but key 4 is the prefab id and key 5 the title, so the key order
 * differs from the field order. The DashboardItemPrefab property resolves the prefab id through
 * the GameConfig database on demand.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class LeaderboardDashboardConfig : RakshaItem
{
	public LeaderboardType type;
	
    
    [DefaultValue(0)]
    public int numberOfEntries;
    
    
    [DefaultValue(false)]
    public bool showMyPosition;
    
    [DefaultValue("")]
    public string title = String.Empty; 
    
	
    UnityAsset _DashboardItemPrefab; 
    [DefaultValue("")]
    public string DashboardItemPrefab_id = String.Empty; 
    
    
    [DefaultValue(false)]
    public bool enabled;
    
    
    
    public LeaderboardDashboardConfig()
    {}
	
	public LeaderboardDashboardConfig(RakshaRoot root) : base(root)
	{}


    [JsonIgnore]
    public UnityAsset DashboardItemPrefab
    {
        get
        {
            // The prefab is re-resolved only when _IsPropertyDirty flags the cached asset against
            // the current id; otherwise the cached asset is returned.
            if(_IsPropertyDirty(_DashboardItemPrefab, DashboardItemPrefab_id))
			{
                _DashboardItemPrefab = GetDb<GameConfig>().GetUnityAssetById(DashboardItemPrefab_id);
            }
            
            return _DashboardItemPrefab;
        }
    }
    
    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
        switch(_key)
		{
            case 1: type = (LeaderboardType)_input.ReadUint(); break;
            case 2: numberOfEntries = _input.ReadIntZ(); break;
            case 3: showMyPosition = _input.ReadBool(); break;
            case 4: DashboardItemPrefab_id = _input.ReadString(); break;
            case 5: title = _input.ReadString(); break;
            case 6: enabled = _input.ReadBool(); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
        // type is written on every call with no default check, so a zero value still appears as
        // key 1.
        _output.Write(1, (uint)type);
        
        
		if(numberOfEntries != 0)
		{
        	_output.WriteZ(2, numberOfEntries);
		}
        
        
		if(showMyPosition)
		{
        	_output.Write(3, showMyPosition);
		}
        
        
		if(!string.IsNullOrEmpty(DashboardItemPrefab_id))
		{
        	_output.Write(4, DashboardItemPrefab_id);
		}
        
        
		if(title != String.Empty)
		{
        	_output.Write(5, title);
		}
        
        
		if(enabled)
		{
        	_output.Write(6, enabled);
		}
    }
}

}
