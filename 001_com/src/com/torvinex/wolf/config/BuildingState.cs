using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
/// <summary>
/// Saved runtime state for one building: upgrade, harvest, boost and charge timestamps, and linked
/// ids. Every zero or empty field is left out of the output.
/// </summary>
public class BuildingState :	RakshaItem
{
	/// <summary>
	/// These timestamps use zero to mean unset. Zero is never written, so it always reads back as
	/// zero.
	/// </summary>
	[DefaultValue(0L)]
	public long upgradeStartTime = 0;
	[DefaultValue("")]
	public string upgradeTargetId = string.Empty;
	[DefaultValue(0L)]
	public long lastHarvestTime = 0;
	[DefaultValue(0L)]
	public long boostExpiry = 0;
	[DefaultValue("")]
	public string boost_id = string.Empty;
	private BaseBoost _boost = null;
	[DefaultValue(0)]
	public int charges = 0;
	[DefaultValue(0L)]
	public long chargedTime = 0;
	[DefaultValue("")]
	public string titanId = string.Empty;
	[DefaultValue(0)]
	public int titanLevel = 0;
	[DefaultValue("")]
	public string statueId = string.Empty;
	[DefaultValue("")]
	public string mithrilUpgradeDataId_id = string.Empty;
	private MithrilUpgradeData _mithrilUpgradeDataId = null;

	[DefaultValue(0)]
	public int mithrilUpgradeLevel = 0;
	[DefaultValue("")]
	public string troopId = string.Empty;
	
	/** A Commandable object that may be attached to the building. */
	[JsonIgnore]
	public BaseBoost boost
	{
		get
		{
			// The boost is resolved from boost_id and cached. It is resolved again when the id
			// changes.
			if(_IsPropertyDirty(_boost, boost_id))
			{
				_boost = GetDb<GameConfig>().GetBoostById(boost_id);
			}
			return _boost;
		}
	}

    /** Statue only. The level of mithril upgrade (per buiding not 2x2). */
	[JsonIgnore]
	public MithrilUpgradeData mithrilUpgradeDataId
	{
		get
		{
			if(_IsPropertyDirty(_mithrilUpgradeDataId, mithrilUpgradeDataId_id))
			{
				// Despite the _id suffix on the field, this property returns the resolved
				// MithrilUpgradeData and not a string.
				_mithrilUpgradeDataId = GetDb<GameConfig>().GetMithrilUpgradeDataById(mithrilUpgradeDataId_id);
			}
			return _mithrilUpgradeDataId;
		}
	}
	
	public BuildingState()
	{
	}
	
	public BuildingState(RakshaRoot root)
		: base(root)
	{
	}

	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 upgradeTargetId string
2 upgradeStartTime zlong
4 lastHarvestTime zlong
6 boost wolf.BaseBoost.string
7 boostExpiry zlong
8 charges zint
9 chargedTime zlong
10 titanId string
11 titanLevel zint
12 statueId string
13 mithrilUpgradeDataId wolf.MithrilUpgradeData.id link true * SELECT id FROM wolf.mithril_upgrade_data;
14 mithrilUpgradeLevel zint
15 troopId link true * SELECT id,'' FROM wolf.outpost_fort_troop UNION SELECT id, name FROM wolf.commandable;
		 */
		switch(_key)
		{
		/*string*/ case 1: //upgradeTargetId
			upgradeTargetId = _input.ReadString();
			break;
		/*zlong*/ case 2: //upgradeStartTime
			// The long fields use zig-zag encoding, matching WriteZ on the writing side.
			upgradeStartTime = _input.ReadLongZ();
			// Keys 3 and 5 are not handled, so such keys fall through to Skip.
			break;
		/*zlong*/ case 4: //lastHarvestTime
			lastHarvestTime = _input.ReadLongZ();
			break;
		/*wolf.BaseBoost.string*/ case 6: //boost
			boost_id = _input.ReadString();
			break;
		/*zlong*/ case 7: //boostExpiry
			boostExpiry = _input.ReadLongZ();
			break;
		/*zint*/ case 8: //charges
			charges = _input.ReadIntZ();
			break;
		/*zlong*/ case 9: //chargedTime
			chargedTime = _input.ReadLongZ();
			break;
		/*string*/ case 10: //titanId
			titanId = _input.ReadString();
			break;
		/*zint*/ case 11: //titanLevel
			titanLevel = _input.ReadIntZ();
			break;
		/*string*/ case 12: //statueId
			statueId = _input.ReadString();
			break;
		// The link id is read as a plain string. It is resolved only through the property.
		case 13: //mithrilUpgradeDataId
			mithrilUpgradeDataId_id = _input.ReadString();
			break;
		/*zint*/ case 14: //mithrilUpgradeLevel
			mithrilUpgradeLevel = _input.ReadIntZ();
			break;
		case 15: //troopId
			troopId = _input.ReadString();
			break;
		default:
			_input.Skip();
			break;
		}
	}

	public override void Write(ProtoOutput _output)
	{
    /*
1 upgradeTargetId string
2 upgradeStartTime zlong
4 lastHarvestTime zlong
6 boost wolf.BaseBoost.string
7 boostExpiry zlong
8 charges zint
9 chargedTime zlong
10 titanId string
11 titanLevel zint
12 statueId string
13 mithrilUpgradeDataId wolf.MithrilUpgradeData.id link true * SELECT id FROM wolf.mithril_upgrade_data;
14 mithrilUpgradeLevel zint
15 troopId link true * SELECT id,'' FROM wolf.outpost_fort_troop UNION SELECT id, name FROM wolf.commandable;
		*/
		if(!string.IsNullOrEmpty(upgradeTargetId))
		{
			_output.Write(1, upgradeTargetId);
		}
		if(upgradeStartTime != 0)
		{
			// Write order follows key order, except that key 1 is written before key 2 even though
			// the fields are declared in the other order.
			_output.WriteZ(2, upgradeStartTime);
		}
		if(lastHarvestTime != 0)
		{
			_output.WriteZ(4, lastHarvestTime);
		}
		if(!string.IsNullOrEmpty(boost_id))
		{
			_output.Write(6, boost_id);
		}
		if(boostExpiry != 0)
		{
			_output.WriteZ(7, boostExpiry);
		}
		if(charges != 0)
		{
			_output.WriteZ(8, charges);
		}
		if(chargedTime != 0)
		{
			_output.WriteZ(9, chargedTime);
		}
		if(!string.IsNullOrEmpty(titanId))
		{
			_output.Write(10, titanId);
		}
		if(titanLevel != 0)
		{
			_output.WriteZ(11, titanLevel);
		}
		if(!string.IsNullOrEmpty(statueId))
		{
			_output.Write(12, statueId);
		}
		if(!string.IsNullOrEmpty(mithrilUpgradeDataId_id))
		{
			_output.Write(13, mithrilUpgradeDataId_id);
		}
		if(mithrilUpgradeLevel != 0)
		{
			_output.WriteZ(14, mithrilUpgradeLevel);
		}
		if(!string.IsNullOrEmpty(troopId))
		{
			_output.Write(15, troopId);
		}
    }
}
}
