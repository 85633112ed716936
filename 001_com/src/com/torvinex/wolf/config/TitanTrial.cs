/*
 * Describes a titan trial: its type, an amount, the titans it involves by id, and reward
 * thresholds, all read from and written to numbered keys. The titans, image, graphicPrefab and
 * rarity properties resolve ids through GameConfig on demand and cache the result. titans is
 * cached once, while the others are rechecked with _IsPropertyDirty.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class TitanTrial : RakshaItem
	{
		[DefaultValue("")] public string id = string.Empty;
		[DefaultValue(TitanTrialType.TTTUnknown)] public TitanTrialType trialType = TitanTrialType.TTTUnknown;
		[DefaultValue(0)] public int amount = 0;
		/// <summary>
		/// Filled on the first access to titans; later changes to titans_id are not picked up while
		/// this is non-null.
		/// </summary>
		private TitanTemplate[] _titans;
		public string[] titans_id = { };
		public TitanTrialReward[] rewardThresholds = { };
		[DefaultValue("")] public string name = string.Empty;
		[DefaultValue("")] public string description = string.Empty;
		[DefaultValue("")] public string image_id = string.Empty;
		[DefaultValue("")] public string graphicPrefab_id = string.Empty;
		[DefaultValue("")] public string rarity_id = string.Empty;

		public TitanTrial() {}
		public TitanTrial(RakshaRoot root) : base(root) {}


		/// <summary>
		/// GetTitansList turns the ids into TitanTemplate objects.
		/// </summary>
		[JsonIgnore]
		public TitanTemplate[] titans {
			get {
				if (_titans == null)
					_titans = GetDb<GameConfig>().GetTitansList(titans_id);
				return _titans;
			}
		}

		private UnityAsset _image;
		[JsonIgnore] public UnityAsset image {
			get {
				if (_IsPropertyDirty(_image, image_id))
					_image = GetDb<GameConfig>().GetUnityAssetById(image_id);
				return _image;
			}
		}

		private UnityAsset _graphicPrefab;
		[JsonIgnore] public UnityAsset graphicPrefab {
			get {
				if (_IsPropertyDirty(_graphicPrefab, graphicPrefab_id))
					_graphicPrefab = GetDb<GameConfig>().GetUnityAssetById(graphicPrefab_id);
				return _graphicPrefab;
			}
		}

		private Rarity _rarity;
		[JsonIgnore] public Rarity rarity {
			get {
				if (_IsPropertyDirty(_rarity, rarity_id))
					_rarity = GetDb<GameConfig>().GetRarityById(rarity_id);
				return _rarity;
			}
		}


		/// <summary>
		/// Keys do not follow field order: key 2 holds titans_id and key 3 holds trialType, so new
		/// cases must follow the key numbers, not the declaration order.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: id = _input.ReadString(); break;
				case 2: titans_id = _input.ReadStrings(); break;
				// An absent key 3 leaves TTTUnknown, which Write also leaves out.
				case 3: trialType = (TitanTrialType) _input.ReadUint(); break;
				case 4: amount = _input.ReadIntZ(); break;
				case 5: rewardThresholds = (TitanTrialReward[]) _input.ReadObjects(typeof(TitanTrialReward)); break;
				case 6: name = _input.ReadString(); break;
				case 7: description = _input.ReadString(); break;
				case 8: image_id = _input.ReadString(); break;
				case 9: graphicPrefab_id = _input.ReadString(); break;
				case 10: rarity_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Unlike TitanTemplate, id is written only when non-empty, while titans_id is written
		/// every time.
		/// </summary>
		public override void Write(ProtoOutput _output) {
			if (!string.IsNullOrEmpty(id)) {
				_output.Write(1, id);
			}
			_output.Write(2, titans_id);
			if (trialType != TitanTrialType.TTTUnknown) {
				_output.Write(3, (uint) trialType);
			}
			if (amount != 0) {
				_output.WriteZ(4, amount);
			}
			// A null array is skipped, but an empty one is still written.
			if (rewardThresholds != null) {
				_output.Write(5, rewardThresholds);
			}
			if (name != string.Empty) {
				_output.Write(6, name);
			}
			if (description != string.Empty) {
				_output.Write(7, description);
			}
			if (!string.IsNullOrEmpty(image_id)) {
				_output.Write(8, image_id);
			}
			if (!string.IsNullOrEmpty(graphicPrefab_id)) {
				_output.Write(9, graphicPrefab_id);
			}
			if (!string.IsNullOrEmpty(rarity_id)) {
				_output.Write(10, rarity_id);
			}
		}
	}
}
