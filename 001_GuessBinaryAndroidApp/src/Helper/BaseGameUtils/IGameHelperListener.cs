namespace GuessBinaryAndroidApp.Helper.BaseGameUtils
{
	/// <summary>
	/// Told by GameHelper how a sign-in attempt ended.
	/// </summary>
	public interface IGameHelperListener
	{
		void OnSignInFailed ();

		void OnSignInSucceeded ();
	}
}
