using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Reflection;
using Devart.DbForge.Oracle;
using Devart.Shell;

namespace Devart.DbForge.SchemaExport
{
    /// <summary>
    /// Runs a schema export from the command line: "/argument" then "/name:value" options.
    /// </summary>
    public abstract class SchemaExportCommandLineProvider
    {
        private BackupTemplate backupTemplate;
        private string connectionString;
        private string outputFile;
        private string projectFile;
        private string password;
        protected string backupStarted;
        protected string backupProgress;
        protected string backupFinished;

        /// <summary>
        /// providerId names the data provider; the export runs on Oracle's alone.
        /// </summary>
        protected SchemaExportCommandLineProvider(string providerId)
        {
        }

        /// <summary>
        /// The schema to export; when empty, GetDatabaseName takes it from the connection.
        /// </summary>
        public string Database { get; set; }

        protected abstract string BackupOptionGroupName { get; }

        protected abstract Backup CreateBackup();

        protected abstract string GetDatabaseName(string connectionString);

        public abstract IDictionary<string, string> GetArgumentsDescription();

        public virtual IDictionary<string, string> GetOptionsDescription(string argument)
        {
            return new Dictionary<string, string>
            {
                { "connection", SR.CommandLineOptionConnection },
                { "password", SR.CommandLineOptionPassword }
            };
        }

        /// <summary>
        /// BeforeDoWork, ReadOption for each option, then DoWork: true when the work is done.
        /// </summary>
        public bool Execute(ICommandLine commandLine)
        {
            BeforeDoWork(commandLine);
            foreach (ICommandLineOption option in commandLine.Options)
                ReadOption(commandLine.Argument, option);
            return DoWork(commandLine);
        }

        protected virtual void BeforeDoWork(ICommandLine commandLine)
        {
        }

        protected virtual bool DoWork(ICommandLine commandLine)
        {
            throw new MessageException(string.Format(DbErrorsRes.UnknownArgument, commandLine.Argument), null);
        }

        /// <summary>
        /// The "backup" options: connection, outputfile, projectfile and password.
        /// </summary>
        protected virtual void ReadOption(string argument, ICommandLineOption option)
        {
            if (argument != "backup")
                return;
            switch (option.Name.ToLowerInvariant())
            {
                case "connection":
                    connectionString = option.Value;
                    break;
                case "outputfile":
                    outputFile = option.Value;
                    break;
                case "projectfile":
                    projectFile = option.Value;
                    CreateBackupTemplate();
                    break;
                case "password":
                    password = option.Value;
                    break;
            }
        }

        /// <summary>
        /// The template's options are the group BackupOptionGroupName at its defaults, with the
        /// Persistent fields that the project file names, one Name=Value a line, laid over them.
        /// </summary>
        protected void CreateBackupTemplate()
        {
            OptionGroup options = new OracleDataOptionGroup(BackupOptionGroupName, BackupOptionGroupName);
            options.SetDefaults();
            if (projectFile != null)
            {
                foreach (string line in File.ReadAllLines(projectFile))
                {
                    string[] parts = line.Split(new[] { '=' }, 2);
                    FieldInfo field = options.GetType().GetField(parts[0].Trim());
                    if (parts.Length == 2 && field != null && field.IsDefined(typeof(PersistentAttribute)))
                        options.SetValue(field.Name, parts[1].Trim());
                }
            }
            backupTemplate = new BackupTemplate { Options = options };
        }

        /// <summary>
        /// Exports the schema into the output file; false when the export fails.
        /// </summary>
        protected bool Backup()
        {
            Backup backup = CreateBackup();
            backupTemplate.Database = GetDatabaseName(connectionString);
            backup.BackupTemplate = backupTemplate;
            Console.WriteLine(backupStarted, backupTemplate.Database);
            try
            {
                string connection = connectionString;
                if (password != null)
                {
                    DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                    builder["Password"] = password;
                    connection = builder.ConnectionString;
                }
                Console.WriteLine(backupProgress, backupTemplate.Database, outputFile);
                using (StreamWriter output = new StreamWriter(outputFile))
                    backup.Execute(connection, output);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return false;
            }
            Console.WriteLine(backupFinished, backupTemplate.Database);
            return true;
        }
    }
}
