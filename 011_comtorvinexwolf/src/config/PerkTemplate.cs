/*
 * Pairs a PerkTemplateTO with the shared root, resolving its requirement id through root and
 * building a wrapper for each perk variant message present. Populate works in two passes: it first
 * creates stubs for every non-null variant, then fills each stub from its message.
 */
namespace com.torvinex.wolf.config
{
	public class PerkTemplate
	{
		protected GameConfig root;
		
		public PerkTemplateTO perkTemplateTO;
		
		private ValueModifierPerk _ValueModifierPerk;
		
		private TitanValueModifierPerk _TitanValueModifierPerk;
		
		private TroopModifierPerk _TroopModifierPerk;
		
		protected PerkTemplate(GameConfig root, PerkTemplateTO perkTemplateTO)
		{
			this.root = root;
			this.perkTemplateTO = perkTemplateTO;
		}
		
		public string id {
			get { return perkTemplateTO.id; }
		}
		
		public RequirementTemplate requirement {
			// A null id gives null; any other id is looked up on every read.
			get { return perkTemplateTO.requirement == null ? null
						: root.GetRequirementById(perkTemplateTO.requirement); }
		}
		
		/* Fields with only one of them set.
		*/		
		
		public ValueModifierPerk ValueModifierPerk {
			get { return _ValueModifierPerk; }
		}
		
		public TitanValueModifierPerk TitanValueModifierPerk {
			get { return _TitanValueModifierPerk; }
		}
		
		public TroopModifierPerk TroopModifierPerk {
			get { return _TroopModifierPerk; }
		}
		
		
		/// <summary>
		/// Builds the wrapper only; Populate must run before the variant properties return
		/// anything.
		/// </summary>
		public static PerkTemplate CreateStub(GameConfig root, PerkTemplateTO perkTemplateTO)
		{ return new PerkTemplate (root, perkTemplateTO); }
		
		public void Populate(PerkTemplateTO perkTemplateTO)
		{
			this.perkTemplateTO = perkTemplateTO;
			
			// Each variant is checked on its own, so a message that sets more than one gets more
			// than one wrapper; nothing here enforces a single choice.
			if (perkTemplateTO.ValueModifierPerk != null)
				_ValueModifierPerk = ValueModifierPerk.CreateStub(
					root, perkTemplateTO.ValueModifierPerk);
			if (perkTemplateTO.TitanValueModifierPerk != null)
				_TitanValueModifierPerk = TitanValueModifierPerk.CreateStub(
					root, perkTemplateTO.TitanValueModifierPerk);
			if (perkTemplateTO.TroopModifierPerk != null)
				_TroopModifierPerk = TroopModifierPerk.CreateStub(
					root, perkTemplateTO.TroopModifierPerk);
			
			if (_ValueModifierPerk != null)
				_ValueModifierPerk.Populate(perkTemplateTO.ValueModifierPerk);
			if (_TitanValueModifierPerk != null)
				_TitanValueModifierPerk.Populate(perkTemplateTO.TitanValueModifierPerk);
			if (_TroopModifierPerk != null)
				_TroopModifierPerk.Populate(perkTemplateTO.TroopModifierPerk);
		}
	}
}
