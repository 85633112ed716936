/*
 * Starts an offline game, sets gold and notes where the gold storage stands, restarts, and checks
 * that the log now reports loading from offline data with the same gold and the same storage
 * position.
 */
using com.torvinex.wolf.config;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class VillageSaveTests
    {
        [Fact]
        public void VillageSavedOnQuitIsLoadedOnTheNextStart()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                Assert.Contains("creating new install", game.Log.ToString());
                game.Resources.Set(ResourceType.Gold, 1234);
                UnityEngine.Vector3 storage = game.Find("goldstorage").Position.TopLeft;

                game.Restart();

                Assert.Contains("Populating from offline", game.Log.ToString());
                Assert.Equal(1234, game.Resources.Get(ResourceType.Gold));
                Assert.Equal(storage, game.Find("goldstorage").Position.TopLeft);
            }
        }
    }
}
