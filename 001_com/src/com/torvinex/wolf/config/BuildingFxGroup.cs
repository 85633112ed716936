using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
/// <summary>
/// A named set of visual-effect assets for a building's lifecycle: construction, damage, death,
/// destruction and repair. Each asset is stored as an id and resolved lazily from GameConfig.
/// </summary>
public class BuildingFxGroup :	RakshaItem
{
	[DefaultValue("")]
	public string id = string.Empty;
	[DefaultValue("")]
	public string baseplateSprite_id=string.Empty;
	private UnityAsset _baseplateSprite = null;
	[DefaultValue("")]
	public string constructing_id=string.Empty;
	private UnityAsset _constructing = null;
	[DefaultValue("")]
	public string onDamage_id=string.Empty;
	private UnityAsset _onDamage = null;
	[DefaultValue("")]
	public string damagedLow_id=string.Empty;
	private UnityAsset _damagedLow = null;
	[DefaultValue("")]
	public string damagedHigh_id=string.Empty;
	private UnityAsset _damagedHigh = null;
	[DefaultValue("")]
	public string onDeath_id=string.Empty;
	private UnityAsset _onDeath = null;
	[DefaultValue("")]
	public string destroyed_id=string.Empty;
	/// <summary>
	/// These cached fields are private and filled on demand by the property getters. Each one is
	/// refreshed whenever its id changes.
	/// </summary>
	private UnityAsset _destroyed = null;
	/** The kind of screenshake to apply. */
	[DefaultValue(ScreenShakeScale.AutoShake)]
	public ScreenShakeScale destroyedShake = ScreenShakeScale.AutoShake;
	[DefaultValue("")]
	public string onConstructed_id=string.Empty;
	private UnityAsset _onConstructed = null;
	[DefaultValue("")]
	public string repairing_id=string.Empty;
	private UnityAsset _repairing = null;
	[DefaultValue("")]
	public string onDamagePool_id=string.Empty;
	/// <summary>
	/// This one resolves through GetPoolById and not GetUnityAssetById, so its id names an asset
	/// pool.
	/// </summary>
	private AssetPoolConfig _onDamagePool = null;
	
    /** Sprite representing the baseplate of this building at this level. */
	[JsonIgnore]
	public UnityAsset baseplateSprite
	{
		get
		{
			// Each getter resolves again only when _IsPropertyDirty reports that the cache is out
			// of date for the current id.
			if(_IsPropertyDirty(_baseplateSprite, baseplateSprite_id))
			{
				_baseplateSprite = GetDb<GameConfig>().GetUnityAssetById(baseplateSprite_id);
			}
			return _baseplateSprite;
		}
	}
	
    /** Sprite shown when the building is under construction. */
	[JsonIgnore]
	public UnityAsset constructing
	{
		get
		{
			if(_IsPropertyDirty(_constructing, constructing_id))
			{
				_constructing = GetDb<GameConfig>().GetUnityAssetById(constructing_id);
			}
			return _constructing;
		}
	}
	
    /** Prefab spawned when a building is damaged. */
	[JsonIgnore]
	public UnityAsset onDamage
	{
		get
		{
			if(_IsPropertyDirty(_onDamage, onDamage_id))
			{
				_onDamage = GetDb<GameConfig>().GetUnityAssetById(onDamage_id);
			}
			return _onDamage;
		}
	}
	
    /** A prefab that is enabled when a building is damaged to low health. */
	[JsonIgnore]
	public UnityAsset damagedLow
	{
		get
		{
			if(_IsPropertyDirty(_damagedLow, damagedLow_id))
			{
				_damagedLow = GetDb<GameConfig>().GetUnityAssetById(damagedLow_id);
			}
			return _damagedLow;
		}
	}
	
    /** A prefab that is enabled when a building is damaged to high health (below the low health threshold). */
	[JsonIgnore]
	public UnityAsset damagedHigh
	{
		get
		{
			if(_IsPropertyDirty(_damagedHigh, damagedHigh_id))
			{
				_damagedHigh = GetDb<GameConfig>().GetUnityAssetById(damagedHigh_id);
			}
			return _damagedHigh;
		}
	}
	
    /** A one-off prefab that is spawned when a building's health reaches zero. */
	[JsonIgnore]
	public UnityAsset onDeath
	{
		get
		{
			if(_IsPropertyDirty(_onDeath, onDeath_id))
			{
				_onDeath = GetDb<GameConfig>().GetUnityAssetById(onDeath_id);
			}
			return _onDeath;
		}
	}
	
    /** Replaces the entire building instance when it has been destroyed. */
	[JsonIgnore]
	public UnityAsset destroyed
	{
		get
		{
			if(_IsPropertyDirty(_destroyed, destroyed_id))
			{
				_destroyed = GetDb<GameConfig>().GetUnityAssetById(destroyed_id);
			}
			return _destroyed;
		}
	}
	
	[JsonIgnore]
	public UnityAsset onConstructed
	{
		get
		{
			if(_IsPropertyDirty(_onConstructed, onConstructed_id))
			{
				_onConstructed = GetDb<GameConfig>().GetUnityAssetById(onConstructed_id);
			}
			return _onConstructed;
		}
	}
	
