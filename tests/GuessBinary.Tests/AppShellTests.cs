/*
 * Drives the app on the emulated device with scripted commands (taps, long taps, typed text,
 * waits, back presses and "show" dumps of the current screen) and checks the splash, tutorial,
 * setup screen, its menu, info pages, reminder notification and dialogs against lines of those
 * dumps. Where no command exists, the tests reach into the running app by reflection through Call
 * and the current activity: they swipe by dispatching motion events, write preferences, submit
 * scores, open the developer screen and advance the virtual clock. Every test begins with
 * StartApp, and most use StartOnSetup so that a second start lands on the setup screen. State
 * written to preferences or to the profile before a later StartApp is what the following screens
 * read.
 */
using System;
using System.Linq;
using Xunit;

namespace GuessBinary.Tests
{
    /// <summary>Splash, tutorial, setup screen with its menu and dialogs, info, reminder (helper app-a).</summary>
    public class AppShellTests : AppTestBase
    {
        /// <summary>
        /// Full type name of the library's preference store, reached by reflection in SetDate and
        /// in the tests that read or write preferences directly.
        /// </summary>
        const string Prefs = "GuessBinaryPCL.Model.PreferenceHelper";

        /// <summary>Second start: splash, then the setup screen.</summary>
        string StartOnSetup()
        {
            // The first start must pass the category dialog through its tutorial choice; only
            // after that does a forward tap on the second start's splash open the setup screen
            // instead of the dialog.
            StartApp();
            Run("tap forwardButton", "tap SecondCategoryLayout");
            StartApp();
            // The 500 ms wait lets the setup screen finish building before the dump that callers
            // search.
            return Run("tap forwardButton", "wait 500", "show");
        }

        /// <summary>
        /// Writes a stored date through the helper's SetDateTime, so dialogs that depend on how
        /// many days have passed (discount, rate-us) see a past date at their next check.
        /// </summary>
        void SetDate(string pref, DateTime value) => Call("GuessBinaryPCL", Prefs, "SetDateTime", pref, value);

        [Fact]
        public void Splash_CyclesImagesWithTheClock_AndShowsTheForwardButton()
        {
            var screen = StartApp();
            // Right after start the splash image is transparent; each 1500 ms wait moves the image
            // on, first to splash_start and then to splash0.
            Assert.Contains("android:color/transparent", Line(screen, "splashImage"));
            Assert.DoesNotContain("invisible", Line(screen, "forwardButton"));
            Assert.Contains("drawable/splash_start", Line(Run("wait 1500", "show"), "splashImage"));
            Assert.Contains("drawable/splash0", Line(Run("wait 1500", "show"), "splashImage"));
            // On a first start the forward button opens the category dialog, and its tutorial
            // choice opens the tutorial.
            Assert.Contains("== TutorialActivity ==", Run("tap forwardButton", "tap SecondCategoryLayout", "show"));
            // Back from the tutorial does not reach the splash, so the splash is no longer on the
            // activity stack.
            Assert.DoesNotContain("SplashActivity", Run("back", "show"));
        }

        [Fact]
        public void Tutorial_FivePages_NextBecomesStart_FirstStartGoesToSetup()
        {
            StartApp();
            var screen = Run("tap forwardButton", "tap SecondCategoryLayout", "show");
            // On the first page the text button reads Next, and the arrow buttons step the image
            // between step1 and step2.
            Assert.Contains("\"Next\"", Line(screen, "tsNext"));
            Assert.Contains("drawable/step2", Line(Run("tap ibForwardButton", "show"), "ivTutorialSteps"));
            Assert.Contains("drawable/step1", Line(Run("tap ibBackwardButton", "show"), "ivTutorialSteps"));
            // From step1, three Next taps and one forward arrow reach the last page, shown as
            // step6, where the text button changes to Start.
            screen = Run("tap tsNext", "tap tsNext", "tap ibForwardButton", "tap tsNext", "show");
            Assert.Contains("drawable/step6", Line(screen, "ivTutorialSteps"));
            Assert.Contains("\"Start\"", Line(screen, "tsNext"));
            // The forward arrow on the last page keeps the image on step6.
            Assert.Contains("drawable/step6", Line(Run("tap ibForwardButton", "show"), "ivTutorialSteps"));
            // Start on the last page of this first-run tutorial opens the setup screen.
            Assert.Contains("== SetupActivity ==", Run("tap tsNext", "show"));
        }

