/*
 * Config record for one tutorial slide entry, holding a title, a desc and an image id, read and
 * written by keys 1 to 3. The image is resolved lazily from the GameConfig database.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
	public class TutorialSlideItem : RakshaItem
	{
		public TutorialSlideItem()
		{
		}
		public TutorialSlideItem(RakshaRoot root) : base(root)
		{
		}
		[DefaultValue("")]
		public string title = string.Empty;
		[DefaultValue("")]
		public string desc = string.Empty;
		[DefaultValue("")]
		public string image_id = string.Empty;
		private UnityAsset _image;
		[JsonIgnore]
		public UnityAsset image {
			get {
				// GetUnityAssetById runs only when _IsPropertyDirty flags the cached image against
				// image_id.
				if (_IsPropertyDirty(_image, this.image_id)) {
					_image = GetDb<GameConfig>().GetUnityAssetById(this.image_id);
				}
				return _image;
			}
		}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1 :
                title = _input.ReadString();
                break;
			case 2 :
                desc = _input.ReadString();
                break;
			case 3 :
                image_id = _input.ReadString();
                break;
			default :
				_input.Skip();
				break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// title and desc are skipped only when exactly empty, while image_id is also skipped
			// when null.
			if (title != string.Empty) {
                _output.Write(1, title);
            }
			if (desc != string.Empty) {
                _output.Write(2, desc);
            }
			if (!string.IsNullOrEmpty(image_id)) {
                _output.Write(3, image_id);
            }
		}
	}
}
