using Xunit;

namespace GuessBinary.Tests
{
    public class AppStartTests : AppTestBase
    {
        [Fact]
        public void FirstStartOpensTheTutorial_LaterStartTheSetupScreen()
        {
            Assert.Contains("== SplashActivity ==", StartApp());
            Assert.Contains("== TutorialActivity ==", Run("wait 2000", "tap forwardButton", "show"));

            Assert.Contains("== SplashActivity ==", StartApp());
            Assert.Contains("== SetupActivity ==", Run("tap forwardButton", "show"));
            Assert.DoesNotContain("SplashActivity", Run("back", "show"));
        }
    }
}
