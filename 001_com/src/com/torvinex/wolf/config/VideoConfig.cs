/*
 * Holds video settings read from and written to the keyed binary stream. ReadKey assigns one field
 * per key and skips unknown keys. Write emits only the fields that differ from their defaults, so
 * a reader that relies on the initializers rebuilds the same values. Two string ids are turned
 * into objects on demand through the GameConfig database. Each default literal appears three times
 * per field (in the attribute, the initializer and the Write test), and all three must be changed
 * together.
 */
using System;
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class VideoConfig : RakshaItem {

        [DefaultValue(0F)]
        public float defunctVideoCanvasChance = 0F;

        [DefaultValue(0F)]
        public float defunctVideoPreBattleChance = 0F;

        [DefaultValue(0F)]
        public float defunctVideoPostBattleChance = 0F;

        [DefaultValue(0)]
        public int defunctVideoCountLimit = 0;

        [DefaultValue("")]
        public string defunctChestId_id = String.Empty;
        private ClientChestTemplate _defunctChestId = null;

        /// <summary>
        /// The default of 14400000 ms is 14400 s, or 4 hours. Write leaves out exactly this value,
        /// and a reader then falls back to the same initializer.
        /// </summary>
        [DefaultValue(14400000)]
        public ulong defunctVideoCountDurationMsecs = 14400000L;

        [DefaultValue("")]
        public string selectDialog_id = String.Empty;
        private UnityAsset _selectDialog = null;

        public VideoChestConfig[] videoChests = new VideoChestConfig[0];

        [DefaultValue("single")]
        public string abTestMode = "single";


        public VideoConfig() {
        }

        public VideoConfig(RakshaRoot root)
                : base(root) {
        }


        #region Derived Properties

        /// <summary>
        /// The lookup by defunctChestId_id runs only when _IsPropertyDirty returns true for the
        /// cached object and the id. Otherwise the cached object is returned without a database
        /// call. selectDialog works the same way.
        /// </summary>
        [JsonIgnore]
        public ClientChestTemplate defunctChestId {
            get {
                if (_IsPropertyDirty(_defunctChestId, defunctChestId_id)) {
                    _defunctChestId = GetDb<GameConfig>().GetClientChestById(defunctChestId_id);
                }
                return _defunctChestId;
            }
        }

        [JsonIgnore]
        public UnityAsset selectDialog {
            get {
                if (_IsPropertyDirty(_selectDialog, selectDialog_id)) {
                    _selectDialog = GetDb<GameConfig>().GetUnityAssetById(selectDialog_id);
                }
                return _selectDialog;
            }
        }

        #endregion


        #region Reading and Writing

        /// <summary>
        /// Key numbers are fixed on the wire. Keys 2 to 7 and 10 to 12 map to fields, and any other
        /// key, including 1, 8 and 9, is skipped. Key 5 uses the Z read, which pairs with WriteZ in
        /// Write.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
            case 2:
                defunctVideoCanvasChance = _input.ReadFloat();
                return;
            case 3:
                defunctVideoPreBattleChance = _input.ReadFloat();
                return;
            case 4:
                defunctVideoPostBattleChance = _input.ReadFloat();
                return;
            case 5:
                defunctVideoCountLimit = _input.ReadIntZ();
                return;
            case 6:
                defunctChestId_id = _input.ReadString();
                return;
            case 7:
                defunctVideoCountDurationMsecs = _input.ReadUlong();
                return;
            case 10:
                selectDialog_id = _input.ReadString();
                return;
            case 11:
                videoChests = (VideoChestConfig[])_input.ReadObjects(typeof(VideoChestConfig));
                return;
            case 12:
                abTestMode = _input.ReadString();
                return;
            default:
                _input.Skip();
                return;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (defunctVideoCanvasChance != 0F) {
                _output.Write(2, defunctVideoCanvasChance);
            }
            if (defunctVideoPreBattleChance != 0F) {
                _output.Write(3, defunctVideoPreBattleChance);
            }
            if (defunctVideoPostBattleChance != 0F) {
                _output.Write(4, defunctVideoPostBattleChance);
            }
            if (defunctVideoCountLimit != 0) {
                _output.WriteZ(5, defunctVideoCountLimit);
            }
            if (!String.IsNullOrEmpty(defunctChestId_id)) {
                _output.Write(6, defunctChestId_id);
            }
            if (defunctVideoCountDurationMsecs != 14400000L) {
                _output.Write(7, defunctVideoCountDurationMsecs);
            }
            if (!String.IsNullOrEmpty(selectDialog_id)) {
                _output.Write(10, selectDialog_id);
            }
            // A non-null array is written even when it is empty, so an empty list is still sent.
            if (videoChests != null) {
                _output.Write(11, videoChests);
            }
            // String != compares by value, so only a mode other than "single" is written.
            if (abTestMode != "single") {
                _output.Write(12, abTestMode);
            }
        }

        #endregion

    }
}
