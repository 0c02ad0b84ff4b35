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
			Console.Write (device.Start ());
			string line;
			while (!device.Quit && (line = Console.ReadLine ()) != null) {
				Console.WriteLine ("> " + line.Trim ());
				Console.Write (device.Run (line));
			}
			return 0;
		}
	}
}