        /// <summary>A horizontal swipe over the view with that id (the device has no swipe command).</summary>
        void Swipe(string id, float fromX, float toX)
        {
            // The view is looked up on the current activity with the host's id for the name; the
            // non-generic FindViewById overload is chosen because GetMethods also returns the
            // generic one.
            var activity = Call("Mono.Android", "Host.AppHost", "get_CurrentActivity");
            var view = activity.GetType().GetMethods().First(m => m.Name == "FindViewById" && !m.IsGenericMethod)
                .Invoke(activity, new object[] { Call("Mono.Android", "Host.AppHost", "IdOf", "id", id) });
            // The action enum and MotionEvent type come from the same assembly as the view's type,
            // so the test needs no compile-time reference to the Android types.
            var android = view.GetType().Assembly;
            var actions = android.GetType("Android.Views.MotionEventActions");
            var motionEvent = android.GetType("Android.Views.MotionEvent");
            var dispatch = view.GetType().GetMethod("DispatchTouchEvent");
            // Three events at y 100 and times 0, 50 and 100 ms: down at fromX, a move halfway, and
            // up at toX; for 500 to 100 the move is at 300, a leftward swipe.
            var steps = new[] { ("Down", fromX, 0L), ("Move", (fromX + toX) / 2, 50L), ("Up", toX, 100L) };
            foreach (var (action, x, time) in steps)
                dispatch.Invoke(view, new[] { Activator.CreateInstance(motionEvent, Enum.Parse(actions, action), x, 100f, time) });
        }

        [Fact]
        public void Tutorial_And_Info_SwipeTurnsThePage()
        {
            StartApp();
            Run("tap forwardButton", "tap SecondCategoryLayout");
            // A leftward swipe on the tutorial content turns to the next page; the rightward swipe
            // after it turns back.
            Swipe("laTutorialContent", 500, 100);
            Assert.Contains("drawable/step2", Line(Run("show"), "ivTutorialSteps"));
            Swipe("laTutorialContent", 100, 500);
            Assert.Contains("drawable/step1", Line(Run("show"), "ivTutorialSteps"));

            // Five Next taps leave the tutorial for the setup screen; the test waits 2000 ms after
            // opening the menu before tapping its info entry.
            Run("tap tsNext", "tap tsNext", "tap tsNext", "tap tsNext", "tap tsNext", "wait 500", "tap ActivitySetup_CommandMenu", "wait 2000", "tap Activitysetup_CommandInfo");
            var interact = Line(Run("show"), "informationsText");
            // On the info screen the same leftward swipe changes the text, and the rightward swipe
            // brings back the exact first text line.
            Swipe("informationsTextScrollView", 500, 100);
            Assert.NotEqual(interact, Line(Run("show"), "informationsText"));
            Swipe("informationsTextScrollView", 100, 500);
            Assert.Equal(interact, Line(Run("show"), "informationsText"));
        }

        [Fact]
        public void Setup_NewProfileLocksModes_LongPressExplains_StartSavesAndPlays()
        {
            var screen = StartOnSetup();
            // A fresh profile starts on binary with hex and pure disabled; the progress title
            // combines base, digit count and input method.
            Assert.Contains("checked", Line(screen, "binButton"));
            Assert.Contains("disabled", Line(screen, "hexButton"));
            Assert.Contains("disabled", Line(screen, "pureButton"));
            Assert.Contains("BINARY 4-BIT ASSISTED", Line(screen, "ActivitySetup_ProgressTitle"));
            Assert.Contains("0.00%", Line(screen, "ActivitySetup_AchievementPercentageView"));
            // A long press on a mode button shows a toast naming the mode.
            Assert.Contains("toast: Assisted", Run("longtap assistedButton", "show"));
            Assert.Contains("== GuessActivity ==", Run("tap ActivitySetup_CommandStart", "show"));
            // Starting a round stores the setup: lastBase reads back as 2, where 0 is the default
            // passed for a missing key.
            var prefs = Call("GuessBinaryPCL", Prefs, "get_Prefs");
            Assert.Equal(2, prefs.GetType().GetMethod("GetInt").Invoke(prefs, new object[] { "lastBase", 0 }));
        }

