// Stand-in Android device: starts the app's launcher activity, prints the screen, then reads one command a line
// from standard input (show | tap ID | longtap ID | type ID TEXT | back | wait MS | quit). The work is in Host.Device.
using System;

namespace Device
{
	public static class Program
	{
		public static int Main (string[] args)
		{
			var device = new Host.Device (typeof (GuessBinaryAndroidApp.Resource).Assembly);
			StartServers ();
			Console.Write (device.Start ());
			string line;
			while (!device.Quit && (line = Console.ReadLine ()) != null) {
				Console.WriteLine ("> " + line.Trim ());
				Console.Write (device.Run (line));
			}
			return 0;
		}

		/// <summary>The stand-in licence and sign-up servers at the addresses the app's settings name.</summary>
		static void StartServers ()
		{
			var res = Android.App.Application.Context.Resources;
			int licence = Host.AppHost.IdOf ("string", "licence_server_url");
			int signUp = Host.AppHost.IdOf ("string", "email_url");
			if (licence != 0)
				new Servers.LicenceServer (res.GetString (licence), s => Host.AppHost.Record ("server", s)).Start ();
			if (signUp != 0)
				new Servers.SignUpServer (res.GetString (signUp), s => Host.AppHost.Record ("server", s)).Start ();
		}
	}
}
