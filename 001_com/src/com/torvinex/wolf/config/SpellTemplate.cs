/*
 * Holds one spell's configuration record and converts it to and from a keyed binary stream.
 * ReadKey is called once per key and assigns the matching field, and Write emits the fields under
 * the same key numbers. Fields ending in _id store references as strings. The matching JsonIgnore
 * properties resolve them lazily through GetDb<GameConfig>() and cache the result in the private
 * fields further down. Write leaves out values equal to their defaults, so a reader that never
 * sees a key keeps the field initializer.
 */
using System;
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;
using UnityEngine;


namespace com.torvinex.wolf.config
{
public class SpellTemplate : RakshaItem
{
  public string id = string.Empty;
  [DefaultValue(0)]
  public int mana = 0;
  public string[] abilities_id = new string[0];
  [JsonIgnore]
  public AbilityTemplate[] abilities { get { if (_abilities == null) { _abilities = GetDb<GameConfig>().GetAbilitiesList(abilities_id); } return _abilities; } }
  [DefaultValue("")]
  public string name = string.Empty;
  [DefaultValue("")]
  public string uiImage_id = string.Empty;
  [JsonIgnore]
  public UnityAsset uiImage { get { if (_IsPropertyDirty(_uiImage, uiImage_id)) { _uiImage = GetDb<GameConfig>().GetUnityAssetById(uiImage_id); } return _uiImage; }  }
  public SpellLevel[] levels = new SpellLevel[0];
  public string[] tags = new string[0];
  [DefaultValue("")]
  public string flavourText = string.Empty;
  [DefaultValue("")]
  public string detailText = string.Empty;
  public DamageInfo[] displayDamages = new DamageInfo[0];
  public float[] displayDurations = new float[0];
  [DefaultValue("")]
  public string precastEffect_id = string.Empty;
  [JsonIgnore]
  public UnityAsset precastEffect { get { if (_IsPropertyDirty(_precastEffect, precastEffect_id)) { _precastEffect = GetDb<GameConfig>().GetUnityAssetById(precastEffect_id); } return _precastEffect; }  }
  [DefaultValue(false)]
  public bool pickOneRandomAbility = false;
  [DefaultValue("")]
  public string spellCurve_id = string.Empty;
  [JsonIgnore]
  public SpellCurve spellCurve { get { if (_IsPropertyDirty(_spellCurve, spellCurve_id)) { _spellCurve = GetDb<GameConfig>().GetSpellCurveById(spellCurve_id); } return _spellCurve; }  }
  [DefaultValue("")]
  public string streamingUiImage_id = string.Empty;
  [JsonIgnore]
  public ScalingSprite streamingUiImage { get { if (_IsPropertyDirty(_streamingUiImage, streamingUiImage_id)) { _streamingUiImage = GetDb<GameConfig>().GetScalingSpriteById(streamingUiImage_id); } return _streamingUiImage; }  }
  
  public SpellTemplate()
  {
  }

  public SpellTemplate(RakshaRoot root): base(root)
  {
  }

  /// <summary>
  /// Backing caches for the lazy properties; they are never read from or written to the stream.
  /// </summary>
  private AbilityTemplate[] _abilities;
  private UnityAsset _uiImage;
  private UnityAsset _precastEffect;
  private SpellCurve _spellCurve;
  private ScalingSprite _streamingUiImage;

  /// <summary>
  /// Each case must use the reader method paired with the writer call for that key in Write; for
  /// example, key 2 uses ReadIntZ against WriteZ.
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
        mana = _input.ReadIntZ();
        break;
      }
      
      case 3:
      {
        abilities_id = _input.ReadStrings();
        break;
      }
      
      case 4:
      {
        name = _input.ReadString();
        break;
      }
      
      case 5:
      {
        uiImage_id = _input.ReadString();
        break;
      }
      
      case 6:
      {
        // Nested records are read as a whole array of SpellLevel, replacing the empty default.
        levels = (SpellLevel[])_input.ReadObjects(typeof(SpellLevel));
        break;
      }
      
      case 7:
      {
        tags = _input.ReadStrings();
        break;
      }
      
      case 8:
      {
        flavourText = _input.ReadString();
        break;
      }
      
      case 9:
      {
        detailText = _input.ReadString();
        break;
      }
      
      case 11:
      {
        displayDamages = (DamageInfo[])_input.ReadObjects(typeof(DamageInfo));
        break;
      }
      
      case 12:
      {
        displayDurations = _input.ReadFloats();
        break;
      }
      
      case 15:
      {
        precastEffect_id = _input.ReadString();
        break;
      }
      
      case 16:
      {
        pickOneRandomAbility = _input.ReadBool();
        break;
      }
      
      case 17:
      {
        spellCurve_id = _input.ReadString();
        break;
      }
      
      case 18:
      {
        streamingUiImage_id = _input.ReadString();
        break;
      }
      
      // Unknown keys are skipped instead of rejected, so data carrying extra keys still loads.
      default:
      {
        _input.Skip();
        break;
      }
    }
  }

  public override void Write(ProtoOutput _output)
  {
    // id and the arrays at keys 3, 7 and 12 are written unconditionally, while the other fields
    // are omitted when equal to their defaults.
    _output.Write(1, this.id);
    if (this.mana != 0)
    {
      _output.WriteZ(2, this.mana);
    }
    _output.Write(3, this.abilities_id);
    // name is compared with plain inequality here, whereas the _id fields use
    // String.IsNullOrEmpty; an empty name is skipped, and the reader then keeps string.Empty.
    if (this.name != string.Empty)
    {
      _output.Write(4, this.name);
    }
    if (!String.IsNullOrEmpty(this.uiImage_id))
    {
      _output.Write(5, this.uiImage_id);
    }
    if (this.levels != null)
    {
      _output.Write(6, this.levels);
    }
    _output.Write(7, this.tags);
    if (this.flavourText != string.Empty)
    {
      _output.Write(8, this.flavourText);
    }
    if (this.detailText != string.Empty)
    {
      _output.Write(9, this.detailText);
    }
    if (this.displayDamages != null)
    {
      _output.Write(11, this.displayDamages);
    }
    _output.Write(12, this.displayDurations);
    if (!String.IsNullOrEmpty(this.precastEffect_id))
    {
      _output.Write(15, this.precastEffect_id);
    }
    if (this.pickOneRandomAbility != false)
    {
      _output.Write(16, this.pickOneRandomAbility);
    }
    if (!String.IsNullOrEmpty(this.spellCurve_id))
    {
      _output.Write(17, this.spellCurve_id);
    }
    if (!String.IsNullOrEmpty(this.streamingUiImage_id))
    {
      _output.Write(18, this.streamingUiImage_id);
    }
  }
}

}
