/*
 * Names the troop templates for each villager role, the abilities they play, a ratio and two
 * counts, all read from and written to the keyed binary stream. Each reference is stored as a
 * string id, and only the id travels on the wire. A derived property resolves that id through the
 * GameConfig database into a cached object. Write leaves out every field equal to its default, so
 * the initializers must match the values tested there for a round trip to keep them.
 */
using System;
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class VillagerConfig : RakshaItem {

        /// <summary>
        /// Each *_id string below follows one rule: empty means unset and is not written. The
        /// private field beside it caches the resolved template and starts out null.
        /// </summary>
        [DefaultValue("")]
        public string basicVillager_id = String.Empty;
        private TroopTemplate _basicVillager = null;

        [DefaultValue("")]
        public string builderVillager_id = String.Empty;
        private TroopTemplate _builderVillager = null;

        [DefaultValue("")]
        public string traderVillager_id = String.Empty;
        private TroopTemplate _traderVillager = null;

        [DefaultValue("")]
        public string minerVillager_id = String.Empty;
        private TroopTemplate _minerVillager = null;

        [DefaultValue("")]
        public string petVillager_id = String.Empty;
        private TroopTemplate _petVillager = null;

        /// <summary>
        /// Written under key 7 only when non-zero. A value of exactly 0 is not sent and is read
        /// back as the 0F initializer.
        /// </summary>
        [DefaultValue(0F)]
        public float villagerToBuildingRatio = 0F;

        [DefaultValue("")]
        public string celebrateAbility_id = String.Empty;
        private AbilityTemplate _celebrateAbility = null;

        [DefaultValue("")]
        public string preyAbility_id = String.Empty;
        private AbilityTemplate _preyAbility = null;

        [DefaultValue("")]
        public string talkAbility_id = String.Empty;
        private AbilityTemplate _talkAbility = null;

        [DefaultValue("")]
        public string longCelebrateAbility_id = String.Empty;
        private AbilityTemplate _longCelebrateAbility = null;

        /// <summary>
        /// Max number of villagers on screen (high level of detail).
        /// </summary>
        [DefaultValue(7)]
        public uint maxVillagersHighLod = 7;

        /// <summary>
        /// Max number of visible villagers in low level of detail.
        /// </summary>
        [DefaultValue(2)]
        public uint maxVillagersLowLod = 2;


        public VillagerConfig() {
        }

        public VillagerConfig(RakshaRoot root)
                : base(root) {
        }


        #region Derived Properties

        /// <summary>
        /// Every derived property here works the same way. The GameConfig lookup runs only when
        /// _IsPropertyDirty returns true for the cached template and its id, and the result is
        /// stored in the private field, so repeated reads with no change reuse one object.
        /// JsonIgnore keeps these properties out of JsonFx JSON output, and the binary Write
        /// handles only the id strings.
        /// </summary>
        [JsonIgnore]
        public TroopTemplate basicVillager {
            get {
                if (_IsPropertyDirty(_basicVillager, basicVillager_id)) {
                    _basicVillager = GetDb<GameConfig>().GetTroopById(basicVillager_id);
                }
                return _basicVillager;
            }
        }

        [JsonIgnore]
        public TroopTemplate builderVillager {
            get {
                if (_IsPropertyDirty(_builderVillager, builderVillager_id)) {
                    _builderVillager = GetDb<GameConfig>().GetTroopById(builderVillager_id);
                }
                return _builderVillager;
            }
        }

        [JsonIgnore]
        public TroopTemplate traderVillager {
            get {
                if (_IsPropertyDirty(_traderVillager, traderVillager_id)) {
                    _traderVillager = GetDb<GameConfig>().GetTroopById(traderVillager_id);
                }
                return _traderVillager;
            }
        }

        [JsonIgnore]
        public TroopTemplate minerVillager {
            get {
                if (_IsPropertyDirty(_minerVillager, minerVillager_id)) {
                    _minerVillager = GetDb<GameConfig>().GetTroopById(minerVillager_id);
                }
                return _minerVillager;
            }
        }

        [JsonIgnore]
        public TroopTemplate petVillager {
            get {
                if (_IsPropertyDirty(_petVillager, petVillager_id)) {
                    _petVillager = GetDb<GameConfig>().GetTroopById(petVillager_id);
                }
                return _petVillager;
            }
        }

        /// <summary>
        /// The ability properties use the same caching pattern but resolve through GetAbilityById
        /// instead of GetTroopById.
        /// </summary>
        [JsonIgnore]
        public AbilityTemplate celebrateAbility {
            get {
                if (_IsPropertyDirty(_celebrateAbility, celebrateAbility_id)) {
                    _celebrateAbility = GetDb<GameConfig>().GetAbilityById(celebrateAbility_id);
                }
                return _celebrateAbility;
            }
        }

        [JsonIgnore]
        public AbilityTemplate preyAbility {
            get {
                if (_IsPropertyDirty(_preyAbility, preyAbility_id)) {
                    _preyAbility = GetDb<GameConfig>().GetAbilityById(preyAbility_id);
                }
                return _preyAbility;
            }
        }

        [JsonIgnore]
        public AbilityTemplate talkAbility {
            get {
                if (_IsPropertyDirty(_talkAbility, talkAbility_id)) {
                    _talkAbility = GetDb<GameConfig>().GetAbilityById(talkAbility_id);
                }
                return _talkAbility;
            }
        }

        [JsonIgnore]
        public AbilityTemplate longCelebrateAbility {
            get {
                if (_IsPropertyDirty(_longCelebrateAbility, longCelebrateAbility_id)) {
                    _longCelebrateAbility = GetDb<GameConfig>().GetAbilityById(longCelebrateAbility_id);
                }
                return _longCelebrateAbility;
            }
        }

        #endregion


        #region Reading and Writing

        /// <summary>
        /// Keys 1 to 5 and 7 to 13 map to fields. Key 6 and any unknown key are skipped, so a
        /// stream holding fields this class does not know can still be read. Each case replaces its
        /// field, so a repeated key keeps the last value. Changing a key number breaks reading of
        /// data written under the old number.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
            case 1:
                basicVillager_id = _input.ReadString();
                return;
            case 2:
                builderVillager_id = _input.ReadString();
                return;
            case 3:
                traderVillager_id = _input.ReadString();
                return;
            case 4:
                minerVillager_id = _input.ReadString();
                return;
            case 5:
                petVillager_id = _input.ReadString();
                return;
            case 7:
                villagerToBuildingRatio = _input.ReadFloat();
                return;
            case 8:
                celebrateAbility_id = _input.ReadString();
                return;
            case 9:
                preyAbility_id = _input.ReadString();
                return;
            case 10:
                talkAbility_id = _input.ReadString();
                return;
            case 11:
                longCelebrateAbility_id = _input.ReadString();
                return;
            case 12:
                // ReadUint pairs with the uint overload of Write below, so maxVillagersHighLod and
                // maxVillagersLowLod must keep the uint type on both sides.
                maxVillagersHighLod = _input.ReadUint();
                return;
            case 13:
                maxVillagersLowLod = _input.ReadUint();
                return;
            default:
                _input.Skip();
                return;
            }
        }

        /// <summary>
        /// Fields are written in ascending key order, each behind its own default test. Empty
        /// strings, 0F, 7 and 2 are left out.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (!String.IsNullOrEmpty(basicVillager_id)) {
                _output.Write(1, basicVillager_id);
            }
            if (!String.IsNullOrEmpty(builderVillager_id)) {
                _output.Write(2, builderVillager_id);
            }
            if (!String.IsNullOrEmpty(traderVillager_id)) {
                _output.Write(3, traderVillager_id);
            }
            if (!String.IsNullOrEmpty(minerVillager_id)) {
                _output.Write(4, minerVillager_id);
            }
            if (!String.IsNullOrEmpty(petVillager_id)) {
                _output.Write(5, petVillager_id);
            }
            if (villagerToBuildingRatio != 0F) {
                _output.Write(7, villagerToBuildingRatio);
            }
            if (!String.IsNullOrEmpty(celebrateAbility_id)) {
                _output.Write(8, celebrateAbility_id);
            }
            if (!String.IsNullOrEmpty(preyAbility_id)) {
                _output.Write(9, preyAbility_id);
            }
            if (!String.IsNullOrEmpty(talkAbility_id)) {
                _output.Write(10, talkAbility_id);
            }
            if (!String.IsNullOrEmpty(longCelebrateAbility_id)) {
                _output.Write(11, longCelebrateAbility_id);
            }
            // The values 7 and 2 mirror the DefaultValue attributes and initializers. A stored 7
            // sends nothing, and the reader's initializer restores 7.
            if (maxVillagersHighLod != 7) {
                _output.Write(12, maxVillagersHighLod);
            }
            if (maxVillagersLowLod != 2) {
                _output.Write(13, maxVillagersLowLod);
            }
        }

        #endregion

    }
}
