/*
 * Extends QuestTemplate with a time window, a stat id and value, and a difficulty, written as a
 * nested section under key 17 after the base fields. A private _rwself flag switches ReadKey and
 * Write between the outer QuestTemplate keys and the section's keys 1 to 5, using the same
 * layering as RequirementQuest uses with key 10.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class TimedQuest : QuestTemplate
    {
        // Default: 0
        [DefaultValue(0f)]
        public ulong startTime;
        // Default: 0
        [DefaultValue(0f)]
        public ulong endTime;
        // Default: ""
        [DefaultValue("")]
        public string statId = string.Empty;
        // Default: 0
        [DefaultValue(0L)]
        public uint statValue;
        // Default: 0
        [DefaultValue(0L)]
        public uint difficulty;

        public TimedQuest()
            : base()
        {
        }

        public TimedQuest(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        /// <summary>
        /// Set only while the key 17 section is being read or written; outside the section, every
        /// key except 17 goes to QuestTemplate.
        /// </summary>
        private bool _rwself = false;

        protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
        {
            // Inside the section, keys 1 to 5 reuse numbers that mean other fields outside it; key
            // 1 here is startTime, not the quest id.
            if (_rwself) {
                switch(_key) {
                case 1: {
                    // Default: 0
                    
                    startTime = _input.ReadUlong();
                    break;
                }
                case 2: {
                    // Default: 0
                    
                    endTime = _input.ReadUlong();
                    break;
                }
                case 3: {
                    // Default: ""
                    
                    statId = _input.ReadString();
                    break;
                }
                case 4: {
                    // Default: 0
                    
                    statValue = _input.ReadUint();
                    break;
                }
                case 5: {
                    // Default: 0
                    
                    difficulty = _input.ReadUint();
                    break;
                }
                default: {
                    _input.Skip();
                    break;
                }
                }
            } else {
                switch(_key) {
                // Opens the section: ReadObject(this) with the flag set routes the nested keys to
                // the branch above, and the flag is cleared afterwards so later outer keys reach
                // the base class.
                case 17: {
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
            // Base fields come first and key 17 follows; key 17 is what
            // QuestTemplate.ReadAndCreate looks for to build a TimedQuest.
            if (!_rwself) {
                base.Write(_output);
                _rwself = true;
                _output.Write(17, this);
                _rwself = false;
            } else {
                // Zero times and values are omitted inside the section, but Write(17, this) above
                // is still called even when every field here is zero or empty.
                if(startTime != 0) {
                    _output.Write(1, startTime);
                }
                if(endTime != 0) {
                    _output.Write(2, endTime);
                }
                if(!string.IsNullOrEmpty(statId)) {
                    _output.Write(3, statId);
                }
                if(statValue != 0) {
                    _output.Write(4, statValue);
                }
                if(difficulty != 0) {
                    _output.Write(5, difficulty);
                }
            }
        }
    }
}
