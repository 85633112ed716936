/*
 * Places one map node: a prefab id resolved to a UnityAsset on demand through the GameConfig
 * database, and an optional Vector2f position stored as a nested object. Both are read and written
 * under keys 1 and 2, and Write skips an empty id or a null position.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class MapNode : RakshaItem
{
	
    UnityAsset _prefab; 
    [DefaultValue("")]
    public string prefab_id = String.Empty; 
    
	
    [DefaultValue((Vector2f)null)]
    public Vector2f position;
    
    
    
    public MapNode()
    {}
	
	public MapNode(RakshaRoot root) : base(root)
	{}


    [JsonIgnore]
    public UnityAsset prefab
    {
        get
        {
            // The lookup runs only when _IsPropertyDirty flags the cache for prefab_id.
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
            case 1: prefab_id = _input.ReadString(); break;
            case 2: position = (Vector2f)_input.ReadObject(typeof(Vector2f)); break;
            default: _input.Skip(); break;
        }
    }


    public override void Write(ProtoOutput _output)
    {
		if(!string.IsNullOrEmpty(prefab_id))
		{
        	_output.Write(1, prefab_id);
		}
        
        
		if(position != null)
		{
        	_output.Write(2, position);
		}
    }
}

}
