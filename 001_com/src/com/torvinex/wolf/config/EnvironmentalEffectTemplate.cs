/*
 * Holds an environmental effect entry: a VFX prefab id resolved through GameConfig on demand, a
 * spawn chance and a nested list of further entries of the same type. The entries therefore form a
 * tree that is read and written with the same keys at each level.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EnvironmentalEffectTemplate : RakshaItem {

		[DefaultValue("")]
		public string vfxPrefab_id = string.Empty;
		[DefaultValue(0)]
		public int spawnChance;
		public EnvironmentalEffectTemplate[] subEnvironmentalEffects = new EnvironmentalEffectTemplate[0];

		public EnvironmentalEffectTemplate() {
		}

		public EnvironmentalEffectTemplate(RakshaRoot root)
			: base(root) {
		}

		private UnityAsset _vfxPrefab;
		[JsonIgnore]
		public UnityAsset vfxPrefab {
			get {
				if (_IsPropertyDirty(_vfxPrefab, vfxPrefab_id)) {
					_vfxPrefab = GetDb<GameConfig>().GetUnityAssetById(vfxPrefab_id);
				}
				return _vfxPrefab;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: vfxPrefab_id = _input.ReadString(); break;
				case 2: spawnChance = _input.ReadIntZ(); break;
				// Key 3 replaces the empty initial array with the child entries. A stream without
				// key 3 leaves the array empty.
				case 3: subEnvironmentalEffects = (EnvironmentalEffectTemplate[])_input.ReadObjects(typeof(EnvironmentalEffectTemplate)); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (!string.IsNullOrEmpty(vfxPrefab_id))
				_output.Write(1, vfxPrefab_id);
			// spawnChance is written with WriteZ to match the ReadIntZ call in ReadKey. A chance
			// of 0 is left out.
			if (0 != spawnChance)
				_output.WriteZ(2, spawnChance);
			if (null != subEnvironmentalEffects)
				_output.Write(3, subEnvironmentalEffects);
		}
	}
}
