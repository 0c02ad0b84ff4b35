using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

namespace GuessBinary.Tests
{
    /// <summary>
    /// Drives the app on the stand-in device, as `dotnet run --project stubs/Device` does. Each start is a new app
    /// process: the app, its library and the stand-in load afresh (their statics start empty), on the same data folder.
    /// </summary>
    public abstract class AppTestBase : IDisposable
    {
        static readonly string[] ProcessAssemblies = { "Mono.Android", "GuessBinaryAndroidApp", "GuessBinaryPCL", "SQLite-net" };

        protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "guessbinary-device-" + Guid.NewGuid());
        protected AssemblyLoadContext Process;
        protected string Screen;
        object _device;

        class AppProcess : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name) =>
                Array.IndexOf(ProcessAssemblies, name.Name) < 0 ? null
                    : LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll"));
        }

        /// <summary>Starts the app (a new process on the same data folder); returns the first screen.</summary>
        protected string StartApp()
        {
            Process = new AppProcess();
            var app = Process.LoadFromAssemblyName(new AssemblyName("GuessBinaryAndroidApp"));
            var deviceType = Process.LoadFromAssemblyName(new AssemblyName("Mono.Android")).GetType("Host.Device");
            _device = Activator.CreateInstance(deviceType, app, DataDir, null);
            return Screen = (string)deviceType.GetMethod("Start").Invoke(_device, null);
        }

        /// <summary>Runs device commands (show, tap ID, longtap ID, type ID TEXT, back, wait MS); the app must throw nothing.</summary>
        protected string Run(params string[] commands)
        {
            Screen = "";
            foreach (var command in commands)
                Screen += (string)_device.GetType().GetMethod("Run").Invoke(_device, new object[] { command });
            Assert.False(Screen.Contains("EXCEPTION"), Screen);
            return Screen;
        }

        /// <summary>Calls a static method of the running app process (app, library or stand-in).</summary>
        protected object Call(string assembly, string type, string method, params object[] args) =>
            Process.LoadFromAssemblyName(new AssemblyName(assembly)).GetType(type, true)
                .GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(null, args);

        /// <summary>Adds a fragment to the current activity's view with that id, as a host that shows it would.</summary>
        protected void AddFragment(object fragment, string container)
        {
            dynamic activity = Call("Mono.Android", "Host.AppHost", "get_CurrentActivity");
            activity.FragmentManager.BeginTransaction().Add((int)Call("Mono.Android", "Host.AppHost", "IdOf", "id", container), (dynamic)fragment).Commit();
        }

        /// <summary>The nth line of the screen that shows the view with that id.</summary>
        protected static string Line(string screen, string id, int nth = 1) =>
            screen.Split('\n').Where(l => l.StartsWith("  " + id + "  ")).Skip(nth - 1).FirstOrDefault() ?? "";

        /// <summary>The text shown by the nth view with that id.</summary>
        protected static string Text(string screen, string id, int nth = 1)
        {
            var line = Line(screen, id, nth);
            var start = line.IndexOf('"');
            return start < 0 ? null : line.Substring(start + 1, line.LastIndexOf('"') - start - 1);
        }

        public void Dispose()
        {
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
