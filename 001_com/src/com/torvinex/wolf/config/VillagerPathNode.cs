/*
 * Describes one node in a graph of villager paths: a position with a facing, links to other nodes
 * by id, and abilities that may play there. ReadKey and Write move the fields on the keyed stream.
 * The links and abilities properties turn the id lists into objects through the GameConfig
 * database on first use.
 */
using System;
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class VillagerPathNode : RakshaItem {

        /// <summary>
        /// Unlike most fields, id has no default test and is always written under key 1, whether
        /// empty or not.
        /// </summary>
        public string id = String.Empty;

        [DefaultValue(0F)]
        public float x = 0F;

        [DefaultValue(0F)]
        public float y = 0F;

        [DefaultValue(0F)]
        public float facing = 0F;

        /// <summary>
        /// Holds the ids of the nodes this node connects to. It is always written under key 6, even
        /// as an empty array.
        /// </summary>
        public string[] links_id = new string[0];
        private VillagerPathNode[] _links = null;

        [DefaultValue(false)]
        public bool entry = false;

        [DefaultValue(false)]
        public bool returnable = false;

        /// <summary>
        /// Because the defaults below are 0.25 and 1, Write compares against those values rather
        /// than zero. For example, a posRange of 0 is written, but 0.25 is not.
        /// </summary>
        [DefaultValue(0.25F)]
        public float posRange = 0.25F;

        public string[] abilities_id = new string[0];
        private AbilityTemplate[] _abilities = null;

        [DefaultValue(1F)]
        public float abilityChance = 1F;

        [DefaultValue(1)]
        public int priorityPaths = 1;

        /// <summary>
        /// z uses key 13 and is read and written last, after all the other fields.
        /// </summary>
        [DefaultValue(0F)]
        public float z = 0F;


        public VillagerPathNode() {
        }

        public VillagerPathNode(RakshaRoot root)
                : base(root) {
        }


        #region Derived Properties

        /// <summary>
        /// Resolved once, while _links is still null. From then on the cached array is returned, so
        /// later changes to links_id do not change the result. abilities follows the same rule.
        /// </summary>
        [JsonIgnore]
        public VillagerPathNode[] links {
            get {
                if (_links == null) {
                    _links = GetDb<GameConfig>().GetVillagerPathsList(links_id);
                }
                return _links;
            }
        }

        [JsonIgnore]
        public AbilityTemplate[] abilities {
            get {
                if (_abilities == null) {
                    _abilities = GetDb<GameConfig>().GetAbilitiesList(abilities_id);
                }
                return _abilities;
            }
        }

        #endregion


        #region Reading and Writing

        /// <summary>
        /// Key 2 and any unknown key are skipped. Key 12 uses the Z read, which pairs with WriteZ
        /// below.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
            case 1:
                id = _input.ReadString();
                return;
            case 3:
                x = _input.ReadFloat();
                return;
            case 4:
                y = _input.ReadFloat();
                return;
            case 5:
                facing = _input.ReadFloat();
                return;
            case 6:
                links_id = _input.ReadStrings();
                return;
            case 7:
                entry = _input.ReadBool();
                return;
            case 8:
                returnable = _input.ReadBool();
                return;
            case 9:
                posRange = _input.ReadFloat();
                return;
            case 10:
                abilities_id = _input.ReadStrings();
                return;
            case 11:
                abilityChance = _input.ReadFloat();
                return;
            case 12:
                priorityPaths = _input.ReadIntZ();
                return;
            case 13:
                z = _input.ReadFloat();
                return;
            default:
                _input.Skip();
                return;
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, id);
            if (x != 0F) {
                _output.Write(3, x);
            }
            if (y != 0F) {
                _output.Write(4, y);
            }
            if (facing != 0F) {
                _output.Write(5, facing);
            }
            // links_id and abilities_id are sent unconditionally, so an empty array still produces
            // a field.
            _output.Write(6, links_id);
            if (entry) {
                _output.Write(7, entry);
            }
            if (returnable) {
                _output.Write(8, returnable);
            }
            if (posRange != 0.25F) {
                _output.Write(9, posRange);
            }
            _output.Write(10, abilities_id);
            if (abilityChance != 1F) {
                _output.Write(11, abilityChance);
            }
            if (priorityPaths != 1) {
                _output.WriteZ(12, priorityPaths);
            }
            if (z != 0F) {
                _output.Write(13, z);
            }
        }

        #endregion

    }
}
