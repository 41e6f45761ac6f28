/*
 * Contract for starting update checks, letting the window hold an abstraction rather than the
 * concrete helper.
 */
namespace NativeReceiverUpdaterHelper
{
    public interface IAutoUpdateHelper
    {
        public uint CheckForUpdates();
        public void AdminCheckForUpdates(string tempLocPath);
        public void CheckForUpdatesUtil();
    }
}
