/*
 * Adds a waitUntil requirement id to a timeline step, resolved on demand through
 * GetRequirementById. As with the bundle step, _rwself switches ReadKey and Write between the
 * outer base fields and the nested message at key 11 that holds waitUntil_id.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class InAppPurchaseTimelineStepWait : InAppPurchaseTimelineStep
    {
        [DefaultValue("")]
        public string waitUntil_id = string.Empty;

        public InAppPurchaseTimelineStepWait()
            : base()
        {
        }

        public InAppPurchaseTimelineStepWait(RakshaRoot root)
            : base(root)
        {
        }

        private RequirementTemplate _waitUntil;
        [JsonIgnore]
        public RequirementTemplate waitUntil
        {
            get
            {
                if (_IsPropertyDirty(_waitUntil, waitUntil_id))
                    _waitUntil = GetDb<GameConfig>().GetRequirementById(waitUntil_id);
                return _waitUntil;
            }
        }

        private bool _rwself;
        override protected void ReadKey(int _key, ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        waitUntil_id = _input.ReadString();
                        break;
                    default:
                        _input.Skip();
                        break;
                }
            }
            else if (_key == 11)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
            }
            else
                base.ReadKey(_key, _input);
        }

        override public void Write(ProtoOutput _output)
        {
            // Order matters: base fields are written first, then key 11 with the flag set. The
            // flag is cleared afterwards so a later Write starts again at the outer level.
            if (_rwself == false)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(11, this);
                _rwself = false;
            }
            else
            {
                if (waitUntil_id != null && waitUntil_id != string.Empty)
                    _output.Write(1, waitUntil_id);
            }
        }
    }
}
