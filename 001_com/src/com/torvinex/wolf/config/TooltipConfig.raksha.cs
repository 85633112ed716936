/*
 * Holds one tooltip's config record and moves it through the raksha proto stream. ReadKey fills
 * fields by numeric key, and Write emits them under the same keys, leaving out values still at
 * their defaults. The prefab property turns prefab_id into a UnityAsset through the GameConfig
 * database and caches the result.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
	public class TooltipConfig : RakshaItem
	{
		public TooltipConfig()
		{
		}
		public TooltipConfig(RakshaRoot root) : base(root)
		{
		}
		private UnityAsset _prefab;
		[JsonIgnore]
		public UnityAsset prefab {
			get {
				if (_IsPropertyDirty(_prefab, this.prefab_id)) {
					_prefab = GetDb<GameConfig>().GetUnityAssetById(this.prefab_id);
				}
				return _prefab;
			}
		}
		[DefaultValue("")]
		public string id = string.Empty;
		[DefaultValue("")]
		public string title = string.Empty;
		[DefaultValue("")]
		public string description = string.Empty;
		public BaseAction[] actions = new BaseAction[0];
		[DefaultValue("")]
		public string prefab_id = string.Empty;
		[DefaultValue("")]
		public string ctaText = string.Empty;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Each case number must match the key that Write uses for the same field. If one side
			// is renumbered, existing data fills the wrong field or is skipped.
			switch (_key) {
			case 1 :
                id = _input.ReadString();
                break;
			case 2 :
                title = _input.ReadString();
                break;
			case 3 :
                description = _input.ReadString();
                break;
			case 4 :
		        // Actions are read with BaseAction.ReadAndCreate as the element reader, while the
		        // other fields are plain strings.
		        actions = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
			    break;
            case 5 :
                prefab_id = _input.ReadString();
                break;
            case 6 :
                ctaText = _input.ReadString();
                break;
			default :
				_input.Skip();
				break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id)) {
                _output.Write(1, id);
            }
			// title, description and ctaText are compared with string.Empty, so only an exact
			// empty string is left out.
			if (title != string.Empty) {
                _output.Write(2, title);
            }
			if (description != string.Empty) {
                _output.Write(3, description);
            }
			if (actions != null) {
                _output.Write(4, actions);
            }
			if (!string.IsNullOrEmpty(prefab_id)) {
                _output.Write(5, prefab_id);
            }
			if (ctaText != string.Empty) {
                _output.Write(6, ctaText);
            }
		}
	}
}
