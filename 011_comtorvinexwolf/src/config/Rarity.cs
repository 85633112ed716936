/*
 * Wraps a RarityTO, reading id, colour and name from the record and exposing a maxTitanLevelRange
 * IntRange that Populate builds.
 */
namespace com.torvinex.wolf.config
{
	public class Rarity
	{
		protected GameConfig root;
		public RarityTO rarityTO;
		
		protected Rarity(GameConfig root, RarityTO rarityTO)
		{
			this.root = root;
			this.rarityTO = rarityTO;
		}
		
		public string id { get { return rarityTO.id; } }
		public string colour { get { return rarityTO.colour; } }
		
		private IntRange _maxTitanLevelRange;
		public IntRange maxTitanLevelRange { get { return _maxTitanLevelRange; } }
		
		public string name { get { return rarityTO.name; } }
		
		public static Rarity CreateStub(GameConfig root, RarityTO rarityTO)
		{
			return new Rarity(root, rarityTO);
		}
		
		public void Populate(RarityTO rarityTO)
		{
			this.rarityTO = rarityTO;
			
			// The range is created and then populated from the same sub-record. When the record
			// has no range, no IntRange is built, so maxTitanLevelRange stays null after a first
			// Populate.
			if (rarityTO.maxTitanLevelRange != null) _maxTitanLevelRange = IntRange.CreateStub(root, rarityTO.maxTitanLevelRange);
			
			if (_maxTitanLevelRange != null) _maxTitanLevelRange.Populate(rarityTO.maxTitanLevelRange);
		}
	}
}
