/*
 * Holds the Oracle schema export's user-facing texts as constants: progress messages with
 * composite-format placeholders, command-line help lines, a SQL comment line, and name and
 * description pairs for the DDL options. StringResourceAttribute and FullDescriptionAttribute read
 * such strings by field name through reflection, so renaming a field must be matched wherever its
 * name is passed to them.
 */
namespace Devart.DbForge.Oracle
{
    public static class OracleSR
    {
        /// <summary>
        /// {0} is the only placeholder; string.Format or Console.WriteLine fills it from the first
        /// argument after the format.
        /// </summary>
        public const string OracleDatabaseBackupStarted = "Exporting schema {0}.";
        /// <summary>
        /// Two placeholders, so a formatting call must pass at least two arguments, or it throws
        /// FormatException.
        /// </summary>
        public const string DatabaseExportWizardDdlExportingDatabase = "Writing the DDL and data of {0} to {1}.";
        public const string OracleDatabaseBackupFinished = "Schema {0} exported.";
        public const string CommandLineBackupArgument = "Exports a schema, its tables' DDL and data, to an SQL script.";
        public const string CommandLineOptionOutputFile = "The SQL script to write.";
        public const string CommandLineOptionProjectFile = "A file of export options, one Name=Value a line.";
        public const string CommandLineOptionBackupDatabase = "The schema to export (also /s:); else the connection's User Id.";
        public const string CommandLineOptionBackupPasswordKey = "The password of the connection's user, set into the connection string.";
        /// <summary>
        /// Starts with "-- " so it is an SQL line comment, and ends in a literal CR LF rather than
        /// Environment.NewLine.
        /// </summary>
        public const string CommentUse = "-- Sets the current schema back to the user's own\r\n";
        public const string DdlOption_IncludeUserInfo = "Include user information";
        public const string DdlOptionDescription_IncludeUserInfo = "Starts the script with the CREATE USER statement of the schema's user.";
        public const string DdlOption_DisableConstraints = "Disable foreign keys while inserting";
        public const string DdlOptionDescription_DisableConstraints = "Disables a table's foreign keys before its rows and enables them after.";
        public const string DdlOption_UseSchemaNamePrefix = "Prefix names with the schema";
        public const string DdlOptionDescription_UseSchemaNamePrefix = "Writes names as \"SCHEMA\".\"NAME\".";
        public const string DdlOption_FormatDdlText = "Format DDL";
        public const string DdlOptionDescription_FormatDdlText = "Puts each column and constraint of a statement on its own line.";
        public const string DdlOption_IncludeUseDatabase = "Include the ALTER SESSION statement";
        public const string DdlOptionDescription_IncludeUseDatabase = "Sets the current schema at the start of the script and back at its end.";
    }
}
