/*
 * Describes a statue record: its level, XP values, effect and material references, display text,
 * and image and tint settings. The record is serialized through ReadKey and Write, which share the
 * same key numbers. String _id fields are resolved lazily against GetDb<GameConfig>() by the
 * JsonIgnore properties, which cache into the private fields declared after the constructors.
 * Write omits zero numbers, empty ids and the default tint, and keys absent on read leave the
 * initializers in place.
 */
using System;
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;
using UnityEngine;


namespace com.torvinex.wolf.config
{
public class Statue : RakshaItem
{
  public string id = string.Empty;
  [DefaultValue(0)]
  public int level = 0;
  [DefaultValue("")]
  public string upgradePath_id = string.Empty;
  [JsonIgnore]
  public UpgradePath upgradePath { get { if (_IsPropertyDirty(_upgradePath, upgradePath_id)) { _upgradePath = GetDb<GameConfig>().GetUpgradePathById(upgradePath_id); } return _upgradePath; }  }
  [DefaultValue(0)]
  public int duplicateXp = 0;
  [DefaultValue(0)]
  public int upgradeXp = 0;
  public string[] globalBuildingEffects_id = new string[0];
  [JsonIgnore]
  public EffectTemplate[] globalBuildingEffects { get { if (_globalBuildingEffects == null) { _globalBuildingEffects = GetDb<GameConfig>().GetEffectsList(globalBuildingEffects_id); } return _globalBuildingEffects; } }
  public string[] targetableFlags = new string[0];
  [DefaultValue("")]
  public string duplicateMaterial_id = string.Empty;
  [JsonIgnore]
  public EnhanceMaterialTemplate duplicateMaterial { get { if (_IsPropertyDirty(_duplicateMaterial, duplicateMaterial_id)) { _duplicateMaterial = GetDb<GameConfig>().GetEnhanceMaterialById(duplicateMaterial_id); } return _duplicateMaterial; }  }
  [DefaultValue("")]
  public string description = string.Empty;
  [DefaultValue("")]
  public string backgroundImage_id = string.Empty;
  [JsonIgnore]
  public ScalingSprite backgroundImage { get { if (_IsPropertyDirty(_backgroundImage, backgroundImage_id)) { _backgroundImage = GetDb<GameConfig>().GetScalingSpriteById(backgroundImage_id); } return _backgroundImage; }  }
  [DefaultValue("")]
  public string vfxPrefab_id = string.Empty;
  [JsonIgnore]
  public UnityAsset vfxPrefab { get { if (_IsPropertyDirty(_vfxPrefab, vfxPrefab_id)) { _vfxPrefab = GetDb<GameConfig>().GetUnityAssetById(vfxPrefab_id); } return _vfxPrefab; }  }
  /// <summary>
  /// Serialized only when it differs from "FFFFFFFF"; a record written with that value reads back
  /// with it through the initializer.
  /// </summary>
  [DefaultValue("FFFFFFFF")]
  public string tint = "FFFFFFFF";
  [DefaultValue("")]
  public string tintedImage_id = string.Empty;
  [JsonIgnore]
  public UnityAsset tintedImage { get { if (_IsPropertyDirty(_tintedImage, tintedImage_id)) { _tintedImage = GetDb<GameConfig>().GetUnityAssetById(tintedImage_id); } return _tintedImage; }  }
  
  public Statue()
  {
  }

  public Statue(RakshaRoot root): base(root)
  {
  }

  private UpgradePath _upgradePath;
  private EffectTemplate[] _globalBuildingEffects;
  private EnhanceMaterialTemplate _duplicateMaterial;
  private ScalingSprite _backgroundImage;
  private UnityAsset _vfxPrefab;
  private UnityAsset _tintedImage;

  /// <summary>
  /// Key numbers here must match Write. The integer keys 2, 5 and 6 use ReadIntZ against WriteZ,
  /// and any key without a case, such as 4, falls to Skip.
  /// </summary>
  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        id = _input.ReadString();
        break;
      }
      
      case 2:
      {
        level = _input.ReadIntZ();
        break;
      }
      
      case 3:
      {
        upgradePath_id = _input.ReadString();
        break;
      }
      
      case 5:
      {
        duplicateXp = _input.ReadIntZ();
        break;
      }
      
      case 6:
      {
        upgradeXp = _input.ReadIntZ();
        break;
      }
      
      case 7:
      {
        globalBuildingEffects_id = _input.ReadStrings();
        break;
      }
      
      case 8:
      {
        targetableFlags = _input.ReadStrings();
        break;
      }
      
      case 9:
      {
        duplicateMaterial_id = _input.ReadString();
        break;
      }
      
      case 10:
      {
        description = _input.ReadString();
        break;
      }
      
      case 11:
      {
        backgroundImage_id = _input.ReadString();
        break;
      }
      
      case 12:
      {
        vfxPrefab_id = _input.ReadString();
        break;
      }
      
      case 13:
      {
        tint = _input.ReadString();
        break;
      }
      
      case 14:
      {
        tintedImage_id = _input.ReadString();
        break;
      }
      
      default:
      {
        // Unrecognised keys are consumed and discarded so the rest of the record can still be
        // read.
        _input.Skip();
        break;
      }
    }
  }

  public override void Write(ProtoOutput _output)
  {
    // id and the two string arrays at keys 7 and 8 are written every time; every other field is
    // guarded by a default check.
    _output.Write(1, this.id);
    if (this.level != 0)
    {
      _output.WriteZ(2, this.level);
    }
    if (!String.IsNullOrEmpty(this.upgradePath_id))
    {
      _output.Write(3, this.upgradePath_id);
    }
    if (this.duplicateXp != 0)
    {
      _output.WriteZ(5, this.duplicateXp);
    }
    if (this.upgradeXp != 0)
    {
      _output.WriteZ(6, this.upgradeXp);
    }
    _output.Write(7, this.globalBuildingEffects_id);
    _output.Write(8, this.targetableFlags);
    if (!String.IsNullOrEmpty(this.duplicateMaterial_id))
    {
      _output.Write(9, this.duplicateMaterial_id);
    }
    if (this.description != string.Empty)
    {
      _output.Write(10, this.description);
    }
    if (!String.IsNullOrEmpty(this.backgroundImage_id))
    {
      _output.Write(11, this.backgroundImage_id);
    }
    if (!String.IsNullOrEmpty(this.vfxPrefab_id))
    {
      _output.Write(12, this.vfxPrefab_id);
    }
    // Compared against the same literal as the initializer. Changing one without the other would
    // cause a default tint to be written, or a nondefault tint to be lost on read.
    if (this.tint != "FFFFFFFF")
    {
      _output.Write(13, this.tint);
    }
    if (!String.IsNullOrEmpty(this.tintedImage_id))
    {
      _output.Write(14, this.tintedImage_id);
    }
  }
}

}