        [Fact]
        public void Setup_FreeplayUnlocksModes_BaseChoiceReachesProgressLabel()
        {
            StartOnSetup();
            var prefs = Call("GuessBinaryPCL", Prefs, "get_Prefs");
            // Setting unlockedFreeplay in preferences takes effect only after the restart, when
            // the setup screen is created again.
            prefs.GetType().GetMethod("SetBool").Invoke(prefs, new object[] { "unlockedFreeplay", true });
            StartApp();
            var screen = Run("tap forwardButton", "wait 500", "show");
            Assert.DoesNotContain("disabled", Line(screen, "hexButton"));
            // With freeplay the purchase button's dumped line is empty.
            Assert.Equal("", Line(screen, "purchaseButton"));
            // After choosing hex, 16 digits and pure and waiting 2500 ms, the title reads
            // HEXADECIMAL 16-BIT PURE and the earlier binary and assisted choices are unchecked.
            screen = Run("tap hexButton", "tap digits16_button", "tap pureButton", "wait 2500", "show");
            Assert.Contains("HEXADECIMAL 16-BIT PURE", Line(screen, "ActivitySetup_ProgressTitle"));
            Assert.DoesNotContain("checked", Line(screen, "binButton") + Line(screen, "assistedButton"));
        }

        [Fact]
        public void Setup_BaseSwitchSelectsAnUnlockedDigitCount_SwitchingBackRestoresTheStoredSetup()
        {
            StartOnSetup();
            var prefs = Call("GuessBinaryPCL", Prefs, "get_Prefs");
            // Numerical systems are unlocked and 16 binary digits are stored before the restart,
            // so the setup screen reads both.
            prefs.GetType().GetMethod("SetBool").Invoke(prefs, new object[] { "unlockedNumericalSystems", true });
            prefs.GetType().GetMethod("SetInt").Invoke(prefs, new object[] { "lastDigitsBinary", 16 });
            StartApp();
            Run("tap forwardButton", "wait 500");
            // Switching to quaternary picks 4 digits rather than the stored 16; switching back to
            // binary restores BINARY 16-BIT from lastDigitsBinary.
            var screen = Run("tap qatButton", "wait 600", "show");
            Assert.Contains("QUATERNARY 4-BIT ASSISTED", Line(screen, "ActivitySetup_ProgressTitle"));
            Assert.DoesNotContain("checked", Line(screen, "binButton"));
            Assert.Contains("BINARY 16-BIT ASSISTED", Line(Run("tap binButton", "wait 600", "show"), "ActivitySetup_ProgressTitle"));
        }

        [Fact]
        public void Setup_ProgressShowsTheAchievementScoreOfTheSetup()
        {
            StartOnSetup();
            const string manager = "GuessBinaryPCL.ViewController.ProfileManagerBase";
            // Half of the points the loaded setup needs for its achievement are submitted to the
            // profile singleton; after a restart the setup screen shows 50.00%.
            var setup = Call("GuessBinaryPCL", "GuessBinaryPCL.Helper.SetupHelper", "LoadSetup");
            var needed = (int)Call("GuessBinaryPCL", manager, "GetScorePointsNeededForAchievement", setup);
            var profile = Call("GuessBinaryPCL", manager, "get_Instance");
            profile.GetType().GetMethod("SubmitScore").Invoke(profile, new[] { setup, needed / 2 });
            StartApp();
            var screen = Run("tap forwardButton", "wait 2500", "show");
            Assert.Contains("50.00%", Line(screen, "ActivitySetup_AchievementPercentageView"));
        }

