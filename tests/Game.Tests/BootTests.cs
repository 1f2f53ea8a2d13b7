/*
 * Checks the boot path on the shared game session: the first state entered is HealthyGameState,
 * its screen was open at start, and the session now rests in HallState with HallUI open.
 */
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class BootTests
    {
        readonly GameSession game;

        public BootTests(GameSession game) { this.game = game; game.BackToHall(); }

        [Fact]
        public void BootGoesFromThePlatformStateToThePlayTimeReminderAndOnToTheHall()
        {
            Assert.Equal("HealthyGameState", game.FirstState);
            Assert.True(game.HealthyOpenAtStart);
            Assert.Equal("HallState", game.State);
            Assert.True(game.IsOpen("HallUI"));
        }
    }
}
