/*
 * Reads a schema's tables, columns, primary keys and foreign keys from Oracle's ALL_ dictionary
 * views into OracleTable objects. LoadTables runs three queries in order through Read, each with
 * the schema bound as :owner. Tables come first, then columns keyed by table name, then
 * constraints, so each later query finds the tables the first one made. GetSchemaName turns the
 * schema text a user gives into the form the dictionary stores.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Devart.DbForge.DbObjects;
using Devart.DbForge.DbObjects.Oracle;

namespace Devart.DbForge.DbObjectControllers.Oracle
{
    /// <summary>
    /// Loads a schema's tables, their columns and keys from the Oracle dictionary.
    /// </summary>
    public static class OracleTableController
    {
        /// <summary>
        /// A name given unquoted is kept in upper case, as Oracle keeps it; a quoted one as it is.
        /// </summary>
        public static string GetSchemaName(string name)
        {
            // A quoted "Hr" gives Hr and hr gives HR; a lone quote, of length 1, is upper-cased as
            // it stands.
            return name.Length > 1 && name.StartsWith("\"") && name.EndsWith("\"") ? name.Substring(1, name.Length - 2) : name.ToUpperInvariant();
        }

        public static List<IDbTable> LoadTables(DbConnection connection, string schema)
        {
            Dictionary<string, OracleTable> tables = new Dictionary<string, OracleTable>();
            // Tables are added first, so the column and constraint rows below can find their table
            // by name.
            Read(connection, schema, "SELECT TABLE_NAME FROM ALL_TABLES WHERE OWNER = :owner ORDER BY TABLE_NAME",
                reader => tables.Add(reader.GetString(0), new OracleTable(schema, reader.GetString(0))));
            // Ordering by COLUMN_ID keeps each table's columns in their defined order. A NULL
            // DATA_LENGTH becomes 0, a NULL precision or scale stays null, and any NULLABLE value
            // other than N makes the column nullable.
            Read(connection, schema, "SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE, DATA_LENGTH, DATA_PRECISION, DATA_SCALE, NULLABLE " +
                "FROM ALL_TAB_COLUMNS WHERE OWNER = :owner ORDER BY TABLE_NAME, COLUMN_ID",
                reader => tables[reader.GetString(0)].Columns.Add(new OracleColumn(reader.GetString(1),
                    new OracleColumnType(reader.GetString(2), reader.IsDBNull(3) ? 0 : Convert.ToInt32(reader.GetValue(3)), GetInt(reader, 4), GetInt(reader, 5)),
                    reader.GetString(6) != "N")));

            // Primary keys come before the foreign keys that refer to them.
            Dictionary<string, OracleConstraint> constraints = new Dictionary<string, OracleConstraint>();
            // Ordering by constraint name and then POSITION keeps each constraint's rows together,
            // with its columns in key order.
            Read(connection, schema, "SELECT c.TABLE_NAME, c.CONSTRAINT_NAME, c.CONSTRAINT_TYPE, c.R_CONSTRAINT_NAME, c.STATUS, k.COLUMN_NAME " +
                "FROM ALL_CONSTRAINTS c JOIN ALL_CONS_COLUMNS k ON k.OWNER = c.OWNER AND k.CONSTRAINT_NAME = c.CONSTRAINT_NAME " +
                "WHERE c.OWNER = :owner AND c.CONSTRAINT_TYPE IN ('P', 'R') ORDER BY c.CONSTRAINT_TYPE, c.CONSTRAINT_NAME, k.POSITION",
                reader =>
                {
                    OracleConstraint constraint;
                    // A constraint spans one row per column: only its first row builds it and adds
                    // it to its table, and later rows just add their column.
                    if (!constraints.TryGetValue(reader.GetString(1), out constraint))
                    {
                        bool enabled = reader.GetString(4) == "ENABLED";
                        constraint = reader.GetString(2) == "P"
                            ? new OracleConstraint(reader.GetString(1), reader.GetString(0), enabled)
                            : new OracleForeignKey(reader.GetString(1), reader.GetString(0), enabled, constraints[reader.GetString(3)]);
                        constraints.Add(constraint.Name, constraint);
                        tables[constraint.TableName].Constraints.Add(constraint);
                    }
                    constraint.Columns.Add(reader.GetString(5));
                });
            return new List<IDbTable>(tables.Values);
        }

        private static int? GetInt(DbDataReader reader, int field)
        {
            // Only a NULL gives null; a precision of 7 gives 7.
            return reader.IsDBNull(field) ? (int?)null : Convert.ToInt32(reader.GetValue(field));
        }

        private static void Read(DbConnection connection, string schema, string sql, Action<DbDataReader> readRow)
        {
            // Each query gets its own command and reader, and both are disposed before the next
            // query runs.
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                DbParameter owner = command.CreateParameter();
                owner.ParameterName = "owner";
                owner.Value = schema;
                command.Parameters.Add(owner);
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        readRow(reader);
                }
            }
        }
    }
}
