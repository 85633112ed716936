/*
 * Display and animation settings for a troop, stored by numeric key through ReadKey and Write.
 * Write leaves out each scalar that still equals its initializer, so reading into a fresh instance
 * restores the same values. deathRemovalOverlay_id is resolved lazily into a UnityAsset from the
 * GameConfig database.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
	public class TroopView : RakshaItem
	{
		public TroopView()
		{
		}
		public TroopView(RakshaRoot root) : base(root)
		{
		}
		[DefaultValue("")]
		public string id = string.Empty;
		[DefaultValue(1.0f)]
		public float scaleFactor = 1.0f;
		[DefaultValue(1.0f)]
		public float walkPlaybackSpeed = 1.0f;
		[DefaultValue(0)]
		public int transitionPriority;
		[DefaultValue(1.0f)]
		public float transitionLength = 1.0f;
		[DefaultValue(1.0f)]
		public float maxPendingTime = 1.0f;
		[DefaultValue(false)]
		public bool forceTransition;
		/// <summary>
		/// Both int arrays are read with ReadIntsZ and passed to WriteZ on every Write call with no
		/// null or length check, unlike the scalar fields.
		/// </summary>
		public int[] maxInHomeCanvas = new int[0];
		public int[] maxPerSquadYard = new int[0];
		[DefaultValue(0.0f)]
		public float healthBarOffset;
		[DefaultValue(1.0f)]
		public float healthBarSize = 1.0f;
		[DefaultValue(true)]
		public bool useBatching = true;
		[DefaultValue(0.0f)]
		public float deathRemovalDelay;
		[DefaultValue("")]
		public string deathRemovalOverlay_id = string.Empty;
		private UnityAsset _deathRemovalOverlay;
		[JsonIgnore]
		public UnityAsset deathRemovalOverlay {
			get {
				// The lookup runs only when _IsPropertyDirty flags the cached asset against
				// deathRemovalOverlay_id, and otherwise the cached asset is returned.
				if (_IsPropertyDirty(_deathRemovalOverlay, this.deathRemovalOverlay_id)) {
					_deathRemovalOverlay = GetDb<GameConfig>().GetUnityAssetById(this.deathRemovalOverlay_id);
				}
				return _deathRemovalOverlay;
			}
		}
		[DefaultValue(1.0f)]
		public float troopDetailScaleMultiplier = 1.0f;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Unmatched keys, such as 10, are skipped without touching any field, so that field
			// keeps its initializer.
			switch (_key) {
			case 1 :
	            id = _input.ReadString();
	            break;
			case 2 :
				scaleFactor = _input.ReadFloat();
			    break;
			case 3 :
				walkPlaybackSpeed = _input.ReadFloat();
			    break;
			case 4 :
				// transitionPriority uses the signed Z variant on both sides, so ReadIntZ here
				// pairs with WriteZ under key 4 in Write.
				transitionPriority = _input.ReadIntZ();
			    break;
			case 5 :
				transitionLength = _input.ReadFloat();
			    break;
			case 6 :
				maxPendingTime = _input.ReadFloat();
			    break;
			case 7 :
				forceTransition = _input.ReadBool();
			    break;
            case 8 :
		        maxInHomeCanvas = _input.ReadIntsZ();
		        break;
            case 9 :
		        maxPerSquadYard = _input.ReadIntsZ();
		        break;
			case 11 :
				healthBarOffset = _input.ReadFloat();
			    break;
			case 12 :
				healthBarSize = _input.ReadFloat();
			    break;
			case 13 :
				useBatching = _input.ReadBool();
			    break;
			case 14 :
				deathRemovalDelay = _input.ReadFloat();
			    break;
			case 15 :
	            deathRemovalOverlay_id = _input.ReadString();
	            break;
			case 16 :
				troopDetailScaleMultiplier = _input.ReadFloat();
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
			// Each float is compared exactly with its initializer. For example, a scaleFactor of
			// 1.0f is omitted, while 1.5f is written under key 2 and read back into the same
			// field.
			if (scaleFactor != 1.0f) {
                _output.Write(2, scaleFactor);
            }
			if (walkPlaybackSpeed != 1.0f) {
                _output.Write(3, walkPlaybackSpeed);
            }
			if (transitionPriority != 0) {
                _output.WriteZ(4, transitionPriority);
            }
			if (transitionLength != 1.0f) {
                _output.Write(5, transitionLength);
            }
			if (maxPendingTime != 1.0f) {
                _output.Write(6, maxPendingTime);
            }
			// The bools are written only when they differ from their initializers: forceTransition
			// only when true, and useBatching only when false.
			if (forceTransition) {
                _output.Write(7, forceTransition);
            }
			_output.WriteZ(8, maxInHomeCanvas);
			_output.WriteZ(9, maxPerSquadYard);
			if (healthBarOffset != 0.0f) {
                _output.Write(11, healthBarOffset);
            }
			if (healthBarSize != 1.0f) {
                _output.Write(12, healthBarSize);
            }
			if (useBatching != true) {
                _output.Write(13, useBatching);
            }
			if (deathRemovalDelay != 0.0f) {
                _output.Write(14, deathRemovalDelay);
            }
			if (!string.IsNullOrEmpty(deathRemovalOverlay_id)) {
                _output.Write(15, deathRemovalOverlay_id);
            }
			if (troopDetailScaleMultiplier != 1.0f) {
                _output.Write(16, troopDetailScaleMultiplier);
            }
		}
	}
}