    /** The prefab to display when an item is repairing. **/
	[JsonIgnore]
	public UnityAsset repairing
	{
		get
		{
			if(_IsPropertyDirty(_repairing, repairing_id))
			{
				_repairing = GetDb<GameConfig>().GetUnityAssetById(repairing_id);
			}
			return _repairing;
		}
	}
	
    /** The prefab pool for map effects. */
	[JsonIgnore]
	public AssetPoolConfig onDamagePool
	{
		get
		{
			// This uses the pool lookup, so a sprite id placed here would not resolve as an asset.
			if(_IsPropertyDirty(_onDamagePool, onDamagePool_id))
			{
				_onDamagePool = GetDb<GameConfig>().GetPoolById(onDamagePool_id);
			}
			return _onDamagePool;
		}
	}
	
	public BuildingFxGroup()
	{
	}
	
	public BuildingFxGroup(RakshaRoot root)
		: base(root)
	{
	}

	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 id string
2 baseplateSprite string
3 constructing string
4 onDamage string
5 damagedLow string
6 damagedHigh string
7 onDeath string
8 destroyed string
9 destroyedShake ScreenShakeScale_uint : 0 = None; How much shake to apply when the building is destroyed. | 1 = AutoShake; How much shake to apply when the building is destroyed. | 2 = SmallShake; How much shake to apply when the building is destroyed. | 3 = BigShake; How much shake to apply when the building is destroyed.
10 onConstructed string
11 repairing string
12 onDamagePool string
		 */
		switch(_key)
		{
		/*string*/ case 1: //id
			// The id is plain data. Nothing here resolves it.
			id = _input.ReadString();
			break;
		/*string*/ case 2: //baseplateSprite
			baseplateSprite_id = _input.ReadString();
			break;
		/*string*/ case 3: //constructing
			constructing_id = _input.ReadString();
			break;
		/*string*/ case 4: //onDamage
			onDamage_id = _input.ReadString();
			break;
		/*string*/ case 5: //damagedLow
			damagedLow_id = _input.ReadString();
			break;
		/*string*/ case 6: //damagedHigh
			damagedHigh_id = _input.ReadString();
			break;
		/*string*/ case 7: //onDeath
			onDeath_id = _input.ReadString();
			break;
		/*string*/ case 8: //destroyed
			destroyed_id = _input.ReadString();
			break;
		/*ScreenShakeScale_uint*/ case 9: //destroyedShake
			// The raw uint is cast to the enum unchecked, so unlisted numbers are kept as they
			// are.
			destroyedShake = (ScreenShakeScale)_input.ReadUint();
			break;
		/*string*/ case 10: //onConstructed
			onConstructed_id = _input.ReadString();
			break;
		/*string*/ case 11: //repairing
			repairing_id = _input.ReadString();
			break;
		/*string*/ case 12: //onDamagePool
			onDamagePool_id = _input.ReadString();
			break;
		default:
			_input.Skip();
			break;
		}
	}

	public override void Write(ProtoOutput _output)
	{
    /*
1 id string
2 baseplateSprite string
3 constructing string
4 onDamage string
5 damagedLow string
6 damagedHigh string
7 onDeath string
8 destroyed string
9 destroyedShake ScreenShakeScale_uint : 0 = None; How much shake to apply when the building is destroyed. | 1 = AutoShake; How much shake to apply when the building is destroyed. | 2 = SmallShake; How much shake to apply when the building is destroyed. | 3 = BigShake; How much shake to apply when the building is destroyed.
10 onConstructed string
11 repairing string
12 onDamagePool string
		*/
		if(!string.IsNullOrEmpty(id))
		{
			_output.Write(1, id);
		}
		if(!string.IsNullOrEmpty(baseplateSprite_id))
		{
			_output.Write(2, baseplateSprite_id);
		}
		if(!string.IsNullOrEmpty(constructing_id))
		{
			_output.Write(3, constructing_id);
		}
		if(!string.IsNullOrEmpty(onDamage_id))
		{
			_output.Write(4, onDamage_id);
		}
		if(!string.IsNullOrEmpty(damagedLow_id))
		{
			_output.Write(5, damagedLow_id);
		}
		if(!string.IsNullOrEmpty(damagedHigh_id))
		{
			_output.Write(6, damagedHigh_id);
		}
		if(!string.IsNullOrEmpty(onDeath_id))
		{
			_output.Write(7, onDeath_id);
		}
		if(!string.IsNullOrEmpty(destroyed_id))
		{
			_output.Write(8, destroyed_id);
		}
		// The comparison is against AutoShake because that is the default the reader assumes. None
		// (0) is therefore written explicitly.
		if(destroyedShake != ScreenShakeScale.AutoShake)
		{
			_output.Write(9, (uint)destroyedShake);
		}
		if(!string.IsNullOrEmpty(onConstructed_id))
		{
			_output.Write(10, onConstructed_id);
		}
		if(!string.IsNullOrEmpty(repairing_id))
		{
			_output.Write(11, repairing_id);
		}
		if(!string.IsNullOrEmpty(onDamagePool_id))
		{
			_output.Write(12, onDamagePool_id);
		}
    }
}
}
