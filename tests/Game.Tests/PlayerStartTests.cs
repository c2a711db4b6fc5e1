using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class PlayerStartTests
    {
        [Fact]
        public void TheStartLoadsTheMenuSceneAndAnswersCommands()
        {
            using (var game = new GameRun())
            {
                Assert.Contains("scene: Menu", game.Output);
                game.Run("frames 3");
                Assert.Contains("unknown command: bogus", game.Run("bogus"));
            }
        }
    }
}
