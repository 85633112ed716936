using Xunit;
using static Tests.Jobs.MoreJobRecords;

namespace Tests.Jobs
{
    /// <summary>The home screen's HUD, its hub and the world map's HUD, reached by their buttons as a player taps them.</summary>
    [Collection("Engine")]
    public class HudJobsTests
    {
        [Fact]
        public void TheHomeHudsButtonsOpenTheHubsSettingsAndTheWorldMapWhosePvPButtonStartsABattle()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                Assert.True(game.StepUntil(() => WorldView.Current.HudUi != null));
                CanvasHud hud = (CanvasHud)WorldView.Current.HudUi;
                OfflineGame.Press(hud, "OpenHub");
                OfflineGame.Press((HubDialog)RootUI.Instance.GetCurrentDialog(), "OpenSettings");
                Assert.IsType<SettingsDialog>(RootUI.Instance.GetCurrentDialog());

                RootUI.Instance.CloseAllDialogs();
                game.Step();
                OfflineGame.Press(hud, "BattleClicked");
                Assert.True(game.StepUntil(() => MapView.CurrentMap is WorldMap, 600) && Arrive(game), Why(game));
                OfflineGame.Press(MapView.CurrentMap.HudUi, "OpenPVP");
                Assert.True(game.StepUntil(() => TileWorld.Primary != null && TileWorld.Primary.Setup is PVPWorldSetup, 600), Why(game));
            }
        }
    }
}