        [Fact]
        public void Menu_AudioCycles_LoginGatesLeaderboard_ScreensOpen()
        {
            StartOnSetup();
            // The menu needs the 2000 ms wait before its entries can be read or tapped.
            var screen = Run("tap ActivitySetup_CommandMenu", "wait 2000", "show");
            Assert.DoesNotContain("invisible", Line(screen, "Activitysetup_CommandInfo"));
            Assert.Contains("headline_active", Line(screen, "Activitysetup_CommandAudio"));
            // The audio entry cycles headline_active, headline, headline_inactive and back to
            // headline_active; the closing bracket in the match rules out longer drawable names.
            Assert.Contains("drawable/headline]", Line(Run("tap Activitysetup_CommandAudio", "wait 400", "show"), "Activitysetup_CommandAudio"));
            Assert.Contains("headline_inactive", Line(Run("tap Activitysetup_CommandAudio", "wait 400", "show"), "Activitysetup_CommandAudio"));
            Assert.Contains("headline_active", Line(Run("tap Activitysetup_CommandAudio", "wait 400", "show"), "Activitysetup_CommandAudio"));
            // Before any login tap the leaderboard is enabled; one tap disables it with a toast,
            // and a second tap enables it again.
            Assert.DoesNotContain("disabled", Line(screen, "Activitysetup_CommandLeaderboard"));
            screen = Run("tap Activitysetup_CommandLogin", "show");
            Assert.Contains("disabled", Line(screen, "Activitysetup_CommandLeaderboard"));
            Assert.Contains("toast:", screen);
            Assert.DoesNotContain("disabled", Line(Run("tap Activitysetup_CommandLogin", "show"), "Activitysetup_CommandLeaderboard"));
            StartApp();
            // After the restart the login tap disables the leaderboard again; the next restart
            // with no tap still shows it disabled, so that state is kept across starts.
            screen = Run("tap forwardButton", "wait 500", "tap ActivitySetup_CommandMenu", "wait 2000", "tap Activitysetup_CommandLogin", "show");
            Assert.Contains("disabled", Line(screen, "Activitysetup_CommandLeaderboard"));
            StartApp();
            screen = Run("tap forwardButton", "wait 500", "tap ActivitySetup_CommandMenu", "wait 2000", "show");
            Assert.Contains("disabled", Line(screen, "Activitysetup_CommandLeaderboard"));
            // Each menu entry opens its screen; back returns to setup, where the menu has to be
            // reopened with the same wait.
            Assert.Contains("== InfoActivity ==", Run("tap Activitysetup_CommandInfo", "show"));
            Assert.Contains("== SetupActivity ==", Run("back", "tap ActivitySetup_CommandMenu", "wait 2000", "show"));
            Assert.Contains("== AchievementActivity ==", Run("tap Activitysetup_CommandAchievement", "show"));
            Run("back", "tap ActivitySetup_CommandMenu", "wait 2000");
            Assert.Contains("== TutorialActivity ==", Run("tap Activitysetup_CommandTutorial", "show"));
            // The tutorial opened from the menu returns to setup through its back button instead
            // of going on to a new setup screen.
            Assert.Contains("== SetupActivity ==", Run("tap ibBackButton", "show"));
        }

        [Fact]
        public void Setup_FromCancelledRound_IgnoresBack_DeveloperGateClosed()
        {
            StartOnSetup();
            // Tapping viewTestStart leaves the setup screen in place, because the developer gate
            // is closed on this device.
            Assert.Contains("== SetupActivity ==", Run("tap viewTestStart", "show"));
            // Starting a round and cancelling it returns to setup, and two back presses there do
            // not leave it.
            Run("tap ActivitySetup_CommandStart", "wait 300", "tap cancel", "wait 300");
            Assert.Contains("== SetupActivity ==", Run("back", "back", "show"));
        }

