using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Devart.DbForge.SchemaExport.Oracle;
using Devart.Shell;

namespace Devart.DbForge
{
    /// <summary>
    /// The program's start: the trial check, the shell's services, then the command line.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            TrialChecks_2006D4391242434DA1D9C04B799BE26D.Check();
            ServiceManager.Shell.IdeType = IdeType.Visual;
            // A console has no window to own the dialogs.
            ServiceManager.Windows.DialogOwner = null;
            ServiceManager.SyncInvoke = new CallingThreadInvoke();

            ICommandLine commandLine = new CommandLine(args);
            OracleSchemaExportCommandLineProvider provider = new OracleSchemaExportCommandLineProvider();
            try
            {
                if (commandLine.Argument == "?")
                    return Print(provider.GetArgumentsDescription());
                if (commandLine.Options.Any(option => option.Name == "?"))
                    return Print(provider.GetOptionsDescription(commandLine.Argument));
                return provider.Execute(commandLine) ? 0 : 1;
            }
            catch (MessageException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>
        /// One "/name  description" line each; the empty name is the argument's own line.
        /// </summary>
        private static int Print(IDictionary<string, string> descriptions)
        {
            foreach (KeyValuePair<string, string> item in descriptions.OrderBy(item => item.Key.Length > 0))
                Console.WriteLine(item.Key.Length == 0 ? item.Value : string.Format("  /{0,-14}{1}", item.Key, item.Value));
            return 0;
        }

        /// <summary>
        /// Runs each call on the thread that makes it.
        /// </summary>
        private sealed class CallingThreadInvoke : ISynchronizeInvoke
        {
            public bool InvokeRequired { get { return false; } }

            public IAsyncResult BeginInvoke(Delegate method, object[] args)
            {
                return Task.FromResult(Invoke(method, args));
            }

            public object EndInvoke(IAsyncResult result)
            {
                return ((Task<object>)result).Result;
            }

            public object Invoke(Delegate method, object[] args)
            {
                return method.DynamicInvoke(args);
            }
        }
    }
}
