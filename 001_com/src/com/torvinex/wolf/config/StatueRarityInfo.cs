/*
 * Holds a rarity's name, colour string and base image reference under keys 1 to 3; baseImage is
 * resolved lazily through GetDb<GameConfig>() and cached in _baseImage.
 */
using System;
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;
using UnityEngine;


namespace com.torvinex.wolf.config
{
public class StatueRarityInfo : RakshaItem
{
  [DefaultValue("")]
  public string name = string.Empty;
  [DefaultValue("")]
  public string color = string.Empty;
  [DefaultValue("")]
  public string baseImage_id = string.Empty;
  [JsonIgnore]
  public UnityAsset baseImage { get { if (_IsPropertyDirty(_baseImage, baseImage_id)) { _baseImage = GetDb<GameConfig>().GetUnityAssetById(baseImage_id); } return _baseImage; }  }
  
  public StatueRarityInfo()
  {
  }

  public StatueRarityInfo(RakshaRoot root): base(root)
  {
  }

  private UnityAsset _baseImage;

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        name = _input.ReadString();
        break;
      }
      
      case 2:
      {
        color = _input.ReadString();
        break;
      }
      
      case 3:
      {
        baseImage_id = _input.ReadString();
        break;
      }
      
      default:
      {
        _input.Skip();
        break;
      }
    }
  }

  /// <summary>
  /// Each field is written only when non-empty. name uses a plain comparison with string.Empty,
  /// while color and baseImage_id use String.IsNullOrEmpty.
  /// </summary>
  public override void Write(ProtoOutput _output)
  {
    if (this.name != string.Empty)
    {
      _output.Write(1, this.name);
    }
    if (!String.IsNullOrEmpty(this.color))
    {
      _output.Write(2, this.color);
    }
    if (!String.IsNullOrEmpty(this.baseImage_id))
    {
      _output.Write(3, this.baseImage_id);
    }
  }
}

}
