/*
 * Pairs a TimedThemeType with a prefab reference, which is resolved lazily through
 * GetDb<GameConfig>() and cached in _prefab; the two are serialized under keys 1 and 2.
 */
using System;
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;
using UnityEngine;


namespace com.torvinex.wolf.config
{
public class ThemedCanvasConfig : RakshaItem
{
  [DefaultValue(TimedThemeType.Halloween)]
  public TimedThemeType themeType = TimedThemeType.Halloween;
  [DefaultValue("")]
  public string prefab_id = string.Empty;
  [JsonIgnore]
  public UnityAsset prefab { get { if (_IsPropertyDirty(_prefab, prefab_id)) { _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id); } return _prefab; }  }
  
  public ThemedCanvasConfig()
  {
  }

  public ThemedCanvasConfig(RakshaRoot root): base(root)
  {
  }

  private UnityAsset _prefab;

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        // The enum travels as a uint; when key 1 is absent, themeType keeps its Halloween
        // initializer.
        themeType = (TimedThemeType)_input.ReadUint();
        break;
      }
      
      case 2:
      {
        prefab_id = _input.ReadString();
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
    // Halloween is the default, so it is never written; any other theme, for example one with
    // underlying value 2, goes out as the uint 2.
    if (this.themeType != TimedThemeType.Halloween)
    {
      _output.Write(1, (uint)this.themeType);
    }
    if (!String.IsNullOrEmpty(this.prefab_id))
    {
      _output.Write(2, this.prefab_id);
    }
  }
}

}
