/*
 * Groups constant strings in four static classes: the provider id, option and help texts, the
 * texts of the COMMIT option, and error formats whose {n} placeholders are filled by
 * string.Format.
 */
namespace Devart.DbForge
{
    public static class Constants
    {
        public const string OracleProviderId = "Oracle";
    }

    public static class SR
    {
        public const string DdlOption_IncludeColumnNames = "Include column names in INSERT statements";
        public const string DdlOptionDescription_IncludeColumnNames = "Each INSERT statement names the columns that it fills.";
        public const string CommandLineOptionConnection = "The connection string: User Id, Password and Data Source.";
        public const string CommandLineOptionPassword = "The password of the connection's user.";
    }

    public static class DbStringsRes
    {
        /// <summary>
        /// {0} takes the row count; as a format string, any literal brace added here would have to
        /// be doubled.
        /// </summary>
        public const string DataOption_InsertCommit = "Insert COMMIT after every {0} rows";
        public const string DataOptionDescription_InsertCommit = "Writes COMMIT after every so many INSERT statements and after a table's last row.";
        public const string DataOption_InsertCommitAfter = "Rows between COMMIT statements";
    }

    public static class DbErrorsRes
    {
        public const string InvalidConnectionString = "The connection string \"{0}\" is not valid: {1}";
        public const string InvalidObjectName = "\"{0}\" can't be written as an Oracle identifier.";
        /// <summary>
        /// DoWork formats this with the command line's argument when no derived provider handles
        /// it, and Program prints the message it carries through MessageException.
        /// </summary>
        public const string UnknownArgument = "Unknown argument \"{0}\"; /? lists the arguments.";
        public const string WriteTableFailed = "Table {0}: {1}";
    }
}
