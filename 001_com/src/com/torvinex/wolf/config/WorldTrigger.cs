/*
 * Describes a named trigger that links a list of world events and an optional requirement to a
 * list of actions. ReadKey and Write move these on the keyed stream. The requirement is resolved
 * from its id through the GameConfig database when it is needed.
 */
using System;
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class WorldTrigger : RakshaItem {

        [DefaultValue("")]
        public string name = String.Empty;

        /// <summary>
        /// Elements can be any WorldEvent subclass. ReadKey passes WorldEvent.ReadAndCreate to
        /// ReadObjects so that the concrete type is chosen from the stream.
        /// </summary>
        public WorldEvent[] events = new WorldEvent[0];

        [DefaultValue("")]
        public string requirement_id = String.Empty;
        private RequirementTemplate _requirement = null;

        public BaseAction[] actions = new BaseAction[0];


        public WorldTrigger() {
        }

        public WorldTrigger(RakshaRoot root)
                : base(root) {
        }


        #region Derived Properties

        /// <summary>
        /// The lookup by requirement_id runs only when _IsPropertyDirty returns true for the cached
        /// template and the id. Otherwise the cached object is returned.
        /// </summary>
        [JsonIgnore]
        public RequirementTemplate requirement {
            get {
                if (_IsPropertyDirty(_requirement, requirement_id)) {
                    _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
                }
                return _requirement;
            }
        }

        #endregion


        #region Reading and Writing

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
            case 1:
                name = _input.ReadString();
                return;
            case 5:
                events = (WorldEvent[])_input.ReadObjects(typeof(WorldEvent), WorldEvent.ReadAndCreate);
                return;
            case 6:
                requirement_id = _input.ReadString();
                return;
            case 7:
                actions = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
                return;
            default:
                _input.Skip();
                return;
            }
        }

        /// <summary>
        /// Arrays are sent whenever they are non-null, even if empty. The name and requirement id
        /// are sent only when non-empty.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (!String.IsNullOrEmpty(name)) {
                _output.Write(1, name);
            }
            if (events != null) {
                _output.Write(5, events);
            }
            if (!String.IsNullOrEmpty(requirement_id)) {
                _output.Write(6, requirement_id);
            }
            if (actions != null) {
                _output.Write(7, actions);
            }
        }

        #endregion

    }
}
