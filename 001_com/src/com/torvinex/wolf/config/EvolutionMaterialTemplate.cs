/*
 * Holds one evolution material definition for the raksha proto stream: plain strings, ids of other
 * config entries, a titan filter whose subclass varies, and a sell price. Only the *_id strings
 * are serialised, and each JsonIgnore property turns its id into the referenced object on demand
 * through GetDb<GameConfig>(), keeping the result in a private field. ReadKey and Write must agree
 * on key numbers, and any key with no case, such as 3 or 10, is skipped on read.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class EvolutionMaterialTemplate : RakshaItem
	{
		public System.String id = System.String.Empty;
		
		[DefaultValue("")]
		public System.String name = System.String.Empty;
		
		[DefaultValue("")]
		public System.String uiScalingSprite_id = System.String.Empty;
		
		/// <summary>
		/// Cache for uiScalingSprite; the rarity, prefab and icon fields below use the same pairing
		/// of an id string with a private cache.
		/// </summary>
		private ScalingSprite _uiScalingSprite;
		
		[DefaultValue("")]
		public System.String minRarity_id = System.String.Empty;
		
		private Rarity _minRarity;
		
		[DefaultValue("")]
		public System.String maxRarity_id = System.String.Empty;
		
		private Rarity _maxRarity;
		
		/// <summary>
		/// Declared as the base filter type but may hold an EvolutionElementTypeFilter or an
		/// EvolutionTitansFilter, depending on what ReadAndCreate finds in the stream.
		/// </summary>
		[DefaultValue(null)]
		public EvolutionTitanFilter titansFilter;
		
		[DefaultValue("")]
		public System.String description = System.String.Empty;
		
		[DefaultValue("")]
		public System.String evoPrefab_id = System.String.Empty;
		
		private UnityAsset _evoPrefab;
		
		[DefaultValue("")]
		public System.String uiIconScalingSprite_id = System.String.Empty;
		
		private ScalingSprite _uiIconScalingSprite;
		
		[DefaultValue(null)]
		public Resource sellPrice;
		
		public EvolutionMaterialTemplate()
			: base()
		{
		}
		
		public EvolutionMaterialTemplate(RakshaRoot root)
			: base(root)
		{
		}
		
		[JsonIgnore]
		public ScalingSprite uiScalingSprite
		{
			get
			{
				// The lookup runs again only when _IsPropertyDirty flags the cache against
				// uiScalingSprite_id, so repeated reads reuse the resolved sprite.
				if (_IsPropertyDirty(this._uiScalingSprite, uiScalingSprite_id)){ this._uiScalingSprite = GetDb<GameConfig>().GetScalingSpriteById(uiScalingSprite_id); }
				return _uiScalingSprite;
			}
		}
		
		[JsonIgnore]
		public Rarity minRarity
		{
			get
			{
				if (_IsPropertyDirty(this._minRarity, minRarity_id)){ this._minRarity = GetDb<GameConfig>().GetRarityById(minRarity_id); }
				return _minRarity;
			}
		}
		
		[JsonIgnore]
		public Rarity maxRarity
		{
			get
			{
				if (_IsPropertyDirty(this._maxRarity, maxRarity_id)){ this._maxRarity = GetDb<GameConfig>().GetRarityById(maxRarity_id); }
				return _maxRarity;
			}
		}
		
		[JsonIgnore]
		public UnityAsset evoPrefab
		{
			get
			{
				if (_IsPropertyDirty(this._evoPrefab, evoPrefab_id)){ this._evoPrefab = GetDb<GameConfig>().GetUnityAssetById(evoPrefab_id); }
				return _evoPrefab;
			}
		}
		
		[JsonIgnore]
		public ScalingSprite uiIconScalingSprite
		{
			get
			{
				if (_IsPropertyDirty(this._uiIconScalingSprite, uiIconScalingSprite_id)){ this._uiIconScalingSprite = GetDb<GameConfig>().GetScalingSpriteById(uiIconScalingSprite_id); }
				return _uiIconScalingSprite;
			}
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						id = _input.ReadString();
						break;
					case 2:
						name = _input.ReadString();
						break;
					case 4:
						uiScalingSprite_id = _input.ReadString();
						break;
					case 5:
						minRarity_id = _input.ReadString();
						break;
					case 6:
						maxRarity_id = _input.ReadString();
						break;
					case 7:
						// ReadAndCreate inspects the nested fields to choose the subclass before
						// reading them into it.
						titansFilter = EvolutionTitanFilter.ReadAndCreate(_input);
						break;
					case 8:
						description = _input.ReadString();
						break;
					case 9:
						evoPrefab_id = _input.ReadString();
						break;
					case 11:
						uiIconScalingSprite_id = _input.ReadString();
						break;
					case 12:
						sellPrice = (Resource)_input.ReadObject(typeof(Resource));
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// id is written every time, even when empty; the other fields are written only when
			// they differ from their empty or null default, so on read any absent field keeps its
			// initialiser.
			_output.Write(1, id);
			if (name != System.String.Empty){ _output.Write(2, name); }
			if (!String.IsNullOrEmpty(uiScalingSprite_id)){ _output.Write(4, uiScalingSprite_id); }
			if (!String.IsNullOrEmpty(minRarity_id)){ _output.Write(5, minRarity_id); }
			if (!String.IsNullOrEmpty(maxRarity_id)){ _output.Write(6, maxRarity_id); }
			if (titansFilter != null){ _output.Write(7, titansFilter); }
			if (description != System.String.Empty){ _output.Write(8, description); }
			if (!String.IsNullOrEmpty(evoPrefab_id)){ _output.Write(9, evoPrefab_id); }
			if (!String.IsNullOrEmpty(uiIconScalingSprite_id)){ _output.Write(11, uiIconScalingSprite_id); }
			if (sellPrice != null){ _output.Write(12, sellPrice); }
		}
	}
}
