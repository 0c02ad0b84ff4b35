/*
 * Declares a command as one parameterless Execute method.
 */
namespace GuessBinaryAndroidApp.Cmds
{
    public interface ICmd
    {
        void Execute();
    }
}
