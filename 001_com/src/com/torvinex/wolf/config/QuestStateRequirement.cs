/*
 * Holds a requirement that a quest be in a given state: a quest id, resolved lazily to a quest
 * template from the game config, and a QuestStates value. Both sit in a nested message under key
 * 29 after the base requirement fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class QuestStateRequirement : RequirementTemplate {
    private QuestTemplate _quest;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String quest_id = "";
    [System.ComponentModel.DefaultValueAttribute(QuestStates.Hidden)]
    public QuestStates state = QuestStates.Hidden;
    /// <summary>
    /// Routes the keys inside the key-29 message to quest_id and state while it is true.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public QuestStateRequirement(): base() {}
    public QuestStateRequirement(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public QuestTemplate quest {
      get {
        // A config lookup happens only when the base helper reports the cache dirty against
        // quest_id; otherwise the cached template is returned.
        if (_IsPropertyDirty(_quest, quest_id)) {
          _quest = GetDb<GameConfig>().GetQuestById(quest_id);
        }
        return _quest;
      }
    }
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          case 1: quest_id = _input.ReadString(); break;
          case 2: state = (QuestStates) _input.ReadUint(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 29) {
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
        _output.Write(29, this);
        _rwself = false;
      } else {
        if (!string.IsNullOrEmpty(quest_id)) {
          _output.Write(1, quest_id);
        }
        // state is written as its unsigned value only when that value is non-zero; when key 2 is
        // absent on read, state keeps its Hidden initializer.
        if (state != 0) {
          _output.Write(2, (UInt32) state);
        }
      }
    }
  }
}
