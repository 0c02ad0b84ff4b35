/*
 * Checks the first-start flow: the splash's forward button opens the category dialog until one of
 * its choices is taken, where tutorial opens the tutorial and play opens the setup screen, and
 * after that a start goes straight from the splash to setup, with back not returning to the
 * splash.
 */
using Xunit;

namespace GuessBinary.Tests
{
    public class AppStartTests : AppTestBase
    {
        [Fact]
        public void FirstStartShowsTheCategoryDialog_TutorialChoiceOpensTheTutorial_LaterStartTheSetupScreen()
        {
            Assert.Contains("== SplashActivity ==", StartApp());
            var dialog = Run("wait 2000", "tap forwardButton", "show");
            Assert.Contains("-- dialog CategoryFragment --", dialog);
            Assert.Contains("SecondCategoryText  TextView  \"Tutorial\"", dialog);
            Assert.Contains("ThirdCategoryText  TextView  \"Play\"", dialog);
            Assert.Contains("== TutorialActivity ==", Run("tap SecondCategoryLayout", "show"));

            Assert.Contains("== SplashActivity ==", StartApp());
            var screen = Run("tap forwardButton", "show");
            Assert.Contains("== SetupActivity ==", screen);
            Assert.DoesNotContain("CategoryFragment", screen);
            Assert.DoesNotContain("SplashActivity", Run("back", "show"));
        }

        [Fact]
        public void CategoryDialog_ComesBackUntilAChoice_SetupChoiceOpensTheSetupScreen()
        {
            StartApp();
            // Leaving the dialog without a choice brings it back at the next start.
            Run("tap forwardButton");
            StartApp();
            Assert.Contains("-- dialog CategoryFragment --", Run("tap forwardButton", "show"));
            Assert.Contains("== SetupActivity ==", Run("tap ThirdCategoryLayout", "show"));
        }
    }
}
