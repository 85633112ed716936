/*
 * Config record for a troop type that extends EntityTemplate and serializes both layers into one
 * stream. The inherited fields travel as a nested object under key 2. The private _wbase flag
 * redirects ReadKey and Write to the base class while that nested object is processed, and it is
 * cleared right after. Several string ids are resolved lazily through the GameConfig database into
 * assets, a portrait sprite and a TroopView, and each result is cached in a private field.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
	public class TroopTemplate : EntityTemplate
	{
		public TroopTemplate()
		{
		}
		public TroopTemplate(RakshaRoot root) : base(root)
		{
		}
		public string id = string.Empty;
		/// <summary>
		/// True only while the nested base-class object under key 2 is being read or written. While
		/// it is set, ReadKey and Write hand off to EntityTemplate instead of using this class's
		/// key table.
		/// </summary>
		private bool _wbase;
		[DefaultValue(1)]
		public int bannerSlotsRequired = 1;
		private UnityAsset _uiImage;
		[JsonIgnore]
		public UnityAsset uiImage {
			get {
				if (_IsPropertyDirty(_uiImage, this.uiImage_id)) {
					_uiImage = GetDb<GameConfig>().GetUnityAssetById(this.uiImage_id);
				}
				return _uiImage;
			}
		}
		private ScalingSprite _portrait;
		[JsonIgnore]
		public ScalingSprite portrait {
			get {
				if (_IsPropertyDirty(_portrait, this.portrait_id)) {
					_portrait = GetDb<GameConfig>().GetScalingSpriteById(this.portrait_id);
				}
				return _portrait;
			}
		}
		[DefaultValue("")]
		public string uiImage_id = string.Empty;
		[DefaultValue("")]
		public string portrait_id = string.Empty;
		[DefaultValue(0)]
		public int offensivePower;
		[DefaultValue(100.0f)]
		public float buildingPathPointHealth = 100.0f;
		[DefaultValue(0.0f)]
		public float flightHeight;
		[DefaultValue("")]
		public string deploySquadFx_id = string.Empty;
		private UnityAsset _deploySquadFx;
		[JsonIgnore]
		public UnityAsset deploySquadFx {
			get {
				if (_IsPropertyDirty(_deploySquadFx, this.deploySquadFx_id)) {
					_deploySquadFx = GetDb<GameConfig>().GetUnityAssetById(this.deploySquadFx_id);
				}
				return _deploySquadFx;
			}
		}
		[DefaultValue("")]
		public string spawnFx_id = string.Empty;
		private UnityAsset _spawnFx;
		[JsonIgnore]
		public UnityAsset spawnFx {
			get {
				if (_IsPropertyDirty(_spawnFx, this.spawnFx_id)) {
					_spawnFx = GetDb<GameConfig>().GetUnityAssetById(this.spawnFx_id);
				}
				return _spawnFx;
			}
		}
		public AnimationTransition[] uiDetailAnimations = new AnimationTransition[0];
		[DefaultValue("")]
		public string view_id = string.Empty;
		private TroopView _view;
		[JsonIgnore]
		public TroopView view {
			get {
				if (_IsPropertyDirty(_view, this.view_id)) {
					_view = GetDb<GameConfig>().GetTroopViewById(this.view_id);
				}
				return _view;
			}
		}
		[DefaultValue("")]
		public string detailPrefab_id = string.Empty;
		private UnityAsset _detailPrefab;
		[JsonIgnore]
		public UnityAsset detailPrefab {
			get {
				if (_IsPropertyDirty(_detailPrefab, this.detailPrefab_id)) {
					_detailPrefab = GetDb<GameConfig>().GetUnityAssetById(this.detailPrefab_id);
				}
				return _detailPrefab;
			}
		}
		[DefaultValue("")]
		public string troopName = string.Empty;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// While _wbase is set, every key belongs to the nested base object. It goes to
			// EntityTemplate.ReadKey even when the number matches a case here.
			if (_wbase)
				base.ReadKey(_key, _input);
			else
				switch (_key) {
				case 1 :
	                id = _input.ReadString();
	                break;
				case 2 :
                    // ReadObject(this) reads the nested object back into this same instance. With
                    // the flag raised, each of its keys lands in base.ReadKey, and lowering the
                    // flag afterwards restores this class's key table for the rest of the stream.
                    _wbase = true;
	                _input.ReadObject(this);
                    _wbase = false;
				    break;
				case 3 :
					// Integers use the Z variants on both sides, so ReadIntZ here must stay paired
					// with WriteZ in Write.
					bannerSlotsRequired = _input.ReadIntZ();
				    break;
				case 5 :
	                uiImage_id = _input.ReadString();
	                break;
				case 6 :
	                portrait_id = _input.ReadString();
	                break;
				case 7 :
					offensivePower = _input.ReadIntZ();
				    break;
	            case 9 :
	                buildingPathPointHealth = _input.ReadFloat();
	                break;
				case 11 :
					flightHeight = _input.ReadFloat();
				    break;
                case 12 :
                    deploySquadFx_id = _input.ReadString();
                    break;
                case 13 :
                    spawnFx_id = _input.ReadString();
                    break;
				case 14 :
			        uiDetailAnimations = (AnimationTransition[]) _input.ReadObjects(typeof(AnimationTransition));
				    break;
				case 20 :
		            view_id = _input.ReadString();
		            break;
				case 21 :
	                detailPrefab_id = _input.ReadString();
	                break;
				case 22 :
		            troopName = _input.ReadString();
		            break;
				default :
					_input.Skip();
					break;
				}
		}
		public override void Write(ProtoOutput _output)
		{
			if (_wbase)
				base.Write(_output);
			else {
                // id is passed to Write on every call, even when empty, while the other strings
                // are left out when null or empty.
                _output.Write(1, id);
                _wbase = true;
                // Writing this under key 2 with the flag raised routes the nested call into
                // base.Write, so the EntityTemplate fields are emitted inside key 2.
                _output.Write(2, this);
                _wbase = false;
				// Defaults are skipped: bannerSlotsRequired 1, offensivePower 0,
				// buildingPathPointHealth 100.0f and flightHeight 0.0f. The float checks are
				// exact, so 100.5f is written while 100.0f is not. A missing key leaves the field
				// initializer in place on read.
				if (bannerSlotsRequired != 1) {
                    _output.WriteZ(3, bannerSlotsRequired);
                }
				if (!string.IsNullOrEmpty(uiImage_id)) {
                    _output.Write(5, uiImage_id);
                }
				if (!string.IsNullOrEmpty(portrait_id)) {
                    _output.Write(6, portrait_id);
                }
				if (offensivePower != 0) {
                    _output.WriteZ(7, offensivePower);
                }
				if (buildingPathPointHealth != 100.0f) {
                    _output.Write(9, buildingPathPointHealth);
                }
				if (flightHeight != 0.0f) {
                    _output.Write(11, flightHeight);
                }
                if (!string.IsNullOrEmpty(deploySquadFx_id)) {
                    _output.Write(12, deploySquadFx_id);
                }
                if (!string.IsNullOrEmpty(spawnFx_id)) {
                    _output.Write(13, spawnFx_id);
                }
				if (uiDetailAnimations != null) {
                    _output.Write(14, uiDetailAnimations);
                }
				if (!string.IsNullOrEmpty(view_id)) {
                    _output.Write(20, view_id);
                }
				if (!string.IsNullOrEmpty(detailPrefab_id)) {
                    _output.Write(21, detailPrefab_id);
                }
				if (troopName != string.Empty) {
                    _output.Write(22, troopName);
                }
			}
		}
	}
}
