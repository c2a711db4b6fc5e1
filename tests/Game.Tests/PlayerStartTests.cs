/*
 * Starts a game with no arguments and checks that its output names the Menu scene; the assembly
 * attribute runs every test one at a time.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class PlayerStartTests
    {
        [Fact]
        public void TheStartLoadsTheMenuScene()
        {
            using (var game = new GameRun())
            {
                Assert.Contains("scene: Menu", game.Output);
            }
        }
    }
}
