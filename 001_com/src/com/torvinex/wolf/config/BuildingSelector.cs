using UnityEngine;
using raksha;
using JsonFx.Json;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
/// <summary>
/// This selector matches buildings by upgrade path, level range, tag, mithril level and two
/// tri-state conditions. Each condition is written only when it differs from its default.
/// </summary>
public class BuildingSelector :	RakshaItem
{
	[DefaultValue("")]
	public string upgradePath_id=string.Empty;
	private UpgradePath _upgradePath = null;

	/// <summary>
	/// A null range is never written.
	/// </summary>
	[DefaultValue(null)]
	public IntRange levelRange = null;
	/// <summary>
	/// These tri-state fields default to False, not DontCare. A selector with no key 3 or key 5
	/// therefore requires those conditions to be false.
	/// </summary>
	[DefaultValue(BooleanOrDontCare.False)]
	public BooleanOrDontCare underConstruction = BooleanOrDontCare.False;
	[DefaultValue(BooleanOrDontCare.False)]
	public BooleanOrDontCare readyToFinish = BooleanOrDontCare.False;
	[DefaultValue("")]
	public string tag = string.Empty;
	[DefaultValue(0)]
	public int mithrilLevel = 0;
	
    /** The upgrade path to use for grab the appropriate building state and building level. */
	[JsonIgnore]
	public UpgradePath upgradePath
	{
		get
		{
			// The upgrade path is resolved lazily. It is looked up again whenever upgradePath_id
			// stops matching the cache.
			if(_IsPropertyDirty(_upgradePath, upgradePath_id))
			{
				_upgradePath = GetDb<GameConfig>().GetUpgradePathById(upgradePath_id);
			}
			return _upgradePath;
		}
	}
	
	public BuildingSelector()
	{
	}
	
	public BuildingSelector(RakshaRoot root)
		: base(root)
	{
	}

	override protected void ReadKey(int _key, ProtoInput _input)
	{
		/*
1 upgradePath wolf.UpgradePath.string
2 levelRange IntRange
3 underConstruction BooleanOrDontCare_uint : 0 = False | 1 = True | 2 = DontCare
4 tag string
5 readyToFinish BooleanOrDontCare_uint : 0 = False | 1 = True | 2 = DontCare
6 mithrilLevel zint
		 */
		switch(_key)
		{
		/*string*/ case 1: //upgradePath
			upgradePath_id = _input.ReadString();
			break;
		/*IntRange*/ case 2: //levelRange
			levelRange = (IntRange)_input.ReadObject(typeof(IntRange));
			break;
		/*BooleanOrDontCare_uint*/ case 3: //underConstruction
			// The uint is cast to the enum unchecked. Values 0 to 2 are the listed ones.
			underConstruction = (BooleanOrDontCare)_input.ReadUint();
			break;
		/*text*/ case 4: //tag
			tag = _input.ReadString();
			break;
		/*BooleanOrDontCare_uint*/ case 5: //readyToFinish
			readyToFinish = (BooleanOrDontCare)_input.ReadUint();
			break;
		/*zint*/ case 6: //mithrilLevel
			mithrilLevel = _input.ReadIntZ();
			break;
		default:
			_input.Skip();
			break;
		}
	}

	public override void Write(ProtoOutput _output)
	{
    /*
1 upgradePath wolf.UpgradePath.string
2 levelRange IntRange
3 underConstruction BooleanOrDontCare_uint : 0 = False | 1 = True | 2 = DontCare
4 tag string
5 readyToFinish BooleanOrDontCare_uint : 0 = False | 1 = True | 2 = DontCare
6 mithrilLevel zint
		*/
		if(!string.IsNullOrEmpty(upgradePath_id))
		{
			_output.Write(1, upgradePath_id);
		}
		if(levelRange != null)
		{
			_output.Write(2, levelRange);
		}
		// False is the default and is omitted. Both True and DontCare are written.
		if(underConstruction != BooleanOrDontCare.False)
		{
			_output.Write(3, (uint)underConstruction);
		}
		if(!string.IsNullOrEmpty(tag))
		{
			_output.Write(4, tag);
		}
		if(readyToFinish != BooleanOrDontCare.False)
		{
			_output.Write(5, (uint)readyToFinish);
		}
		if(mithrilLevel != 0)
		{
			_output.WriteZ(6, mithrilLevel);
		}
    }
}
}
