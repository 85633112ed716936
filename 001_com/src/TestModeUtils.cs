/*
 * Builds a TileWorld for testing from the campaign layout with id "blank", with an unknown battle
 * type and null as the third setup argument.
 */
using com.torvinex.wolf.config;

public static class TestModeUtils
{
    public static TileWorld CreateTestBattleWorld()
    {
        var layout = Config.Shared.GetCampaignLevelById("blank");
        var setup = new BattleWorldSetup(BattleType.BTUnknown, layout.layout, null);
        return new TileWorld(setup);
    }
}
