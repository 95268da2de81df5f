using System;
using System.IO;
using Devart.DbForge;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    public class CommandLineTests
    {
        /// <summary>
        /// Restoring in finally puts the real console back even when Main throws, so no later test
        /// writes into these writers; the outputs are read only after the swap back.
        /// </summary>
        internal static int Run(out string output, out string error, params string[] args)
        {
            TextWriter oldOut = Console.Out, oldError = Console.Error;
            StringWriter outWriter = new StringWriter(), errorWriter = new StringWriter();
            Console.SetOut(outWriter);
            Console.SetError(errorWriter);
            try
            {
                return Program.Main(args);
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetError(oldError);
                output = outWriter.ToString();
                error = errorWriter.ToString();
            }
        }

        /// <summary>
        /// A new SQLite file made by the SQL, for the stand-in's "Data Source".
        /// </summary>
        internal static string Database(string sql)
        {
            // GetTempFileName leaves an empty file, which SQLite opens as a new database; the
            // tests pass several semicolon-separated statements in one string.
            string file = Path.GetTempFileName();
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
            return file;
        }

        /// <summary>
        /// Exports the schema with the project file's lines; the script, or the error.
        /// </summary>
        internal static string Export(string sql, string project, params string[] options)
        {
            // Both files are created empty here; the program overwrites the script, which is read
            // only when the exit code is 0.
            string script = Path.GetTempFileName(), projectFile = Path.GetTempFileName();
            File.WriteAllText(projectFile, project);
            string output, error;
            // Four fixed arguments, then the options from index 4 on; Export(sql, "", "/s:other")
            // makes five.
            string[] args = new string[options.Length + 4];
            args[0] = "/schemaexport";
            // User Id scott is what the script's default schema SCOTT comes from when no /schema
            // option is given.
            args[1] = "/connection:User Id=scott;Password=tiger;Data Source=" + Database(sql);
            args[2] = "/outputfile:" + script;
            args[3] = "/projectfile:" + projectFile;
            options.CopyTo(args, 4);
            int code = Run(out output, out error, args);
            // Line endings are made \n so the expected strings hold on any platform; a failure
            // gives "exit 1: " followed by the error text.
            return code == 0 ? File.ReadAllText(script).Replace("\r\n", "\n") : "exit " + code + ": " + error;
        }

        [Fact]
        public void HelpListsTheArgumentAndItsOptions()
        {
            string output, error;
            Assert.Equal(0, Run(out output, out error, "/?"));
            Assert.Contains("/schemaexport  Exports a schema", output);

            Assert.Equal(0, Run(out output, out error, "/schemaexport", "/?"));
            // Trim drops the final newline so the count is exact: the description line plus one
            // line for each of the five options checked below.
            string[] lines = output.Trim().Split('\n');
            Assert.Equal(6, lines.Length);
            Assert.StartsWith("Exports a schema", lines[0]);
            foreach (string option in new[] { "/connection", "/outputfile", "/projectfile", "/schema" })
                Assert.Contains(option, output);
            Assert.Contains("/password      The password of the connection's user, set into the connection string.", output);

            // An unknown argument exits 1 and names it without its slash on the error stream.
            Assert.Equal(1, Run(out output, out error, "/backup"));
            Assert.Contains("Unknown argument \"backup\"", error);
        }

        [Fact]
        public void SchemaIsTheOptionElseTheUserId()
        {
            const string sql = "CREATE TABLE T (A NUMBER);";
            // The short /s: and long /schema: forms both work, and the value is upper-cased in the
            // script.
            Assert.Contains("CURRENT_SCHEMA = \"OTHER\";", Export(sql, "", "/s:other"));
            Assert.Contains("CURRENT_SCHEMA = \"OTHER\";", Export(sql, "", "/schema:other"));
            string script = Export(sql, "");
            Assert.Contains("CURRENT_SCHEMA = \"SCOTT\";", script);
            Assert.Contains("CREATE TABLE \"T\"", script);

            string output, error;
            // The argument name matches whatever its case, and the project file and password may
            // be left out.
            Assert.Equal(0, Run(out output, out error, "/SchemaExport", "/connection:User Id=scott;Data Source=" + Database(sql), "/outputfile:" + Path.GetTempFileName()));
            // "User Id" has no '=', so the connection string builder rejects it; the message
            // begins with this prefix and the builder's own text follows.
            Assert.Equal(1, Run(out output, out error, "/schemaexport", "/connection:User Id", "/outputfile:" + Path.GetTempFileName()));
            Assert.StartsWith("The connection string \"User Id\" is not valid: ", error);
        }
    }
}