        /// <summary>Behind the gate (a developer's device): the options are kept and Finish returns to the setup screen.</summary>
        [Fact]
        public void DeveloperScreen_FreeplayOptionUnlocksModes()
        {
            StartOnSetup();
            void OpenDeveloperScreen()
            {
                // The Intent type is taken from the assembly of the activity's grandparent type,
                // TestActivity from the app's assembly, and the Intent is started on the current
                // activity by reflection.
                var activity = Call("Mono.Android", "Host.AppHost", "get_CurrentActivity");
                var intent = Activator.CreateInstance(activity.GetType().BaseType.BaseType.Assembly.GetType("Android.Content.Intent"),
                    activity, activity.GetType().Assembly.GetType("GuessBinaryAndroidApp.Activities.TestActivity"));
                activity.GetType().GetMethod("StartActivity", new[] { intent.GetType() }).Invoke(activity, new[] { intent });
                Assert.Contains("== TestActivity ==", Run("show"));
            }
            OpenDeveloperScreen();
            // tvRateUs opens the rate-us dialog; the back press below closes it.
            Assert.Contains("-- dialog RateUsFragment --", Run("tap tvRateUs", "show"));
            // Freeplay and increase-score are ticked but no score is given, so Finish only shows a
            // toast.
            var screen = Run("back", "tap CbFreeplay", "tap CbIncreaseScore", "tap btFinish", "wait 500", "show");
            Assert.Contains("toast: Unknown Score", screen); // an empty score keeps the screen open
            // Unticking increase-score and forcing the value 1A lets Finish return to setup;
            // GetForcedValue then gives 26, which is 0x1A.
            Run("tap CbIncreaseScore", "tap CbForceValue", "type etForceValue 1A", "tap btFinish", "wait 500");
            screen = Run("show");
            Assert.Contains("== SetupActivity ==", screen);
            Assert.DoesNotContain("disabled", Line(screen, "hexButton"));
            Assert.Equal(26, Call("GuessBinaryAndroidApp", "GuessBinaryAndroidApp.Activities.TestActivity", "GetForcedValue"));

            OpenDeveloperScreen();
            // The force-value box is still ticked, so one tap clears it and Finish leaves no
            // forced value.
            Run("tap CbForceValue", "tap btFinish", "wait 500");
            Assert.Null(Call("GuessBinaryAndroidApp", "GuessBinaryAndroidApp.Activities.TestActivity", "GetForcedValue"));
        }

        [Fact]
        public void Info_TabsSwitchPageText()
        {
            StartOnSetup();
            Run("tap ActivitySetup_CommandMenu", "wait 2000", "tap Activitysetup_CommandInfo");
            // The interact, learn and credits tabs each show a different text, and backButton
            // returns to setup.
            var interact = Line(Run("show"), "informationsText");
            var learn = Line(Run("tap button_learn", "wait 400", "show"), "informationsText");
            var credits = Line(Run("tap button_credits", "wait 400", "show"), "informationsText");
            Assert.NotEqual(interact, learn);
            Assert.NotEqual(learn, credits);
            Assert.Contains("== SetupActivity ==", Run("tap backButton", "show"));
        }

        [Theory]
        [InlineData(false, "binary 4-bit assisted")]
        [InlineData(true, "This mode is solved")]
        public void Reminder_AfterFourDays_NamesWhatIsLeftOfTheMode_TapOpensSplash(bool solved, string text)
        {
            StartOnSetup();
            if (solved) {
                // In the solved case a fake full achievement score is submitted for the loaded
                // setup, so the reminder reports the mode as solved.
                var profile = Call("GuessBinaryPCL", "GuessBinaryPCL.ViewController.ProfileManagerBase", "get_Instance");
                profile.GetType().GetMethod("SubmitFakeFullAchievementScore").Invoke(profile, new[] { Call("GuessBinaryPCL", "GuessBinaryPCL.Helper.SetupHelper", "LoadSetup") });
            }
            // The virtual clock moves four days plus one minute: 4 × 24 × 3600 × 1000 + 60000 =
            // 345,660,000 ms.
            Call("Mono.Android", "Host.VirtualClock", "Advance", 4L * 24 * 3600 * 1000 + 60000);
            var screen = Run("show");
            Assert.Contains("notification: #1", screen);
            Assert.Contains(text, screen);
            // Tapping the notification opens the splash.
            Assert.Contains("== SplashActivity ==", Run("tap notification", "show"));
        }

        [Fact]
        public void DiscountDialog_OnALaterDay_YesOpensTheDiscountedShop()
        {
            StartOnSetup();
            // The first discount date is set three days back, so the next start shows the discount
            // dialog, whose yes opens the shop with the discounted item.
            SetDate("initialDiscountDate", DateTime.Now.AddDays(-3));
            StartApp();
            var screen = Run("tap forwardButton", "wait 500", "show");
            Assert.Contains("-- dialog DiscountFragment --", screen);
            screen = Run("tap discountYes", "wait 300", "show");
            Assert.Contains("-- dialog PurchaseFragment --", screen);
            Assert.Contains("freeplay_discounted", screen);
            StartApp();
            // After another start the discount dialog does not come back.
            Assert.DoesNotContain("DiscountFragment", Run("tap forwardButton", "wait 500", "show"));
        }

