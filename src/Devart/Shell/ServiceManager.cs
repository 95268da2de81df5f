using System.ComponentModel;
using System.Windows.Forms;

namespace Devart.Shell
{
    public enum IdeType
    {
        Visual,
        VisualStudio
    }

    /// <summary>
    /// The shell's services, set up by the program's start.
    /// </summary>
    public static class ServiceManager
    {
        public static readonly ShellService Shell = new ShellService();
        public static readonly WindowsService Windows = new WindowsService();
        /// <summary>
        /// Runs a call on the thread that owns the program's dialogs.
        /// </summary>
        public static ISynchronizeInvoke SyncInvoke;

        public sealed class ShellService
        {
            public IdeType IdeType;
        }

        public sealed class WindowsService
        {
            public IWin32Window DialogOwner;
        }
    }

    /// <summary>
    /// An error whose message is for the user as it stands.
    /// </summary>
    public class MessageException : System.Exception
    {
        public MessageException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
