/*
 * Fills a spell panel with the translated name, the detail and flavour text separated by a blank
 * line, a tooltip anchor and the portrait icon. The portrait's info button is shown only when the
 * tooltip anchor reports a summon for the spell. A null spell is stored but returns early, which
 * leaves the previous texts in place.
 */
using UnityEngine;

public class TitanSpellDescription : MonoBehaviour 
{
	[SerializeField] private PortraitPanelSymbol spellIconPortrait;

	[SerializeField] private SpellTooltipAnchor spellTooltipAnchor;
	
	[SerializeField] private UILabel spellName;
	
	[SerializeField] private UILabel spellDescription;
	
	private Spell spell;
	
	public void Setup(Spell _spell)
	{
		spell = _spell;
		
		if(spell == null)
			return;
		
		spellName.text = Lang.Tran(spell.Template.name);
		
		string description = SpellUtils.GetDetailTextForSpell(spell) + "\n\n" + SpellUtils.GetFlavourTextForSpell(spell);
		spellDescription.text = description;
		
		if(spellTooltipAnchor != null)
		{
			spellTooltipAnchor.SetSpell(spell);
		}
		
		if(spellIconPortrait != null)
		{
			spellIconPortrait.SetTemplate(spell.Template);
			
			if(spellIconPortrait.InfoButton != null)
			{
				if(spellTooltipAnchor.GetSpellSummon() != null)
				{
					spellIconPortrait.InfoButton.gameObject.SetActive(true);
				}
				else
				{
					spellIconPortrait.InfoButton.gameObject.SetActive(false);
				}
			}
		}
	}
}
