/*
 * Holds one enhancement material's config record: an id, an element, a name, an experience amount,
 * a sell price and the ids of a UI image and a scaling sprite. ReadKey fills the fields one
 * numbered key at a time as the stream is parsed, and Write emits the same numbered keys, so the
 * key-to-field mapping in the two methods must stay in step. The two image properties turn stored
 * ids into objects looked up from GameConfig and cache the result.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EnhanceMaterialTemplate : RakshaItem {

		public string id = string.Empty;
		[DefaultValue("")]
		public string name = string.Empty;
		[DefaultValue("")]
		public string uiImage_id = string.Empty;
		[DefaultValue(0L)]
		public uint experienceGiven; 
		[DefaultValue("")]
		public string uiScalingSprite_id = string.Empty;
		[DefaultValue(null)]
		public Resource sellPrice; 

		public EnhanceMaterialTemplate() {
		}

		public EnhanceMaterialTemplate(RakshaRoot root)
			: base(root) {
		}

		[DefaultValue(TitanElementType.TitanElementFire)]
		public TitanElementType materialElement;

		private UnityAsset _uiImage;
		[JsonIgnore]
		public UnityAsset uiImage {
			get {
				// The GameConfig lookup runs only when _IsPropertyDirty reports on the cached
				// asset and uiImage_id; otherwise the stored object is returned with no new
				// lookup.
				if (_IsPropertyDirty(_uiImage, uiImage_id)) {
					_uiImage = GetDb<GameConfig>().GetUnityAssetById(uiImage_id);
				}
				return _uiImage;
			}
		}

		private ScalingSprite _uiScalingSprite;
		[JsonIgnore]
		public ScalingSprite uiScalingSprite {
			get {
				if (_IsPropertyDirty(_uiScalingSprite, uiScalingSprite_id)) {
					_uiScalingSprite = GetDb<GameConfig>().GetScalingSpriteById(uiScalingSprite_id);
				}
				return _uiScalingSprite;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: id = _input.ReadString(); break;
				case 2:  materialElement = (TitanElementType)_input.ReadUint(); break;
				case 3: name = _input.ReadString(); break;
				case 4: uiImage_id = _input.ReadString(); break;
				case 5:  experienceGiven = _input.ReadUint(); break;
				case 6: uiScalingSprite_id = _input.ReadString(); break;
				case 7: sellPrice = (Resource)_input.ReadObject(typeof(Resource)); break;
				// Keys this class does not know are skipped, so a stream that carries extra keys
				// still reads.
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			// Key 1 is written with no check, so it is emitted even when id is empty. The other
			// keys are left out at their default value, and a reader then keeps its initializer.
			_output.Write(1, id);
			if (0 != materialElement)
				_output.Write(2, (uint)materialElement);
			if (string.Empty != name)
				_output.Write(3, name);
			if (!string.IsNullOrEmpty(uiImage_id))
				_output.Write(4, uiImage_id);
			if (0 != experienceGiven)
				_output.Write(5, experienceGiven);
			if (!string.IsNullOrEmpty(uiScalingSprite_id))
				_output.Write(6, uiScalingSprite_id);
			if (null != sellPrice)
				_output.Write(7, sellPrice);
		}
	}
}
