/*
 * Drives the app through the test host to check the education licence screens. Scripted commands
 * passed to Run (tap, type, wait, show) act on the app, Call invokes members of the loaded
 * assemblies by reflection, and Line picks a view's line from the screen text. StartOnSetup puts
 * the app on the setup screen and, if asked, starts a LicenceServer at the URL the app reads from
 * its own string resource. Open then starts an education activity by building an Intent through
 * reflection. Each theory runs once with that server listening and once without it, and checks the
 * refusal text or the connection error.
 */
using System;
using System.Linq;
using Xunit;

namespace GuessBinary.Tests
{
    /// <summary>Education licences: licence list and code redemption against the refusing licence server (issue 10).</summary>
    public class AppEducationTests : AppTestBase, IDisposable
    {
        Servers.LicenceServer _server;

        /// <summary>
        /// Because the class lists IDisposable again, the interface maps to this method rather than
        /// the base one, so xUnit's disposal stops the licence server before the base cleanup runs.
        /// The server is null when StartOnSetup ran without it.
        /// </summary>
        public new void Dispose()
        {
            _server?.Stop();
            base.Dispose();
        }

        /// <summary>
        /// Prefix of the app's education activity types. For example,
        /// Open("Student.EducationStudentActivity") resolves the type named by this prefix followed
        /// by that suffix.
        /// </summary>
        const string Education = "GuessBinaryAndroidApp.Activities.PurchaseActivity.Education.";

        /// <summary>Second start on the setup screen; with server the refusing licence server stand-in listens, else it is unreachable.</summary>
        void StartOnSetup(bool server)
        {
            // The first run taps forward and then SecondCategoryLayout. The app is then started
            // again, and a single forward tap plus a 500 ms wait leaves it on the setup screen.
            StartApp();
            Run("tap forwardButton", "tap SecondCategoryLayout");
            StartApp();
            Run("tap forwardButton", "wait 500");
            if (!server)
                return;
            // The server is given the URL from the app's own licence_server_url string resource.
            // The URL is fetched through the current activity's GetString, so the server listens
            // exactly where the app sends its requests.
            var activity = Call("Mono.Android", "Host.AppHost", "get_CurrentActivity");
            var url = activity.GetType().GetMethod("GetString", new[] { typeof(int) })
                .Invoke(activity, new[] { Call("Mono.Android", "Host.AppHost", "IdOf", "string", "licence_server_url") });
            _server = new Servers.LicenceServer((string)url, null);
            _server.Start();
        }

        /// <summary>Nothing in the app starts these screens: started here as the host starts an activity by Intent.</summary>
        string Open(string type)
        {
            var activity = Call("Mono.Android", "Host.AppHost", "get_CurrentActivity");
            // The Intent type is taken from the assembly that declares the activity's base type's
            // base type, and the target type from the app's assembly. Activator then picks the
            // constructor matching the activity and the type.
            var intent = Activator.CreateInstance(activity.GetType().BaseType.BaseType.Assembly.GetType("Android.Content.Intent"),
                activity, activity.GetType().Assembly.GetType(Education + type));
            activity.GetType().GetMethod("StartActivity", new[] { intent.GetType() }).Invoke(activity, new[] { intent });
            // The 1500 ms wait gives the new activity, and any licence request it sends, time to
            // finish before the screen text is taken.
            return Run("wait 1500", "show");
        }

        [Theory]
        [InlineData(true, "No licences available.")]
        [InlineData(false, "Could not load the licences.")]
        public void LicenceList_ShowsTheRefusal_OrTheConnectionError(bool server, string text)
        {
            StartOnSetup(server);
            var screen = Open("EducationActivity");
            Assert.Contains("== EducationActivity ==", screen);
            Assert.Contains(text, Line(screen, "educationActivity_text_failed"));
            // In both cases, with or without the server, the sort-out button leads on to the
            // student screen.
            Assert.Contains("== EducationStudentActivity ==", Run("tap educationActivity_sortOutButton", "show"));
        }

        [Theory]
        [InlineData("WXYZ - QRST", "WXYZ", "QRST")]
        [InlineData("WXYZQRST", "", "")]
        public void RedeemCode_FieldsUpperCaseFourChars_PasteSplitsAConfiguredCode(string clipText, string first, string second)
        {
            StartOnSetup(false);
            Open("Student.EducationStudentActivity");
            // Typing "abcdefg" must show "ABCD", which means the field upper-cases the text and
            // keeps only four characters.
            var screen = Run("type educationStudentActivity_editCodeText1 abcdefg", "show");
            Assert.Contains("\"ABCD\"", Line(screen, "educationStudentActivity_editCodeText1"));
            var activity = Call("Mono.Android", "Host.AppHost", "get_CurrentActivity");
            // The clip is placed on the clipboard through the activity's clipboard service and
            // ClipData.NewPlainText, the same way an app would, before the paste button reads it.
            var clipboard = activity.GetType().GetMethod("GetSystemService").Invoke(activity, new object[] { "clipboard" });
            var clip = clipboard.GetType().Assembly.GetType("Android.Content.ClipData").GetMethod("NewPlainText").Invoke(null, new object[] { "code", clipText });
            clipboard.GetType().GetProperty("PrimaryClip").SetValue(clipboard, clip);
            screen = Run("tap educationStudentActivity_pasteButton", "show");
            Assert.Contains("\"" + first + "\"", Line(screen, "educationStudentActivity_editCodeText1"));
            Assert.Contains("\"" + second + "\"", Line(screen, "educationStudentActivity_editCodeText2"));
        }

        [Theory]
        [InlineData(true, "invalid")]
        [InlineData(false, "No connection")]
        public void RedeemCode_ApplyShowsTheRefusal_OrTheConnectionError_OkCloses(bool server, string text)
        {
            StartOnSetup(server);
            Open("Student.EducationStudentActivity");
            // Two valid-looking four-character halves are entered so that applying sends a
            // request. The 1500 ms wait lets the refusal or the connection error come back before
            // the dialog is read.
            var screen = Run("type educationStudentActivity_editCodeText1 ABCD", "type educationStudentActivity_editCodeText2 EFGH",
                "tap educationStudentActivity_applyButton", "wait 1500", "show");
            Assert.Contains("-- dialog EducationStudentResponseDialog --", screen);
            Assert.Contains("Code not accepted", Line(screen, "studentResponseHeadline"));
            Assert.Contains(text, Line(screen, "studentResponseContent"));
            screen = Run("tap okButton", "show");
            Assert.DoesNotContain("EducationStudentResponseDialog", screen);
            Assert.Contains("== EducationStudentActivity ==", screen);
            // After a refused code, unlockedFreeplay must still be false. GetBool is given false
            // as the default, so an unset preference also passes.
            var prefs = Call("GuessBinaryPCL", "GuessBinaryPCL.Model.PreferenceHelper", "get_Prefs");
            Assert.False((bool)prefs.GetType().GetMethod("GetBool").Invoke(prefs, new object[] { "unlockedFreeplay", false }));
        }
    }
}
