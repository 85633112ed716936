/*
 * Holds conditions on the squads selected: an IntRange for the number of squads, an IntRange for
 * squad size, a troop type id resolved lazily to an UpgradePath, and a flag requiring every squad
 * to be filled. These four fields form a nested message under key 23, written after the base
 * requirement fields and unpacked by ReadKey the same way.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class SquadSelectedRequirement : RequirementTemplate {
    [System.ComponentModel.DefaultValueAttribute(null)]
    public IntRange numberOfSquads = null;
    private UpgradePath _troopType;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String troopType_id = "";
    [System.ComponentModel.DefaultValueAttribute(null)]
    public IntRange squadSize = null;
    [System.ComponentModel.DefaultValueAttribute(false)]
    public Boolean requireAllSquadsFilled = false;
    /// <summary>
    /// True only inside the key-23 message; there, keys 1 to 4 map to the four own fields and any
    /// other key is skipped.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public SquadSelectedRequirement(): base() {}
    public SquadSelectedRequirement(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public UpgradePath troopType {
      get {
        // The UpgradePath is fetched from the game config only when the base helper reports the
        // cache dirty against troopType_id.
        if (_IsPropertyDirty(_troopType, troopType_id)) {
          _troopType = GetDb<GameConfig>().GetUpgradePathById(troopType_id);
        }
        return _troopType;
      }
    }
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          // Each range is read as a new IntRange object, and a missing key leaves the field null.
          case 1: numberOfSquads = (IntRange) _input.ReadObject(typeof(IntRange)); break;
          case 2: troopType_id = _input.ReadString(); break;
          case 3: squadSize = (IntRange) _input.ReadObject(typeof(IntRange)); break;
          case 4: requireAllSquadsFilled = _input.ReadBool(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 23) {
        _rwself = true;
        _input.ReadObject(this);
        _rwself = false;
      } else {
        base.ReadKey(_key, _input);
      }
    }
    public override void Write(ProtoOutput _output) {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(23, this);
        _rwself = false;
      } else {
        // Null ranges are omitted, so code that uses numberOfSquads or squadSize must allow for
        // either being null after a read.
        if (numberOfSquads != null) {
          _output.Write(1, numberOfSquads);
        }
        if (!string.IsNullOrEmpty(troopType_id)) {
          _output.Write(2, troopType_id);
        }
        if (squadSize != null) {
          _output.Write(3, squadSize);
        }
        // Only true is written, so a missing key 4 means false.
        if (requireAllSquadsFilled) {
          _output.Write(4, requireAllSquadsFilled);
        }
      }
    }
  }
}
