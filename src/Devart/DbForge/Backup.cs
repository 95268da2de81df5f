/*
 * Exports an Oracle schema as an SQL script written to a TextWriter. Execute opens the connection,
 * normalizes the schema name and loads its tables. It queues a schema switch, every CREATE TABLE
 * and then every foreign key in a DdlGenerator, and writes the text of each; then it writes each
 * table's rows as INSERT statements. Subclasses supply how values are read, how a row's size is
 * estimated and how a reader is stopped, and may hook the start and end of each table's data.
 * Errors go through HandleError, which logs them and, depending on the ErrorHandlingMode option,
 * either stops the export or lets it go on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Devart.Data.Oracle;
using Devart.DbForge.Data;
using Devart.DbForge.DbObjectControllers.Oracle;
using Devart.DbForge.DbObjects;
using Devart.DbForge.DbObjects.Oracle;
using Devart.Shell;

namespace Devart.DbForge
{
    /// <summary>
    /// Signature of the per-column value readers such as RetrieveAsString and RetrieveAsBinGetVal,
    /// which fit the retrieveDataMethods list.
    /// </summary>
    public delegate object RetrieveDataMethod(DbDataReader reader, int field);

    /// <summary>
    /// HandleError reads this from the ErrorHandlingMode option: Abort rethrows the error as a
    /// MessageException, which ends Execute, and Ignore lets the export carry on with the next
    /// object or table.
    /// </summary>
    public enum ErrorHandlingMode
    {
        Abort,
        Ignore
    }

    /// <summary>
    /// What to export: the options and the schema.
    /// </summary>
    public class BackupTemplate
    {
        public IOptionGroup Options { get; set; }
        public string Database { get; set; }
    }

    /// <summary>
    /// Handed to PrepareForTable so that an override knows which table's rows follow.
    /// </summary>
    public class BackupReaderItem
    {
        public BackupReaderItem(IDbTable table)
        {
            Table = table;
        }

        public IDbTable Table { get; private set; }
    }

    /// <summary>
    /// A table's INSERT statements not yet written out.
    /// </summary>
    public class CharList
    {
        private readonly StringBuilder text = new StringBuilder();

        public void Append(string value)
        {
            text.Append(value);
        }

        public void Clear()
        {
            text.Clear();
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }

    /// <summary>
    /// Writes a schema to an SQL script: the DDL of its objects, then each table's rows as INSERT
    /// statements.
    /// </summary>
    public abstract class Backup
    {
        /// <summary>
        /// The estimated size past which a table's rows are written out.
        /// </summary>
        private const long MaxBufferSize = 1024 * 1024;
        /// <summary>
        /// Set by Execute; every write of the script goes here, so WriteOutputBuffer works only
        /// once Execute has started.
        /// </summary>
        private TextWriter output;
        /// <summary>
        /// The schema's tables as loaded by Execute; both the DDL generator and the data pass work
        /// from this one list.
        /// </summary>
        private IList<IDbTable> tables;
        /// <summary>
        /// PrepareForTable clears this at the start of each table, so readers cached for one table
        /// never serve another table's columns.
        /// </summary>
        protected readonly List<RetrieveDataMethod> retrieveDataMethods = new List<RetrieveDataMethod>();
        /// <summary>
        /// One flag a column, set by AnalyzeRowSize.
        /// </summary>
        protected readonly List<bool> isVarLengthColumn = new List<bool>();
        /// <summary>
        /// Estimated bytes of the rows held in the current table's buffer; PrepareForTable resets
        /// it, and so does each flush in WriteTableData.
        /// </summary>
        protected long currentBufferSize;

        /// <summary>
        /// providerId names the data provider; the export runs on Oracle's alone.
        /// </summary>
        protected Backup(string providerId)
        {
        }

        public BackupTemplate BackupTemplate { get; set; }

        protected DdlGenerator DdlGenerator { get; private set; }

        /// <summary>
        /// Read on each use, so BackupTemplate and its Options must be set before Execute.
        /// </summary>
        private IOptionGroup Options { get { return BackupTemplate.Options; } }

        public void Execute(string connectionString, TextWriter output)
        {
            this.output = output;
            // The using block disposes the connection even when HandleError rethrows under Abort.
            using (OracleConnection connection = new OracleConnection(connectionString))
            {
                connection.Open();
                // The normalized name is written back into BackupTemplate.Database: hr becomes HR,
                // and a quoted "Hr" becomes Hr.
                string schema = BackupTemplate.Database = OracleTableController.GetSchemaName(BackupTemplate.Database);
                tables = OracleTableController.LoadTables(connection, schema);
                // Comes after LoadTables because the generator is built over the loaded list.
                InitializeDdlGenerator();
                // Queued first, so the schema switch opens the script ahead of every table.
                if (Options.GetValue<bool>("IncludeUseDatabase"))
                    DdlGenerator.AddObjectInfo(schema, "UseStatement", new[] { schema });
                string[] names = tables.Select(table => table.Name).ToArray();
                // All Table items are queued before any ForeignKey item, so each ALTER TABLE that
                // adds a foreign key comes after every CREATE TABLE.
                DdlGenerator.AddObjectInfo(schema, "Table", names);
                DdlGenerator.AddObjectInfo(schema, "ForeignKey", names);

                // Holds the names of tables whose DDL failed to build; that table's later
                // ForeignKey item and its data are then skipped. For example, a column name
                // holding a double quote makes Validate throw on CREATE TABLE, so neither the
                // table's foreign keys nor its rows are written.
                HashSet<string> skipped = new HashSet<string>();
                foreach (ObjectDdlGeneratedEventArgs item in DdlGenerator.Objects)
                {
                    try
                    {
                        if (!skipped.Contains(item.Name))
                        {
                            item.Text = DdlGenerator.GenerateDdl(item, Options);
                            OnObjectDdlGenerated(item);
                        }
                    }
                    catch (ArgumentException e)
                    {
                        // Under Abort this throws out of the loop and ends Execute; under Ignore
                        // the loop goes on with the next item.
                        HandleError(item.Name, e);
                        skipped.Add(item.Name);
                    }
                }
                // Data is written only after all DDL, so every table has been created before its
                // INSERTs.
                foreach (IDbTable table in tables.Where(table => !skipped.Contains(table.Name)))
                    WriteTableData(connection, table);
                // Runs once after every table's data, and only when no error aborted the export.
                PostBackup();
            }
        }

        protected virtual void InitializeDdlGenerator()
        {
            DdlGenerator = new DdlGenerator(tables);
        }

        protected virtual void OnObjectDdlGenerated(ObjectDdlGeneratedEventArgs e)
        {
            // A table with no foreign keys gives an empty ForeignKey text, since string.Join over
            // nothing is empty; skipping it here avoids writing a stray blank line.
            if (string.IsNullOrEmpty(e.Text))
                return;
            // The DDL goes through the formatter when FormatDdlText is set, while the newline
            // after it is written separately and unformatted.
            WriteOutputBuffer(e.Text, Options.GetValue<bool>("FormatDdlText"));
            WriteOutputBuffer(Environment.NewLine);
        }

        /// <summary>
        /// One INSERT a row, with COMMIT after every InsertCommitAfter rows and after the last one
        /// when InsertCommit is set. A failure hands the open reader to AbortReader.
        /// </summary>
        private void WriteTableData(DbConnection connection, IDbTable table)
        {
            // Holds the table's INSERT and COMMIT text between flushes; FinishTableDataBlock
            // writes whatever is left.
            CharList buffer = new CharList();
            DbCommand command = null;
            DbDataReader reader = null;
            // Becomes true once PrepareForTable has run. A failure before that point, such as a
            // bad column name or a failed query, writes nothing for the table. A failure after it
            // still reaches FinishTableDataBlock, but with a cleared buffer.
            bool prepared = false;
            try
            {
                // Called before the query, so the subclass can fill isVarLengthColumn before any
                // row is read.
                long rowSize = AnalyzeRowSize(table.Columns);
                // Each column name is quoted, so columns ID and NAME give "ID", "NAME"; the same
                // list is reused as the INSERT column list.
                string columns = string.Join(", ", table.Columns.Select(column => NameConverter.Validate(column.Name, ValidateOptions.NoSchema)));
                command = connection.CreateCommand();
                command.CommandText = "SELECT " + columns + " FROM " + table.FullName;
                reader = command.ExecuteReader();
                PrepareForTable(new BackupReaderItem(table));
                prepared = true;

                // Built once per table. With IncludeColumnNames on and UseSchemaNamePrefix off it
                // reads, for example, INSERT INTO "EMP"("ID", "NAME") VALUES (.
                string insert = "INSERT INTO " + NameConverter.GetName(table.Schema, table.Name, Options) +
                    (Options.GetValue<bool>("IncludeColumnNames") ? "(" + columns + ")" : string.Empty) + " VALUES (";
                bool commit = Options.GetValue<bool>("InsertCommit");
                int commitAfter = Options.GetValue<int>("InsertCommitAfter");
                int rows = 0;
                while (reader.Read())
                {
                    // Values are fetched in column order, which is also the SELECT order, so field
                    // indexes line up with the Columns list.
                    string[] values = new string[table.Columns.Count];
                    for (int field = 0; field < values.Length; field++)
                        values[field] = FormatValue(table.Columns[field], RetrieveProviderSpecificValue(table.Columns, reader, field));
                    buffer.Append(insert + string.Join(", ", values) + ");" + Environment.NewLine);
                    rows++;
                    // With InsertCommitAfter set to 100 and 250 rows, a COMMIT follows rows 100
                    // and 200, and the check after the loop adds one more after row 250.
                    if (commit && rows % commitAfter == 0)
                        buffer.Append("COMMIT;" + Environment.NewLine);
                    // With an estimated row size of 4000, 262 rows total 1,048,000, which is under
                    // the limit; the 263rd row brings it to 1,052,000, so the buffer is written
                    // out and the count starts again.
                    currentBufferSize += rowSize;
                    if (currentBufferSize > MaxBufferSize)
                    {
                        WriteOutputBuffer(buffer.ToString());
                        buffer.Clear();
                        currentBufferSize = 0;
                    }
                }
                // Skipped when the last row already got a COMMIT (200 rows with a step of 100), or
                // when there were no rows, since 0 % n is 0.
                if (commit && rows % commitAfter != 0)
                    buffer.Append("COMMIT;" + Environment.NewLine);
            }
            catch (Exception e)
            {
                // The reader may still be null here, and the command wrapper is null when no
                // command was made; AbortReader gets both as they stand.
                AbortReader(reader, command == null ? null : new DbCommandExtension(command));
                // Drops the failed table's unflushed rows; rows that were already flushed stay in
                // the script.
                buffer.Clear();
                // Under Abort this rethrows, so the finally block still disposes the reader and
                // command, but FinishTableDataBlock is not reached.
                HandleError(table.Name, e);
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                if (command != null)
                    command.Dispose();
            }
            // Runs after the reader is disposed, so an override writes with no reader open.
            if (prepared)
                FinishTableDataBlock(buffer);
        }

        /// <summary>
        /// With WriteLog the error is appended to LogFileName; Abort ends the export with it, and
        /// Ignore goes on.
        /// </summary>
        private void HandleError(string tableName, Exception e)
        {
            // The same message is used for DDL failures passed in from Execute.
            string message = string.Format(DbErrorsRes.WriteTableFailed, tableName, e.Message);
            if (Options.GetValue<bool>("WriteLog"))
                File.AppendAllText(Options.GetValue<string>("LogFileName"), message + Environment.NewLine);
            if (Options.GetValue<ErrorHandlingMode>("ErrorHandlingMode") == ErrorHandlingMode.Abort)
                throw new MessageException(message, e);
        }

        private static string FormatValue(IDbColumn column, object value)
        {
            // The tests run in order, so null and DBNull become the NULL keyword before any type
            // test is made.
            if (value == null || value is DBNull)
                return "NULL";
            // Bytes become a hex literal: for bytes 0x0A and 0xFF, BitConverter gives 0A-FF, the
            // dashes are removed, and the result is HEXTORAW('0AFF').
            if (value is byte[])
                return "HEXTORAW('" + BitConverter.ToString((byte[])value).Replace("-", string.Empty) + "')";
            // The value's text goes into the literal and is read back with the given mask.
            if (value is OracleDate)
                return "TO_DATE('" + value + "', 'YYYY-MM-DD HH24:MI:SS')";
            if (value is OracleTimeStamp)
                return "TO_TIMESTAMP('" + value + "', 'YYYY-MM-DD HH24:MI:SS.FF6')";
            if (value is OracleIntervalYM)
                return "INTERVAL '" + value + "' YEAR TO MONTH";
            if (value is OracleIntervalDS)
                return "INTERVAL '" + value + "' DAY TO SECOND";
            // A BFileName's text is already a BFILENAME(...) call, and numbers are written bare;
            // the invariant culture keeps the point as the decimal separator, so 3.5 never becomes
            // 3,5.
            if (value is BFileName || column.DataType.IsNumeric)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            // Anything else becomes a quoted literal with its quotes doubled: O'Neil becomes
            // 'O''Neil'.
            return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Starts a table's data: each table caches its own reader methods.
        /// </summary>
        protected virtual void PrepareForTable(BackupReaderItem record)
        {
            // Resets the per-table state; an override has to call this, or cached readers and the
            // buffer size carry over from the previous table.
            retrieveDataMethods.Clear();
            currentBufferSize = 0;
        }

        /// <summary>
        /// Writes out the rest of the table's rows.
        /// </summary>
        protected virtual void FinishTableDataBlock(CharList buffer)
        {
            WriteOutputBuffer(buffer.ToString());
            buffer.Clear();
        }

        protected virtual void PostBackup()
        {
        }

        protected void WriteOutputBuffer(string text)
        {
            WriteOutputBuffer(text, false);
        }

        /// <summary>
        /// Writes to the script, DDL through the formatter when format is set.
        /// </summary>
        protected void WriteOutputBuffer(string text, bool format)
        {
            output.Write(format ? SqlFormatter.Format(text) : text);
        }

        /// <summary>
        /// Writes through the same path as WriteOutputBuffer.
        /// </summary>
        protected void WriteBackupBuffer(string text, bool format)
        {
            WriteOutputBuffer(text, format);
        }

        protected static object RetrieveAsString(DbDataReader reader, int field)
        {
            // Reads the field as text.
            return reader.GetString(field);
        }

        protected static object RetrieveAsBinGetVal(DbDataReader reader, int field)
        {
            // Reads the field's value as the reader returns it.
            return reader.GetValue(field);
        }

        /// <summary>
        /// Gives the value for one field that FormatValue then writes. Only null, DBNull, byte[],
        /// the Oracle date, timestamp and interval types and BFileName get their special forms; any
        /// other value is written through its invariant text.
        /// </summary>
        protected abstract object RetrieveProviderSpecificValue(IList<IDbColumn> supportedColumns, DbDataReader reader, int field);

        /// <summary>
        /// The estimated bytes of one row; also sets isVarLengthColumn.
        /// </summary>
        protected abstract long AnalyzeRowSize(IList<IDbColumn> supportedColumns);

        /// <summary>
        /// Called when reading a table's rows fails; the reader or the command is null when the
        /// failure came before it existed.
        /// </summary>
        protected abstract void AbortReader(IDataReader reader, IDbCommandExtension command);
    }
}
