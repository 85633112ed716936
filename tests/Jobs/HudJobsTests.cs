using Xunit;

namespace Tests.Jobs
{
    /// <summary>The home screen's HUD and its hub, reached by their buttons as a player taps them (home, world map and PvP by
    /// their buttons: BattleJobsTests).</summary>
    [Collection("Engine")]
    public class HudJobsTests
    {
        [Fact]
        public void TheHomeHudsHubButtonOpensTheHubWhoseSettingsButtonOpensTheSettings()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                Assert.True(game.StepUntil(() => WorldView.Current.HudUi != null));
                CanvasHud hud = (CanvasHud)WorldView.Current.HudUi;
                OfflineGame.Press(hud, "OpenHub");
                OfflineGame.Press((HubDialog)RootUI.Instance.GetCurrentDialog(), "OpenSettings");
                Assert.IsType<SettingsDialog>(RootUI.Instance.GetCurrentDialog());
            }
        }
    }
}
