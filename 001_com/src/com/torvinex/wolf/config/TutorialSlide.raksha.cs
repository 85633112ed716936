/*
 * Config record for one tutorial slide: two prefab ids, title, cta and ctaURL strings, a
 * TutorialSlideItem array and a visibleItems count. ReadKey and Write exchange the fields by
 * numeric key. The two prefab ids are resolved lazily through the GameConfig database.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
	public class TutorialSlide : RakshaItem
	{
		public TutorialSlide()
		{
		}
		public TutorialSlide(RakshaRoot root) : base(root)
		{
		}
		public string id = string.Empty;
		[DefaultValue("")]
		public string dialogPrefab_id = string.Empty;
		private UnityAsset _dialogPrefab;
		[JsonIgnore]
		public UnityAsset dialogPrefab {
			get {
				if (_IsPropertyDirty(_dialogPrefab, this.dialogPrefab_id)) {
					_dialogPrefab = GetDb<GameConfig>().GetUnityAssetById(this.dialogPrefab_id);
				}
				return _dialogPrefab;
			}
		}

		[DefaultValue("")]
		public string panelPrefab_id = string.Empty;
		private UnityAsset _panelPrefab;
		[JsonIgnore]
		public UnityAsset panelPrefab {
			get {
				if (_IsPropertyDirty(_panelPrefab, this.panelPrefab_id)) {
					_panelPrefab = GetDb<GameConfig>().GetUnityAssetById(this.panelPrefab_id);
				}
				return _panelPrefab;
			}
		}
		[DefaultValue("")]
		public string title = string.Empty;
		[DefaultValue("")]
		public string cta = string.Empty;
		public TutorialSlideItem[] items = new TutorialSlideItem[0];
		[DefaultValue(0)]
		public int visibleItems;
		[DefaultValue("")]
		public string ctaURL = string.Empty;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Key 7 and any other unmatched key are skipped, leaving the field at its initializer.
			switch (_key) {
			case 1 :
                id = _input.ReadString();
                break;
			case 2 :
                dialogPrefab_id = _input.ReadString();
                break;
            case 3 :
                panelPrefab_id = _input.ReadString();
                break;
			case 4 :
                title = _input.ReadString();
                break;
			case 5 :
                cta = _input.ReadString();
                break;
			case 6 :
                items = (TutorialSlideItem[]) _input.ReadObjects(typeof(TutorialSlideItem));
			    break;
            case 8 :
                visibleItems = _input.ReadIntZ();
                break;
            case 9 :
                ctaURL = _input.ReadString();
                break;
			default :
				_input.Skip();
				break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// id goes to Write on every call, even when empty. The other fields are left out at
			// their defaults, for example visibleItems when it is 0.
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(dialogPrefab_id)) {
                _output.Write(2, dialogPrefab_id);
            }
			if (!string.IsNullOrEmpty(panelPrefab_id)) {
                _output.Write(3, panelPrefab_id);
            }
			if (title != string.Empty) {
                _output.Write(4, title);
            }
			if (cta != string.Empty) {
                _output.Write(5, cta);
            }
			// Only a null items array is left out, so an empty one is still passed to Write.
			if (items != null) {
                _output.Write(6, items);
            }
			if (visibleItems != 0) {
                _output.WriteZ(8, visibleItems);
            }
			if (ctaURL != string.Empty) {
                _output.Write(9, ctaURL);
            }
		}
	}
}
