using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
/// <summary>
/// Footprint dimensions and linked assets for a building. Width and height are written only when
/// they are non-zero.
/// </summary>
public class BuildingBaseplate :	RakshaItem
{

	[DefaultValue(0)]
	public int width = 0;
	[DefaultValue(0)]
	public int height = 0;
	[DefaultValue("")]
	public string baseplateSprite_id=string.Empty;
	/// <summary>
	/// These cached assets are reloaded whenever _IsPropertyDirty reports that the cache no longer
	/// matches the id.
	/// </summary>
	private UnityAsset _baseplateSprite = null;
	[DefaultValue("")]
	public string destroyedPrefab_id=string.Empty;
	private UnityAsset _destroyedPrefab = null;
	
    /** Sprite representing the baseplate of this building at this level. */
	[JsonIgnore]
	public UnityAsset baseplateSprite
	{
		get
		{
			// The lookup depends on _IsPropertyDirty comparing the cache to the id. This lets a
			// changed id be picked up on the next access.
			if(_IsPropertyDirty(_baseplateSprite, baseplateSprite_id))
			{
				_baseplateSprite = GetDb<GameConfig>().GetUnityAssetById(baseplateSprite_id);
			}
			return _baseplateSprite;
		}
	}
	
    /** Destroyed prefab that will spawn when the building is destroyed */
	[JsonIgnore]
	public UnityAsset destroyedPrefab
	{
		get
		{
			if(_IsPropertyDirty(_destroyedPrefab, destroyedPrefab_id))
			{
				_destroyedPrefab = GetDb<GameConfig>().GetUnityAssetById(destroyedPrefab_id);
			}
			return _destroyedPrefab;
		}
	}
	
	public BuildingBaseplate()
	{
	}
	
	public BuildingBaseplate(RakshaRoot root)
		: base(root)
	{
	}

	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 width zint
2 height zint
3 baseplateSprite Wolf.UnityAsset.string : select 1 sprite_config_id, id from app_res_sprite_config union select 2 sprite_config_id, id from app_res_socialoffer union select 3 sprite_config_id, id from app_res_avatar union select 4 sprite_config_id, id from app_res_npc_base;
4 destroyedPrefab Wolf.UnityAsset.string
		 */
		switch(_key)
		{
		/*zint*/ case 1: //width
			// Width and height are zig-zag integers, which keeps negative values compact. Write
			// them with WriteZ.
			width = _input.ReadIntZ();
			break;
		/*zint*/ case 2: //height
			height = _input.ReadIntZ();
			break;
		/*string*/ case 3: //baseplateSprite
			baseplateSprite_id = _input.ReadString();
			break;
		/*string*/ case 4: //destroyedPrefab
			destroyedPrefab_id = _input.ReadString();
			break;
		default:
			_input.Skip();
			break;
		}
	}

	public override void Write(ProtoOutput _output)
	{
    /*
1 width zint
2 height zint
3 baseplateSprite Wolf.UnityAsset.string : select 1 sprite_config_id, id from app_res_sprite_config union select 2 sprite_config_id, id from app_res_socialoffer union select 3 sprite_config_id, id from app_res_avatar union select 4 sprite_config_id, id from app_res_npc_base;
4 destroyedPrefab Wolf.UnityAsset.string
		*/
		if(width != 0)
		{
			_output.WriteZ(1, width);
		}
		if(height != 0)
		{
			_output.WriteZ(2, height);
		}
		// Empty and null ids are both left out, so on reading both come back as string.Empty.
		if(!string.IsNullOrEmpty(baseplateSprite_id))
		{
			_output.Write(3, baseplateSprite_id);
		}
		if(!string.IsNullOrEmpty(destroyedPrefab_id))
		{
			_output.Write(4, destroyedPrefab_id);
		}
    }
}
}