        /// <summary>Nothing on the device opens it (only the gated developer screen): shown here on the splash it serves.</summary>
        [Theory]
        [InlineData(true, "you are registered")]
        [InlineData(false, "could not be reached")]
        public void CategoryDialog_EmailSignUp_ThenTutorial(bool server, string answer)
        {
            StartApp();
            // The sign-up server listens on the URL from the app's email_url string resource,
            // resolved through GetString with the host's id.
            var activity = Call("Mono.Android", "Host.AppHost", "get_CurrentActivity");
            var signUp = new Servers.SignUpServer(activity.GetType().GetMethod("GetString", new[] { typeof(int) })
                .Invoke(activity, new[] { Call("Mono.Android", "Host.AppHost", "IdOf", "string", "email_url") }).ToString(), null);
            // In the false case the server is never started, so the request fails and the dialog
            // reports it could not be reached.
            if (server)
                Assert.True(signUp.Start());
            try
            {
                // The fragment is a nested type; newInstance builds it and Show with the fragment
                // manager and a tag opens it over the splash.
                var type = activity.GetType().Assembly.GetType("GuessBinaryAndroidApp.Activities.SetupActivity.CategoryFragment");
                var fragmentManager = activity.GetType().GetProperty("FragmentManager").GetValue(activity);
                type.GetMethod("Show", new[] { fragmentManager.GetType(), typeof(string) })
                    .Invoke(type.GetMethod("newInstance").Invoke(null, null), new[] { fragmentManager, "Category" });
                Assert.Contains("-- dialog CategoryFragment --", Run("show"));
                Run("tap FirstCategoryLayout");
                // Tapping the first layout opens the email field; the address "nobody" is rejected
                // as not valid.
                Assert.Contains("not valid", Line(Run("type FirstCategoryEmailInput nobody", "tap FirstCategoryEmailSubmit", "show"), "FirstCategoryIntroductionText"));
                // A valid address is submitted and the test waits 1500 ms for the answer; the dump
                // must also hold the ea=Send Email entry.
                var screen = Run("type FirstCategoryEmailInput nobody@example.org", "tap FirstCategoryEmailSubmit", "wait 1500", "show");
                Assert.Contains("ea=Send Email", screen);
                Assert.Contains(answer, Line(screen, "FirstCategoryIntroductionText"));
                if (server)
                    Run("tap FirstCategoryLayout"); // a sign-up closes the field
                // The dialog goes while a request still runs: its answer has no screen to show on.
                Assert.Contains("== TutorialActivity ==", Run("tap FirstCategoryEmailSubmit", "tap SecondCategoryLayout", "wait 1500", "show"));
            }
            finally
            {
                // Stop runs in both cases, also when the server was never started or an assertion
                // failed.
                signUp.Stop();
            }
        }

        [Fact]
        public void RateUsDialog_AfterARound_LikeItOpensTheStore_WellSendsMail()
        {
            StartOnSetup();
            // The rate-us date is set three days back; after a round is started and cancelled, the
            // rate-us dialog shows on return, and like-it opens a market link and closes the
            // dialog.
            SetDate("rateUsDate", DateTime.Now.AddDays(-3));
            Run("tap ActivitySetup_CommandStart", "wait 300", "tap cancel", "wait 300");
            Assert.Contains("-- dialog RateUsFragment --", Run("show"));
            var screen = Run("tap rateusLikeIt", "show");
            Assert.Contains("market://details?id=", screen);
            Assert.DoesNotContain("RateUsFragment", screen);

            // Moving the date 8000 days back brings the dialog up again after the next cancelled
            // round; the well path sends the typed feedback in a mailto link.
            SetDate("rateUsDate", DateTime.Now.AddDays(-8000));
            Run("tap ActivitySetup_CommandStart", "wait 300", "tap cancel", "wait 300");
            screen = Run("tap rateusWell", "type rateUsFeedback Great", "tap rateusSubmit", "show");
            Assert.Contains("mailto:", screen);
            Assert.Contains("Great", screen);
        }
    }
}
