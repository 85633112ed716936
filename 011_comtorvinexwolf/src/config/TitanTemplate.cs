/*
 * Runtime titan definition built over a TitanTemplateTO. Scalar and text properties read straight
 * from the message. Reference properties such as portrait, upgradePath, masteryPath and
 * battleTroop look their ids up through root on every access, returning null only when the id is
 * null. The arrays spells and allTroopEffects are the only references resolved once, by Populate.
 * CreateStub just stores the message, so those arrays stay null until Populate runs, while the
 * lookup properties already work on a stub.
 */
namespace com.torvinex.wolf.config
{
	public class TitanTemplate
	{
		protected GameConfig root;
		public TitanTemplateTO titanTemplateTO;

		/// <summary>
		/// Both arrays are filled by Populate in message order, so spells[i] is the template for
		/// the i-th spell id.
		/// </summary>
		public SpellTemplate[] spells;
		public EffectTemplate[] allTroopEffects;

		protected TitanTemplate(GameConfig root, TitanTemplateTO titanTemplateTO)
		{
			this.root = root;
			this.titanTemplateTO = titanTemplateTO;
		}

		/// <summary>
		/// The id comes from TitanTemplateTO.id, which has no ProtoMember attribute. Decoding a
		/// message does not set it, so it reads null unless other code assigns it.
		/// </summary>
		public string id
		{ get { return titanTemplateTO.id; } }

		public int level
		{ get { return titanTemplateTO.level; } }

		public int startingMana
		{ get { return titanTemplateTO.startingMana; } }

		public int maxMana
		{ get { return titanTemplateTO.maxMana; } }

		/// <summary>
		/// Returns the message's own array, so callers share that instance rather than a copy.
		/// </summary>
		public string[] tags
		{ get { return titanTemplateTO.tags; } }

		public TitanElementType elementType
		{ get { return titanTemplateTO.elementType; } }

		public string backgroundSoundKey
		{ get { return titanTemplateTO.backgroundSoundKey; } }

		public string name
		{ get { return titanTemplateTO.name; } }

		/// <summary>
		/// Only a null id returns null directly. Any other id, including the default empty one, is
		/// passed to GetScalingSpriteById on each read.
		/// </summary>
		public ScalingSprite portrait
		{ get { return titanTemplateTO.portrait == null ? null : root.GetScalingSpriteById(titanTemplateTO.portrait); } }

		public UnityAsset fullscreenPortrait
		{ get { return titanTemplateTO.fullscreenPortrait == null ? null : root.GetUnityAssetById(titanTemplateTO.fullscreenPortrait); } }

		public UnityAsset backgroundPrefab
		{ get { return titanTemplateTO.backgroundPrefab == null ? null : root.GetUnityAssetById(titanTemplateTO.backgroundPrefab); } }

		public TitanUpgradePath upgradePath
		{ get { return titanTemplateTO.upgradePath == null ? null : root.GetTitanUpgradePathById(titanTemplateTO.upgradePath); } }

		public string description
		{ get { return titanTemplateTO.description; } }

		public UnityAsset largePortrait
		{ get { return titanTemplateTO.largePortrait == null ? null : root.GetUnityAssetById(titanTemplateTO.largePortrait); } }

		public TitanMasteryPath masteryPath
		{ get { return titanTemplateTO.masteryPath == null ? null : root.GetTitanMasteryPathById(titanTemplateTO.masteryPath); } }

		public DefensiveAbilityTemplate defensiveAbility
		{ get { return titanTemplateTO.defensiveAbility == null ? null : root.GetDefensiveAbilityById(titanTemplateTO.defensiveAbility); } }

		public UnityAsset backgroundTexture
		{ get { return titanTemplateTO.backgroundTexture == null ? null : root.GetUnityAssetById(titanTemplateTO.backgroundTexture); } }

		public Rarity baseRarity
		{ get { return titanTemplateTO.baseRarity == null ? null : root.GetRarityById(titanTemplateTO.baseRarity); } }

		public EnhanceMaterialTemplate duplicateTitanMaterial
		{ get { return titanTemplateTO.duplicateTitanMaterial == null ? null : root.GetEnhanceMaterialById(titanTemplateTO.duplicateTitanMaterial); } }

		public string descriptionLong
		{ get { return titanTemplateTO.descriptionLong; } }

		public TroopTemplate battleTroop
		{ get { return titanTemplateTO.battleTroop == null ? null : root.GetTroopById(titanTemplateTO.battleTroop); } }

		public BannerTemplate battleTroopBanner
		{ get { return titanTemplateTO.battleTroopBanner == null ? null : root.GetBannerById(titanTemplateTO.battleTroopBanner); } }

		public string[] backstory
		{ get { return titanTemplateTO.backstory; } }

		public string obtainLocation
		{ get { return titanTemplateTO.obtainLocation; } }

		public static TitanTemplate CreateStub(GameConfig root, TitanTemplateTO titanTemplateTO)
		{ return new TitanTemplate(root, titanTemplateTO); }

		/// <summary>
		/// Replaces the stored message, then rebuilds each array only when the message's array is
		/// non-null. A null array leaves the earlier result in place.
		/// </summary>
		public void Populate(TitanTemplateTO titanTemplateTO)
		{
			this.titanTemplateTO = titanTemplateTO;

			string[] spells = titanTemplateTO.spells;
			if (spells != null)
			{
				var len = spells.Length;
				this.spells = new SpellTemplate[len];
				// A 2-entry spells list gives two GetSpellById calls and a 2-element array in the
				// same order.
				for (var i = 0; i < len; i++) this.spells[i] = root.GetSpellById(spells[i]);
			}
			string[] allTroopEffects = titanTemplateTO.allTroopEffects;
			if (allTroopEffects != null)
			{
				var len = allTroopEffects.Length;
				this.allTroopEffects = new EffectTemplate[len];
				for (var i = 0; i < len; i++) this.allTroopEffects[i] = root.GetEffectById(allTroopEffects[i]);
			}
		}
	}
}
