/*
 * Extends QuestTemplate with one requirement id that travels in its own nested section under key
 * 10, written after the base fields. The private _rwself flag tells ReadKey and Write whether they
 * are handling that section, whose key 1 is requirement_id, or the outer QuestTemplate keys.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class RequirementQuest : QuestTemplate
    {
        // Default: ""
        [DefaultValue("")]
        public string requirement_id = string.Empty;
        private RequirementTemplate _requirement;

        public RequirementQuest()
            : base()
        {
        }

        public RequirementQuest(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        [global::JsonFx.Json.JsonIgnore]
        public RequirementTemplate requirement {
            get{
                if (this._IsPropertyDirty(_requirement, requirement_id)) {
                    _requirement = this.GetDb<GameConfig>().GetRequirementById(requirement_id);
                }
                return _requirement;
            }
        }
        
        private bool _rwself = false;

        protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
        {
            if (_rwself) {
                switch(_key) {
                case 1: {
                    // Default: ""
                        this.requirement_id = _input.ReadString();
                        break;
                    }
                default: {
                    _input.Skip();
                    break;
                }
                }
            } else {
                switch(_key) {
                // Opens the section: with _rwself set, ReadObject(this) feeds the nested keys back
                // into this method, so nested key 1 fills requirement_id instead of the quest id.
                case 10: {
                      _rwself = true;
                      _input.ReadObject(this);
                      _rwself = false;
                      break;
                }
                default: {
                    base.ReadKey(_key, _input);
                    break;
                }
                }
            }
        }

        public override void Write(global::raksha.ProtoOutput _output)
        {
            // Example: with id "q" and requirement_id "r", this writes key 1 = "q" and the other
            // base keys, then key 10 holding key 1 = "r".
            if (!_rwself) {
                base.Write(_output);
                _rwself = true;
                _output.Write(10, this);
                _rwself = false;
            } else {
                if(!string.IsNullOrEmpty(requirement_id)) {
                    _output.Write(1, requirement_id);
                }
            }
        }
    }
}
