// Stand-in for the Oracle data provider and server: a connection to a SQLite file that answers
// the Oracle dictionary views the program reads. See README.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Devart.Data.Oracle
{
    /// <summary>
    /// "Data Source" is the SQLite file and "User Id" the schema that owns its tables, in upper
    /// case; the file is attached under that name so that "SCOTT"."EMP" resolves. The password is
    /// not checked.
    /// </summary>
    public class OracleConnection : DbConnection
    {
        private readonly SqliteConnection inner = new SqliteConnection();
        private string connectionString;
        private OracleConnectionStringBuilder settings;

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                settings = new OracleConnectionStringBuilder(value);
                connectionString = value;
            }
        }

        public override string Database
        {
            get { return settings.UserId.ToUpperInvariant(); }
        }

        public override string DataSource
        {
            get { return (string)settings["Data Source"]; }
        }

        public override string ServerVersion { get { return inner.ServerVersion; } }

        public override ConnectionState State { get { return inner.State; } }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Close()
        {
            inner.Close();
        }

        public override void Open()
        {
            inner.ConnectionString = new SqliteConnectionStringBuilder { DataSource = DataSource, FailIfMissing = true }.ToString();
            inner.Open();
            Execute("ATTACH DATABASE :file AS \"" + Database.Replace("\"", "\"\"") + "\"", DataSource);
            CreateDictionary();
        }

        /// <summary>
        /// Fills the dictionary views from the file's own catalog. SQLite keeps no constraint
        /// names, so they are PK_table and FK_table_n.
        /// </summary>
        private void CreateDictionary()
        {
            string owner = Database;
            Execute("CREATE TEMP TABLE ALL_TABLES (OWNER, TABLE_NAME)", null);
            Execute("CREATE TEMP TABLE ALL_TAB_COLUMNS (OWNER, TABLE_NAME, COLUMN_NAME, COLUMN_ID, DATA_TYPE, DATA_LENGTH, DATA_PRECISION, DATA_SCALE, NULLABLE)", null);
            Execute("CREATE TEMP TABLE ALL_CONSTRAINTS (OWNER, CONSTRAINT_NAME, CONSTRAINT_TYPE, TABLE_NAME, R_CONSTRAINT_NAME, STATUS)", null);
            Execute("CREATE TEMP TABLE ALL_CONS_COLUMNS (OWNER, CONSTRAINT_NAME, TABLE_NAME, COLUMN_NAME, POSITION)", null);
            // Lists only this file's tables, under one owner, where Oracle's ALL_ views cover
            // every schema the user can reach.
            Execute("INSERT INTO ALL_TABLES SELECT :owner, name FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'", owner);
            // Only primary and foreign keys are listed, all ENABLED; Oracle's view also holds
            // check, unique and NOT NULL constraints with their real status.
            Execute("INSERT INTO ALL_CONSTRAINTS SELECT DISTINCT :owner, 'PK_' || t.TABLE_NAME, 'P', t.TABLE_NAME, NULL, 'ENABLED' FROM ALL_TABLES t, pragma_table_info(t.TABLE_NAME) c WHERE c.pk > 0", owner);
            Execute("INSERT INTO ALL_CONS_COLUMNS SELECT :owner, 'PK_' || t.TABLE_NAME, t.TABLE_NAME, c.name, c.pk FROM ALL_TABLES t, pragma_table_info(t.TABLE_NAME) c WHERE c.pk > 0", owner);
            Execute("INSERT INTO ALL_CONSTRAINTS SELECT DISTINCT :owner, 'FK_' || t.TABLE_NAME || '_' || (f.id + 1), 'R', t.TABLE_NAME, 'PK_' || f.\"table\", 'ENABLED' FROM ALL_TABLES t, pragma_foreign_key_list(t.TABLE_NAME) f", owner);
            Execute("INSERT INTO ALL_CONS_COLUMNS SELECT :owner, 'FK_' || t.TABLE_NAME || '_' || (f.id + 1), t.TABLE_NAME, f.\"from\", f.seq + 1 FROM ALL_TABLES t, pragma_foreign_key_list(t.TABLE_NAME) f", owner);

            // The declared type is split as Oracle keeps it: NUMBER(10,2) gives NUMBER, 10, 2.
            using (SqliteCommand select = inner.CreateCommand())
            {
                select.CommandText = "SELECT t.TABLE_NAME, c.cid + 1, c.name, c.type, c.\"notnull\" FROM ALL_TABLES t, pragma_table_info(t.TABLE_NAME) c";
                using (SqliteDataReader reader = select.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Match type = Regex.Match(reader.GetString(3), @"^(.*?)\s*\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\)$");
                        object size = type.Success ? (object)int.Parse(type.Groups[2].Value) : DBNull.Value;
                        // DATA_LENGTH and DATA_PRECISION both get the declared size, or null when
                        // there is none, whereas Oracle fills DATA_LENGTH for every column and
                        // leaves precision null for character types.
                        Execute("INSERT INTO ALL_TAB_COLUMNS VALUES (:owner, :tab, :col, :id, :type, :size, :size, :scale, :nullable)",
                            owner, reader.GetString(0), reader.GetString(2), reader.GetInt64(1),
                            type.Success ? type.Groups[1].Value : reader.GetString(3), size,
                            type.Groups[3].Success ? (object)int.Parse(type.Groups[3].Value) : DBNull.Value,
                            reader.GetInt64(4) != 0 ? "N" : "Y");
                    }
                }
            }
        }

        /// <summary>
        /// Runs a statement whose parameters, in order of first appearance, take the values.
        /// </summary>
        private void Execute(string sql, params object[] values)
        {
            using (SqliteCommand command = inner.CreateCommand())
            {
                command.CommandText = sql;
                MatchCollection names = Regex.Matches(sql, @":\w+");
                for (int i = 0, n = 0; i < names.Count && values != null; i++)
                {
                    if (!command.Parameters.Contains(names[i].Value))
                        command.Parameters.Add(new SqliteParameter(names[i].Value, values[n++]));
                }
                command.ExecuteNonQuery();
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Returns the SQLite transaction itself, where the Oracle provider's BeginTransaction
            // gives an OracleTransaction.
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OracleCommand(inner.CreateCommand(), this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
