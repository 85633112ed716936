/*
 * Fixtures tab. It builds one table section for each fixture list in the stage, with a day header
 * per section and one KingdomLeagueCell per fixture, all taken from the table's pool.
 */
using System.Collections.Generic;
using com.torvinex.wolf.model;

public class KingdomLeagueFixturesTab : KingdomLeagueBaseTab
{
    [UnityEngine.SerializeField] private SAPooledUITable table;
    [UnityEngine.SerializeField] private KingdomLeagueFixtureHeader sectionCell;
    [UnityEngine.SerializeField] private KingdomLeagueCell rowCell;

    protected override void Populate()
    {
        var leagueStage = GetLeagueStage();
        FixtureListTO[] fixturesLists = leagueStage.Fixtures;
        if (fixturesLists == null)
        {
            // Before any fixtures exist, the table is left as it is.
            return;
        }

        List<List<FixtureTO>> sections = new List<List<FixtureTO>>();

        foreach (var fixtures in fixturesLists)
        {
            // Each fixture array is copied into a list, because PopulateSections takes nested
            // lists.
            var section = new List<FixtureTO>(fixtures.fixtures);
            sections.Add(section);
        }



        table.PopulateSections(sections, PopulateSectionHandle, PopulateSectionRowHandle);
    }

    private UnityEngine.GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        var item = table.GetPooledInstance<KingdomLeagueFixtureHeader>(sectionCell);

        var leagueStage = GetLeagueStage();
        // Sections are 0-based and the header expects 1-based days, so section 0 becomes Day 1.
        item.PopulateFixtureDay(leagueStage, sectionIndex + 1);

        return item.gameObject;
    }

    private UnityEngine.GameObject PopulateSectionRowHandle(SAPooledUITable table, FixtureTO item, int sectionIndex, int rowIndex)
    {
        var cell = table.GetPooledInstance<KingdomLeagueCell>(rowCell);

        // The stage is fetched for each row, so outside read-only mode every row uses the
        // session's current stage.
        var leagueStage = GetLeagueStage();

        cell.PopulateFixture(leagueStage, item);

        return cell.gameObject;
    }


}
