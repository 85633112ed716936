/*
 * Describes how one resource is shown: a display name plus the ids of an icon asset, an image
 * asset and a tutorial slide. Decoding goes through ReadKey one numbered field at a time, and
 * Write emits fields 1 to 5 in order. Each of the three reference ids has a matching property that
 * resolves it through GetDb<GameConfig>() and caches the result. The lookup runs again only when
 * _IsPropertyDirty reports that the cache no longer fits that id.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class ResourceVisual : RakshaItem {
        /// <summary>
        /// Unlike the other strings this one has no DefaultValue attribute, and Write emits it even
        /// when it is empty.
        /// </summary>
        public string id = string.Empty;
        [DefaultValue("")]
        public string name = string.Empty;
        [DefaultValue("")]
        public string icon_id = string.Empty;
        [DefaultValue("")]
        public string image_id = string.Empty;
        [DefaultValue("")]
        public string tutorialSlide_id = string.Empty;
        /// <summary>
        /// Icon and image both resolve through GetUnityAssetById and differ only in which id field
        /// they read, so swapping icon_id and image_id swaps the two assets.
        /// </summary>
        [JsonItem]
        public UnityAsset icon { get {
            if (_IsPropertyDirty(_icon, icon_id)) {
                _icon = GetDb<GameConfig>().GetUnityAssetById(icon_id);
            }
            return _icon;
        } }
        private UnityAsset _icon;
        [JsonItem]
        public UnityAsset image { get {
            if (_IsPropertyDirty(_image, image_id)) {
                _image = GetDb<GameConfig>().GetUnityAssetById(image_id);
            }
            return _image;
        } }
        private UnityAsset _image;
        [JsonItem]
        public TutorialSlide tutorialSlide { get {
            if (_IsPropertyDirty(_tutorialSlide, tutorialSlide_id)) {
                _tutorialSlide = GetDb<GameConfig>().GetTutorialSlideById(tutorialSlide_id);
            }
            return _tutorialSlide;
        } }
        private TutorialSlide _tutorialSlide;

        public ResourceVisual() {
        }
        public ResourceVisual(RakshaRoot root) : base(root) { }

        /// <summary>
        /// Keys 1 to 5 map to id, name, icon_id, image_id and tutorialSlide_id in that order. Any
        /// other key is skipped.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    name = _input.ReadString();
                    break;
                case 3:
                    icon_id = _input.ReadString();
                    break;
                case 4:
                    image_id = _input.ReadString();
                    break;
                case 5:
                    tutorialSlide_id = _input.ReadString();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // This is written with no emptiness check, so field 1 is present in every encoding of
            // this type, even for an empty id.
            _output.Write(1, id);
            if (name != string.Empty) {
                _output.Write(2, name);
            }
            if (!string.IsNullOrEmpty(icon_id)) {
                _output.Write(3, icon_id);
            }
            if (!string.IsNullOrEmpty(image_id)) {
                _output.Write(4, image_id);
            }
            if (!string.IsNullOrEmpty(tutorialSlide_id)) {
                _output.Write(5, tutorialSlide_id);
            }
        }
    }

}
