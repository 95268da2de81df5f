/*
 * Adds the "schemaexport" command-line argument for Oracle and runs it through the shared backup
 * machinery, using an OracleBackup and the "OracleSchemaExportWizard" option group. Options given
 * with that argument are read as if they belonged to "backup", except schema (or s), which sets
 * the schema to export. For schemaexport, BeforeDoWork creates the backup template before the base
 * runs, and DoWork then calls Backup. When no schema is given, the user id from the connection
 * string is used instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Devart.Data.Oracle;
using Devart.DbForge;
using Devart.DbForge.DbObjects.Oracle;
using Devart.DbForge.Oracle;
using Devart.Shell;

namespace Devart.DbForge.SchemaExport.Oracle
{
	class OracleSchemaExportCommandLineProvider : SchemaExportCommandLineProvider
	{
        public OracleSchemaExportCommandLineProvider() : base(Constants.OracleProviderId)
		{
            // Progress messages use Oracle-specific strings in place of the base ones.
            this.backupStarted = OracleSR.OracleDatabaseBackupStarted;
            this.backupProgress = OracleSR.DatabaseExportWizardDdlExportingDatabase;
            this.backupFinished = OracleSR.OracleDatabaseBackupFinished;
        }

        protected override string BackupOptionGroupName
        {
            get { return "OracleSchemaExportWizard"; }
        }

        protected override Backup CreateBackup()
        {
            return new OracleBackup();
        }

        private const string SchemaKey = "schema";
        private const string SchemaShortKey = "s";

        public override IDictionary<string, string> GetOptionsDescription(string argument)
        {
            IDictionary<string, string> commandDescription = base.GetOptionsDescription(argument);
            if (String.Compare(argument, "schemaexport", System.StringComparison.OrdinalIgnoreCase) == 0)
            {
                // The empty key holds the description of the argument itself. Add throws if the
                // base result already has any of these keys, whereas password is set through the
                // indexer, so it replaces any base text.
                commandDescription.Add(String.Empty, OracleSR.CommandLineBackupArgument);
                commandDescription.Add("outputfile", OracleSR.CommandLineOptionOutputFile);
                commandDescription.Add("projectfile", OracleSR.CommandLineOptionProjectFile);
                commandDescription.Add(SchemaKey, OracleSR.CommandLineOptionBackupDatabase);
                commandDescription["password"] = OracleSR.CommandLineOptionBackupPasswordKey;
            }
            return commandDescription;
        }

        public override IDictionary<string, string> GetArgumentsDescription()
        {
            IDictionary<string, string> result = new Dictionary<string, string>();
            result.Add("schemaexport", OracleSR.CommandLineBackupArgument);
            return result;
        }

        protected override void BeforeDoWork(ICommandLine commandLine)
        {
            if (String.Compare(commandLine.Argument, "schemaexport", System.StringComparison.OrdinalIgnoreCase) == 0)
			{
                this.CreateBackupTemplate();
            }
            base.BeforeDoWork(commandLine);
        }

        protected override bool DoWork(ICommandLine commandLine)
        {
            // Lower-casing makes the match case-insensitive, like the comparisons elsewhere in
            // this class.
            string argument = commandLine.Argument.ToLowerInvariant();
            switch (argument)
            {
                case "schemaexport":
                    return this.Backup();
                default:
                    return base.DoWork(commandLine);
            }
        }

		protected override void ReadOption(string argument, ICommandLineOption option)
        {
			string optionName = option.Name.ToLowerInvariant();

			// Checked before the argument test, so schema and s set Database for any argument and
			// are never passed to the base.
			if (optionName == SchemaKey || optionName == SchemaShortKey)
			{
                this.Database = option.Value;
                return;
			}

            if (String.Compare(argument, "schemaexport", System.StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Other schemaexport options are handled by the base as if they were given for
                // "backup".
                base.ReadOption("backup", option);
                return;
            }

			base.ReadOption(argument, option);
		}

        protected override string GetDatabaseName(string connectionString)
        {
            // An explicit schema option wins; otherwise a connection string containing User Id=APP
            // yields "APP".
            if (!string.IsNullOrEmpty(this.Database))
                return this.Database;

            OracleConnectionStringBuilder builder;
            try
            {
                builder = new OracleConnectionStringBuilder(connectionString);
            }
            catch (System.ArgumentException e)
            {
                // The builder's ArgumentException for a malformed string is rethrown as
                // MessageException, which carries the connection string and the original message
                // and keeps the original as the inner exception.
                throw new MessageException(
                    string.Format(CultureInfo.InvariantCulture, DbErrorsRes.InvalidConnectionString, connectionString, e.Message), e);
            }
            return builder.UserId;
        }
	}
}
