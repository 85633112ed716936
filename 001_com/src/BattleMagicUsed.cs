/*
 * Counts the spells cast in a battle replay and shows one icon-and-count entry per distinct spell
 * in a grid, reusing the entries kept in spellSprites.
 */
using System.Linq;
using com.torvinex.wolf.model;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class BattleMagicUsed : BaseBattleLogInfo
{
    public BattleSpellCount Prefab;
    public SAUIGrid Grid;
    private List<BattleSpellCount> spellSprites = new List<BattleSpellCount>();

    public override void Populate(BattleResultTO result, bool isAttack)
    {
        // Without a replay or inputs the grid is left as it was.
        if (result.replay != null && result.replay.inputs != null)
        {
            var spells = result.replay.inputs.Where(i => i.type == PlayerInputTO.Type.CastSpell)
                .Select(i => Config.Shared.GetSpellById(i.castSpell.spellConfigId));

            //Remove null spells
            spells = spells.Where(e => e != null);

            // Grouping by spell id, with the first template as key: three casts of one spell and
            // one of another give two entries with counts 3 and 1.
            var spellAmounts = spells.GroupBy(e => e.id)
                .ToDictionary(g => g.First(), g => g.Count());

            ContentFiller.ContentFill(Grid, Prefab, spellSprites, spellAmounts, (ui, spellCount) => 
                { 
                    ui.SetSpellCount(spellCount.Key, spellCount.Value);  
                }
            );
        }
        
    }
}
