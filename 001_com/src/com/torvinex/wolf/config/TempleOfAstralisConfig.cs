/*
 * Holds map settings: a chest reference, a requirement reference, an offscreen indicator colour
 * and sprite name, a spawn flag and an update interval in seconds. The two _id strings are
 * resolved lazily through GetDb<GameConfig>() and cached in _mapChest and _showRequirement. Write
 * skips every field that equals its initializer, so a reader that does not see a key keeps that
 * initializer.
 */
using System;
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;


namespace com.torvinex.wolf.config
{
public class TempleOfAstralisConfig : RakshaItem
{
  [DefaultValue("")]
  public string mapChest_id = string.Empty;
  [JsonIgnore]
  public TimeLockedChestTemplate mapChest { get { if (_IsPropertyDirty(_mapChest, mapChest_id)) { _mapChest = GetDb<GameConfig>().GetTimeLockedChestById(mapChest_id); } return _mapChest; }  }
  [DefaultValue("")]
  public string showRequirement_id = string.Empty;
  [JsonIgnore]
  public RequirementTemplate showRequirement { get { if (_IsPropertyDirty(_showRequirement, showRequirement_id)) { _showRequirement = GetDb<GameConfig>().GetRequirementById(showRequirement_id); } return _showRequirement; }  }
  [DefaultValue("FFFFFFFF")]
  public string offscreenIndicatorColour = "FFFFFFFF";
  [DefaultValue("AstralSmall")]
  public string offscreenIndicatorSpriteName = "AstralSmall";
  [DefaultValue(false)]
  public bool shouldSpawnOffscreenNode = false;
  /// <summary>
  /// Defaults to 0.5f rather than zero, so Write compares against 0.5f. A value of 0.5f is omitted
  /// and comes back from the initializer, while 0.25f is written under key 6.
  /// </summary>
  [DefaultValue(0.5f)]
  public float mapUpdateFrequencySecs = 0.5f;
  
  public TempleOfAstralisConfig()
  {
  }

  public TempleOfAstralisConfig(RakshaRoot root): base(root)
  {
  }

  private TimeLockedChestTemplate _mapChest;
  private RequirementTemplate _showRequirement;

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        mapChest_id = _input.ReadString();
        break;
      }
      
      case 2:
      {
        showRequirement_id = _input.ReadString();
        break;
      }
      
      case 3:
      {
        offscreenIndicatorColour = _input.ReadString();
        break;
      }
      
      case 4:
      {
        offscreenIndicatorSpriteName = _input.ReadString();
        break;
      }
      
      case 5:
      {
        shouldSpawnOffscreenNode = _input.ReadBool();
        break;
      }
      
      case 6:
      {
        mapUpdateFrequencySecs = _input.ReadFloat();
        break;
      }
      
      default:
      {
        _input.Skip();
        break;
      }
    }
  }

  public override void Write(ProtoOutput _output)
  {
    if (!String.IsNullOrEmpty(this.mapChest_id))
    {
      _output.Write(1, this.mapChest_id);
    }
    if (!String.IsNullOrEmpty(this.showRequirement_id))
    {
      _output.Write(2, this.showRequirement_id);
    }
    // These comparisons repeat the initializer literals. If a default changes, the literal here
    // must change with it, or the default would be serialized or a nondefault value lost.
    if (this.offscreenIndicatorColour != "FFFFFFFF")
    {
      _output.Write(3, this.offscreenIndicatorColour);
    }
    if (this.offscreenIndicatorSpriteName != "AstralSmall")
    {
      _output.Write(4, this.offscreenIndicatorSpriteName);
    }
    if (this.shouldSpawnOffscreenNode != false)
    {
      _output.Write(5, this.shouldSpawnOffscreenNode);
    }
    if (this.mapUpdateFrequencySecs != 0.5f)
    {
      _output.Write(6, this.mapUpdateFrequencySecs);
    }
  }
}

}
