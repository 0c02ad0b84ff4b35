// Stand-in for Mono.Android (not the real binding): Android.Views.InputMethods. The soft keyboard is only
// a shown/hidden state (the device types into EditTexts directly).
using System;
using Android.OS;

namespace Android.Views.InputMethods
{
	public class InputMethodManager : Java.Lang.Object
	{
		InputMethodManager () { }

		public bool KeyboardShown { get; private set; }

		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) { KeyboardShown = !KeyboardShown; }

		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			bool was = KeyboardShown;
			KeyboardShown = false;
			return was;
		}
	}

	[Flags]
	public enum ShowFlags
	{
		None = 0,
		Implicit = 1,
		Forced = 2,
	}

	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}
}
