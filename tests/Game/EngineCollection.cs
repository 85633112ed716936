using Xunit;

namespace Tests.Game
{
    // Tests that touch the engine stand-in or the game's static state (Session, Config, PlayerPrefs)
    // run one at a time, after the parallel collections.
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }
}
