/*
 * Turns a SpellTemplateTO into a spell for game code. Scalar fields and the tags and display
 * duration arrays are read straight from the TO, while uiImage and precastEffect are looked up in
 * root on every read. Populate, called after CreateStub, builds three cached arrays: SpellLevel
 * objects, DamageInfo objects and resolved AbilityTemplate references.
 */
namespace com.torvinex.wolf.config
{
		public class SpellTemplate
		{
	
        protected GameConfig root;
        public SpellTemplateTO spellTemplateTO;
		public AbilityTemplate[] abilities;
		public SpellLevel[] levels;
		public DamageInfo[] displayDamages;
		protected	SpellTemplate (GameConfig root,SpellTemplateTO spellTemplateTO)
		{
			this.root = root;
			this.spellTemplateTO = spellTemplateTO;
		}
		public string id
		{
			get
			{
				return spellTemplateTO.id;
			}
		}
		public int mana
		{
			get
			{
				return spellTemplateTO.mana;
			}
		}
		public bool pickOneRandomAbility
		{
			get
			{
				return spellTemplateTO.pickOneRandomAbility;
			}
		}
		public string[] tags
		{
			get
			{
				// Returns the TO's own array, so changes made through it reach the TO.
				return spellTemplateTO.tags;
			}
		}
		public float[] displayDurations
		{
			get
			{
				return spellTemplateTO.displayDurations;
			}
		}
		public string name
		{
			get
			{
				return spellTemplateTO.name;
			}
		}
		public UnityAsset uiImage
		{
			get
			{
				return spellTemplateTO.uiImage == null ? null : root.GetUnityAssetById (spellTemplateTO.uiImage);
			}
		}
		public string flavourText
		{
			get
			{
				return spellTemplateTO.flavourText;
			}
		}
		public string detailText
		{
			get
			{
				return spellTemplateTO.detailText;
			}
		}
		public UnityAsset precastEffect
		{
			get
			{
				return spellTemplateTO.precastEffect == null ? null : root.GetUnityAssetById (spellTemplateTO.precastEffect);
			}
		}
		public static SpellTemplate CreateStub (GameConfig root,SpellTemplateTO spellTemplateTO)
		{
			return  new SpellTemplate (root,spellTemplateTO);
		}
		public void Populate (SpellTemplateTO spellTemplateTO)
		{
			this.spellTemplateTO = spellTemplateTO;
			// Each block runs only if its source array is non-null; otherwise the old array is
			// kept, or null on a fresh object.
			if (spellTemplateTO.levels != null)
			{
				int count = spellTemplateTO.levels.Length;
				this.levels = new SpellLevel[count];
				for (int i=0;i<count;++i) 
				{
					// Levels keep their order, so a spell with three TO levels gets levels[0] to
					// levels[2] in the same order.
					this.levels[i] = SpellLevel.CreateAndPopulate (root,spellTemplateTO.levels[i]);
				}
			}
			if (spellTemplateTO.displayDamages != null)
			{
				int count = spellTemplateTO.displayDamages.Length;
				this.displayDamages = new DamageInfo[count];
				for (int i=0;i<count;++i) 
				{
					this.displayDamages[i] = DamageInfo.CreateAndPopulate (root,spellTemplateTO.displayDamages[i]);
				}
			}
			if (spellTemplateTO.abilities != null) 
			{
				int count = spellTemplateTO.abilities.Length;
				this.abilities = new AbilityTemplate[count];
				// Ids are resolved here once; a later change in root does not update this array.
				for (int i=0;i<count;++i) 
				{
					this.abilities[i] = root.GetAbilityById (spellTemplateTO.abilities[i]);
				}
			}
		}
	}
}
