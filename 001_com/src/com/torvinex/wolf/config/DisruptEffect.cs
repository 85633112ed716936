/*
 * Stores one list of ability ids under key 1 and resolves it to AbilityTemplates through
 * GameConfig.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DisruptEffect : RakshaItem {
        public DisruptEffect () {}
        public DisruptEffect (RakshaRoot root) : base (root) {}

        public string[] abilitiesOnFinish_id = new string[]{};
        [JsonIgnore]
        public AbilityTemplate[] abilitiesOnFinish {get {
            if (_abilitiesOnFinish == null)
                _abilitiesOnFinish = GetDb<GameConfig>().GetAbilitiesList(abilitiesOnFinish_id);
            return _abilitiesOnFinish;}}
        private AbilityTemplate[] _abilitiesOnFinish = null;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                case 1: abilitiesOnFinish_id = _input.ReadStrings(); break;
                default: _input.Skip(); break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // Written even when the array is empty.
            _output.Write(1, abilitiesOnFinish_id);
        }
    }
}
