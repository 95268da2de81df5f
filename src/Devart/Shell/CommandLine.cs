/*
 * Parses the program's arguments into one argument and a list of named options, which Program and
 * the export provider read through the two interfaces.
 */
using System.Collections.Generic;

namespace Devart.Shell
{
    public interface ICommandLineOption
    {
        string Name { get; }
        string Value { get; }
    }

    public interface ICommandLine
    {
        string Argument { get; }
        IList<ICommandLineOption> Options { get; }
    }

    /// <summary>
    /// "/argument /name:value ...": the value is all after the first colon.
    /// </summary>
    public sealed class CommandLine : ICommandLine
    {
        private readonly List<ICommandLineOption> options = new List<ICommandLineOption>();

        public CommandLine(string[] args)
        {
            // With no arguments this is "?", which Program answers with the argument list; leading
            // slashes are trimmed, so "/backup" and "backup" match.
            Argument = args.Length > 0 ? args[0].TrimStart('/') : "?";
            for (int i = 1; i < args.Length; i++)
            {
                string[] parts = args[i].TrimStart('/').Split(new[] { ':' }, 2);
                // An option without a colon gets an empty value, so "/?" gives name "?" and value
                // ""; names keep their case.
                options.Add(new Option { Name = parts[0], Value = parts.Length > 1 ? parts[1] : string.Empty });
            }
        }

        public string Argument { get; private set; }

        public IList<ICommandLineOption> Options { get { return options; } }

        private sealed class Option : ICommandLineOption
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
    }
}
