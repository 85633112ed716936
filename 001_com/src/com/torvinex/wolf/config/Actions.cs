/*
 * Defines configurable game actions as BaseAction subclasses, each holding a few public settings
 * and writing them to and reading them from a tagged binary stream. Every class uses the same
 * two-level layout: BaseAction's fields are handled at the outer level, and the subclass's own
 * fields travel inside one nested object under a tag that names the subclass. A private _rwself
 * flag tells ReadKey and Write which level they are on; it is raised just before the nested read
 * or write and lowered just after. Fields still equal to their defaults are not written, so on
 * read they keep their initializer values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
using raksha;
using JsonFx.Json;
using Fabric;
using TorviNex.Lang;

namespace com.torvinex.wolf.config
{
  /// <summary><b>Action:</b> Sets the state of a player switch.</summary>
  public class SetSwitchAction : BaseAction
  {
    /// <summary>
    /// Id of the player switch that the key property resolves; an empty id is not written and reads
    /// back as the empty initializer.
    /// </summary>
    [DefaultValue("")] public string key_id = string.Empty;
    /// <summary>
    /// Cached result of the GameConfig lookup for key_id, filled only by the key getter.
    /// </summary>
    private PlayerSwitch _key;
    /// <summary>
    /// Defaults to true, so only a false value is ever written.
    /// </summary>
    [DefaultValue(true)] public bool value = true;

    /// <summary>
    /// Must be false outside the nested read or write, because both ReadKey and Write branch on it
    /// to choose between the outer and inner level.
    /// </summary>
    private bool _rwself;  // True if we are reading or writing ourselves

    public SetSwitchAction() : base()
    {
    }

    public SetSwitchAction(RakshaRoot root) : base(root)
    {
    }

    /// <summary>
    /// JsonIgnore keeps the resolved switch out of JSON, so only key_id is stored; the getter asks
    /// GameConfig again whenever _IsPropertyDirty reports the cache out of step with key_id, and
    /// otherwise returns the cached switch.
    /// </summary>
    [JsonIgnore]
    public PlayerSwitch key { get {
      if (_IsPropertyDirty(_key, key_id)) {
        _key = GetDb<GameConfig>().GetPlayerSwitcheById(key_id);
      }
      return _key;
    } }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      // Inner level: these keys belong to this class's nested object, so 1 and 2 mean key_id and
      // value here, not base class fields.
      if (_rwself) {
        switch(_key) {
          case 1:
            this.key_id = _input.ReadString();
            break;
          case 2:
            this.value = _input.ReadBool();
            break;
          // Unknown inner keys are skipped so the stream stays aligned past fields this class does
          // not handle.
          default: 
            _input.Skip();
            break;
          }
          // Returning here keeps inner keys from ever reaching the outer switch or the base class.
          return;
      }
      switch(_key) {
        // Tag 13 marks the nested object with this class's fields. The flag is raised for the
        // length of ReadObject(this) so the keys it delivers take the inner branch above, then
        // lowered so later outer keys go to the base class.
        case 13:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          // Any other outer key is treated as a base class field.
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      // Outer call: base fields go first, then this class's fields as one nested object under tag
      // 13, the same tag ReadKey looks for.
      if (!_rwself) {
        base.Write(_output);
        // While the flag is set, a call back into Write takes the path below and emits only this
        // class's fields.
        _rwself = true;
        _output.Write(13u, this);
        _rwself = false;
        return;
      }
      // Null and empty ids are both left out; either one reads back as the empty initializer.
      if (!string.IsNullOrEmpty(key_id)) {
        _output.Write(1u, this.key_id);
      }
      // Example: with value false, key 2 is written and reads back false; with value true nothing
      // is written and the reader keeps the initializer true.
      if (value != true) {
        _output.Write(2u, this.value);
      }
    }
  } // class SetSwitchAction

  /// <summary><b>Action:</b> Hide some HUD elements.</summary>
  public class SetHudAction : BaseAction
  {
    /// <summary>
    /// HudType.NoHud is the default and the one value Write leaves out.
    /// </summary>
    [DefaultValue(HudType.NoHud)] public HudType type;
    [DefaultValue(true)] public bool canExit = true;
    [DefaultValue(false)] public bool hidden;

    private bool _rwself;  // True if we are reading or writing ourselves

    public SetHudAction() : base()
    {
    }

    public SetHudAction(RakshaRoot root) : base(root)
    {
    }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 5:
            // The enum arrives as an unsigned integer and is cast through int back to HudType, the
            // reverse of how Write stores it.
            this.type = (HudType)(int)_input.ReadUint();
            break;
          case 6:
            this.canExit = _input.ReadBool();
            break;
          case 7:
            this.hidden = _input.ReadBool();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 16 wraps this class's fields; the flag routes keys 5 to 7 to the inner switch above.
        case 16:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(16u, this);
        _rwself = false;
        return;
      }
      // Each field is compared with its own default: type with NoHud, canExit with true and hidden
      // with false, so an action with all defaults writes an empty nested object.
      if (type != HudType.NoHud) {
        _output.Write(5u, (uint)(int)this.type);
      }
      if (canExit != true) {
        _output.Write(6u, this.canExit);
      }
      if (hidden != false) {
        _output.Write(7u, this.hidden);
      }
    }
  } // class SetHudAction

  /// <summary><b>Action:</b> Sets the zone where player is allowed to deploy troops.</summary>
  public class SetDeployZone : BaseAction
  {
    /// <summary>
    /// Either range may be null; a null range is not written and reads back null.
    /// </summary>
    [DefaultValue(null)] public IntRange x;
    [DefaultValue(null)] public IntRange y;

    private bool _rwself;  // True if we are reading or writing ourselves

    public SetDeployZone() : base()
    {
    }

    public SetDeployZone(RakshaRoot root) : base(root)
    {
    }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            // Each range is read as its own nested IntRange object under its key.
            this.x = (IntRange)_input.ReadObject(typeof(IntRange));
            break;
          case 2:
            this.y = (IntRange)_input.ReadObject(typeof(IntRange));
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 28 wraps the two ranges.
        case 28:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(28u, this);
        _rwself = false;
        return;
      }
      // Ranges are written only when present; presence, not content, decides.
      if (x != null) {
        _output.Write(1u, this.x);
      }
      if (y != null) {
        _output.Write(2u, this.y);
      }
    }
  } // class SetDeployZone

  /// <summary><b>Action:</b> This action removes a UiPrefab from the scene.</summary>
  public class RemoveUiPrefabAction : BaseAction
  {
    /// <summary>
    /// Id of the UI prefab to remove; left out when empty.
    /// </summary>
    [DefaultValue("")] public string id = string.Empty;

    private bool _rwself;  // True if we are reading or writing ourselves

    public RemoveUiPrefabAction() : base()
    {
    }

    public RemoveUiPrefabAction(RakshaRoot root) : base(root)
    {
    }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.id = _input.ReadString();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 33 wraps the single id field.
        case 33:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(33u, this);
        _rwself = false;
        return;
      }
      if (!string.IsNullOrEmpty(id)) {
        _output.Write(1u, this.id);
      }
    }
  } // class RemoveUiPrefabAction

  /// <summary><b>Action:</b> Rename one of the duty officer names.</summary>
  public class RandomNameAction : BaseAction
  {


    /// <summary>
    /// No fields of its own, but the flag still lets the nested object be read and written like the
    /// other actions.
    /// </summary>
    private bool _rwself;  // True if we are reading or writing ourselves

    public RandomNameAction() : base()
    {
    }

    public RandomNameAction(RakshaRoot root) : base(root)
    {
    }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          // Every inner key is skipped, since the class stores nothing.
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 46 marks this action's nested object, which carries no fields.
        case 46:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      // Only the outer call does work: base fields, then an empty nested object under tag 46; an
      // inner call skips this branch and writes nothing.
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(46u, this);
        _rwself = false;
        return;
      }
    }
  } // class RandomNameAction

  /// <summary><b>Action:</b> Causes a <a href="PopupPrompt.html">PopupPrompt</a> to become visible if it was previously dormant.</summary>
  public class PromptAction : BaseAction
  {
    [DefaultValue("")] public string prefab_id = string.Empty;
    private UnityAsset _prefab;
    [DefaultValue(false)] public bool tappable;
    /// <summary>
    /// onClosed and strings start as empty arrays rather than null.
    /// </summary>
    public ActionItem[] onClosed = new ActionItem[0];
    public string[] strings = new string[0];
    [DefaultValue("")] public string titan_id = string.Empty;
    private TitanTemplate _titan;
    [DefaultValue(false)] public bool pause;
    /// <summary>
    /// Offsets and viewport values default to 0 and are written only when nonzero.
    /// </summary>
    [DefaultValue(0F)] public float offsetX;
    [DefaultValue(0F)] public float offsetY;
    [DefaultValue(false)] public bool once;
    [DefaultValue(0F)] public float viewportX;
    [DefaultValue(0F)] public float viewportY;

    private bool _rwself;  // True if we are reading or writing ourselves

    public PromptAction() : base()
    {
    }

    public PromptAction(RakshaRoot root) : base(root)
    {
    }

    /// <summary>
    /// Resolves prefab_id through GetUnityAssetById, caching the asset until _IsPropertyDirty
    /// reports it stale.
    /// </summary>
    [JsonIgnore]
    public UnityAsset prefab { get {
      if (_IsPropertyDirty(_prefab, prefab_id)) {
        _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
      }
      return _prefab;
    } }

    [JsonIgnore]
    public TitanTemplate titan { get {
      if (_IsPropertyDirty(_titan, titan_id)) {
        _titan = GetDb<GameConfig>().GetTitanById(titan_id);
      }
      return _titan;
    } }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.prefab_id = _input.ReadString();
            break;
          case 2:
            this.tappable = _input.ReadBool();
            break;
          case 3:
            // onClosed is read as a list of nested ActionItem objects.
            this.onClosed = (ActionItem[])_input.ReadObjects(typeof(ActionItem));
            break;
          case 4:
            this.strings = _input.ReadStrings();
            break;
          case 5:
            this.titan_id = _input.ReadString();
            break;
          case 6:
            this.pause = _input.ReadBool();
            break;
          // Key 7 has no case here, so it falls to Skip like any other unknown key.
          case 8:
            this.offsetX = _input.ReadFloat();
            break;
          case 9:
            this.offsetY = _input.ReadFloat();
            break;
          case 10:
            this.once = _input.ReadBool();
            break;
          case 11:
            this.viewportX = _input.ReadFloat();
            break;
          case 12:
            this.viewportY = _input.ReadFloat();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Outer tag 12 is this class's nested object. It shares the number 12 with viewportY, but
        // the flag keeps them apart because viewportY is read only at the inner level.
        case 12:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(12u, this);
        _rwself = false;
        return;
      }
      if (!string.IsNullOrEmpty(prefab_id)) {
        _output.Write(1u, this.prefab_id);
      }
      if (tappable != false) {
        _output.Write(2u, this.tappable);
      }
      // onClosed is written whenever it is non-null, even with no items.
      if (onClosed != null) {
        _output.Write(3u, this.onClosed);
      }
      // strings has no check and is written even when it is empty.
      _output.Write(4u, this.strings);
      if (!string.IsNullOrEmpty(titan_id)) {
        _output.Write(5u, this.titan_id);
      }
      if (pause != false) {
        _output.Write(6u, this.pause);
      }
      // Floats are compared exactly with 0, so any nonzero value, however small, is written.
      if (offsetX != 0F) {
        _output.Write(8u, this.offsetX);
      }
      if (offsetY != 0F) {
        _output.Write(9u, this.offsetY);
      }
      if (once != false) {
        _output.Write(10u, this.once);
      }
      if (viewportX != 0F) {
        _output.Write(11u, this.viewportX);
      }
      if (viewportY != 0F) {
        _output.Write(12u, this.viewportY);
      }
    }
  } // class PromptAction

  /// <summary><b>Action:</b> Sets whether our world should be paused.</summary>
  public class WorldPauseAction : BaseAction
  {
    /// <summary>
    /// Defaults to false, so only a true value is written.
    /// </summary>
    [DefaultValue(false)] public bool pause;

    private bool _rwself;  // True if we are reading or writing ourselves

    public WorldPauseAction() : base()
    {
    }

    public WorldPauseAction(RakshaRoot root) : base(root)
    {
    }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.pause = _input.ReadBool();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 20 wraps the single pause field.
        case 20:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(20u, this);
        _rwself = false;
        return;
      }
      if (pause != false) {
        _output.Write(1u, this.pause);
      }
    }
  } // class WorldPauseAction

  /// <summary><b>Action:</b> Causes the "Choose Advisor" wizard to be displayed right now.</summary>
  public class ChooseAdvisorAction : BaseAction
  {
    /// <summary>
    /// Id of the titan, resolved by the titan property through GetTitanById.
    /// </summary>
    [DefaultValue("")] public string titan_id = string.Empty;
    private TitanTemplate _titan;

    private bool _rwself;  // True if we are reading or writing ourselves

    public ChooseAdvisorAction() : base()
    {
    }

    public ChooseAdvisorAction(RakshaRoot root) : base(root)
    {
    }

    /// <summary>
    /// Looks the titan up again only when _IsPropertyDirty reports the cache out of step with
    /// titan_id.
    /// </summary>
    [JsonIgnore]
    public TitanTemplate titan { get {
      if (_IsPropertyDirty(_titan, titan_id)) {
        _titan = GetDb<GameConfig>().GetTitanById(titan_id);
      }
      return _titan;
    } }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.titan_id = _input.ReadString();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 45 wraps the single titan_id field.
        case 45:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(45u, this);
        _rwself = false;
        return;
      }
      if (!string.IsNullOrEmpty(titan_id)) {
        _output.Write(1u, this.titan_id);
      }
    }
  } // class ChooseAdvisorAction

  /// <summary><b>Action:</b> Zooms the camera to a field of view over a number of seconds.</summary>
  public class ZoomCameraAction : BaseAction
  {
    /// <summary>
    /// fov and seconds both default to 0, so an action read without them has both at 0.
    /// </summary>
    [DefaultValue(0F)] public float fov;
    [DefaultValue(0F)] public float seconds;

    private bool _rwself;  // True if we are reading or writing ourselves

    public ZoomCameraAction() : base()
    {
    }

    public ZoomCameraAction(RakshaRoot root) : base(root)
    {
    }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.fov = _input.ReadFloat();
            break;
          case 2:
            this.seconds = _input.ReadFloat();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 29 wraps fov and seconds.
        case 29:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(29u, this);
        _rwself = false;
        return;
      }
      // Each value is written only when nonzero; for example, fov 40 and seconds 0 give key 1
      // alone.
      if (fov != 0F) {
        _output.Write(1u, this.fov);
      }
      if (seconds != 0F) {
        _output.Write(2u, this.seconds);
      }
    }
  } // class ZoomCameraAction

  /// <summary><b>Action:</b> This action Activates or Deactivates Ui Elements set up in the ready ui controller.</summary>
  public class ActivateUiAction : BaseAction
  {
    /// <summary>
    /// Key of the UI element to change; show defaults to false and is written only when true.
    /// </summary>
    [DefaultValue("")] public string uiKey = string.Empty;
    [DefaultValue(false)] public bool show;

    private bool _rwself;  // True if we are reading or writing ourselves

    public ActivateUiAction() : base()
    {
    }

    public ActivateUiAction(RakshaRoot root) : base(root)
    {
    }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.uiKey = _input.ReadString();
            break;
          case 2:
            this.show = _input.ReadBool();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 34 wraps uiKey and show.
        case 34:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(34u, this);
        _rwself = false;
        return;
      }
      if (!string.IsNullOrEmpty(uiKey)) {
        _output.Write(1u, this.uiKey);
      }
      if (show != false) {
        _output.Write(2u, this.show);
      }
    }
  } // class ActivateUiAction

  /// <summary><b>Action:</b> This action adds a UiPrefab to the scene.</summary>
  public class AddUiPrefabAction : BaseAction
  {
    /// <summary>
    /// id is written under key 1 and prefab_id under key 2; only prefab_id is resolved, through the
    /// prefab property.
    /// </summary>
    [DefaultValue("")] public string id = string.Empty;
    [DefaultValue("")] public string prefab_id = string.Empty;
    private UnityAsset _prefab;

    private bool _rwself;  // True if we are reading or writing ourselves

    public AddUiPrefabAction() : base()
    {
    }

    public AddUiPrefabAction(RakshaRoot root) : base(root)
    {
    }

    /// <summary>
    /// Resolves prefab_id through GetUnityAssetById and caches the asset until _IsPropertyDirty
    /// reports it stale.
    /// </summary>
    [JsonIgnore]
    public UnityAsset prefab { get {
      if (_IsPropertyDirty(_prefab, prefab_id)) {
        _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
      }
      return _prefab;
    } }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.id = _input.ReadString();
            break;
          case 2:
            this.prefab_id = _input.ReadString();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 27 wraps id and prefab_id.
        case 27:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(27u, this);
        _rwself = false;
        return;
      }
      if (!string.IsNullOrEmpty(id)) {
        _output.Write(1u, this.id);
      }
      if (!string.IsNullOrEmpty(prefab_id)) {
        _output.Write(2u, this.prefab_id);
      }
    }
  } // class AddUiPrefabAction

  /// <summary><b>Action:</b> Prompts the user to allow to our access notifications via PushPermissions Plugin</summary>
  public class AskForPushPermissionAction : BaseAction
  {


    /// <summary>
    /// No fields of its own; as with RandomNameAction the nested object is always empty.
    /// </summary>
    private bool _rwself;  // True if we are reading or writing ourselves

    public AskForPushPermissionAction() : base()
    {
    }

    public AskForPushPermissionAction(RakshaRoot root) : base(root)
    {
    }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 48 marks this action's nested object; inner keys are all skipped.
        case 48:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      // Writes base fields and an empty nested object under tag 48; the inner call adds nothing.
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(48u, this);
        _rwself = false;
        return;
      }
    }
  } // class AskForPushPermissionAction

  /// <summary><b>Action:</b> Records an event for analytics purposes.</summary>
  public class AnalyticAction : BaseAction
  {
    [DefaultValue("")] public string eventName = string.Empty;
    /// <summary>
    /// Starts as an empty array rather than null.
    /// </summary>
    public KeyValuePair[] parameters = new KeyValuePair[0];

    private bool _rwself;  // True if we are reading or writing ourselves

    public AnalyticAction() : base()
    {
    }

    public AnalyticAction(RakshaRoot root) : base(root)
    {
    }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.eventName = _input.ReadString();
            break;
          case 2:
            // Parameters are read as a list of nested KeyValuePair objects.
            this.parameters = (KeyValuePair[])_input.ReadObjects(typeof(KeyValuePair));
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Tag 39 wraps eventName and parameters.
        case 39:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(39u, this);
        _rwself = false;
        return;
      }
      if (!string.IsNullOrEmpty(eventName)) {
        _output.Write(1u, this.eventName);
      }
      // parameters is written whenever it is non-null, so an empty array still produces key 2.
      if (parameters != null) {
        _output.Write(2u, this.parameters);
      }
    }
  } // class AnalyticAction
} // namespace com.torvinex.wolf.config
