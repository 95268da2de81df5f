/*
 * Holds the Oracle table model that the dictionary loader fills and the export writes DDL from.
 * OracleTable keeps the columns and the primary and foreign key constraints, and produces CREATE
 * TABLE, ALTER TABLE ... ADD CONSTRAINT ... FOREIGN KEY, and ENABLE or DISABLE CONSTRAINT
 * statements. Every name goes through NameConverter, which quotes it and throws ArgumentException
 * for a name it can't write. OracleColumnType sorts a dictionary type name into the numeric,
 * string, text, binary and blob families and renders it with its sizes. BFileName renders a BFILE
 * value as a BFILENAME call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Devart.Data.Oracle;
using Devart.Shell;

namespace Devart.DbForge.DbObjects.Oracle
{
    public class OracleTable : IDbTable
    {
        private readonly List<IDbColumn> columns = new List<IDbColumn>();
        private readonly List<OracleConstraint> constraints = new List<OracleConstraint>();

        public OracleTable(string schema, string name)
        {
            Schema = schema;
            Name = name;
        }

        public string Schema { get; private set; }
        public string Name { get; private set; }

        public string FullName
        {
            get { return NameConverter.GetFullName(Schema, Name); }
        }

        public IList<IDbColumn> Columns { get { return columns; } }

        /// <summary>
        /// A mutable list; the loader adds to it directly.
        /// </summary>
        public List<OracleConstraint> Constraints { get { return constraints; } }

        public IDbTable CloneTo(string owner)
        {
            // A null owner keeps this table's schema. The copy shares the same column objects, but
            // each constraint is cloned, so setting Enabled on the copy leaves this table's
            // constraint unchanged.
            OracleTable copy = new OracleTable(owner ?? Schema, Name);
            copy.columns.AddRange(columns);
            copy.constraints.AddRange(constraints.Select(constraint => constraint.Clone()));
            return copy;
        }

        /// <summary>
        /// ENABLE or DISABLE for each constraint whose Enabled differs from the source's.
        /// </summary>
        public string GetAlterText(IDbTable source, IOptionGroup options)
        {
            StringBuilder text = new StringBuilder();
            foreach (OracleConstraint constraint in constraints)
            {
                // Constraints are matched by name, and one with no match in the source gets no
                // statement.
                OracleConstraint old = ((OracleTable)source).constraints.Find(item => item.Name == constraint.Name);
                // A source constraint that is enabled while this one is disabled gives, for
                // example, ALTER TABLE "EMP" DISABLE CONSTRAINT "PK_EMP";.
                if (old != null && old.Enabled != constraint.Enabled)
                    text.AppendFormat("ALTER TABLE {0} {1} CONSTRAINT {2};{3}", NameConverter.GetName(Schema, Name, options),
                        constraint.Enabled ? "ENABLE" : "DISABLE", NameConverter.Validate(constraint.Name, ValidateOptions.NoSchema), Environment.NewLine);
            }
            return text.ToString();
        }

        /// <summary>
        /// CREATE TABLE with the columns, their types, NOT NULL and the primary key.
        /// </summary>
        public string GetCreateText(IOptionGroup options)
        {
            // Each column reads, for example, "SAL" NUMBER(7,2) NOT NULL, with the type text
            // coming from OracleColumnType.ToString; the cast requires every column to be an
            // OracleColumn.
            List<string> items = columns.Cast<OracleColumn>().Select(column => NameConverter.Validate(column.Name, ValidateOptions.NoSchema) + " " +
                column.DataType + (column.Nullable ? string.Empty : " NOT NULL")).ToList();
            // Every constraint that is not a foreign key is written inline as a primary key;
            // foreign keys are left to GetForeignKeysText so that they can follow all tables.
            items.AddRange(constraints.Where(constraint => !(constraint is OracleForeignKey)).Select(constraint =>
                "CONSTRAINT " + NameConverter.Validate(constraint.Name, ValidateOptions.NoSchema) + " PRIMARY KEY (" + GetNames(constraint.Columns) + ")"));
            return "CREATE TABLE " + NameConverter.GetName(Schema, Name, options) + " (" + string.Join(", ", items) + ");";
        }

        public string GetForeignKeysText(IOptionGroup options)
        {
            // Writes one ALTER TABLE per foreign key, joined by newlines, and an empty string when
            // there are none. The referenced table is named in this table's schema.
            return string.Join(Environment.NewLine, constraints.OfType<OracleForeignKey>().Select(key =>
                "ALTER TABLE " + NameConverter.GetName(Schema, Name, options) + " ADD CONSTRAINT " + NameConverter.Validate(key.Name, ValidateOptions.NoSchema) +
                " FOREIGN KEY (" + GetNames(key.Columns) + ") REFERENCES " + NameConverter.GetName(Schema, key.ReferencedKey.TableName, options) +
                " (" + GetNames(key.ReferencedKey.Columns) + ");"));
        }

        private static string GetNames(IEnumerable<string> names)
        {
            return string.Join(", ", names.Select(name => NameConverter.Validate(name, ValidateOptions.NoSchema)));
        }
    }

    public class OracleColumn : IDbColumn
    {
        public OracleColumn(string name, OracleColumnType dataType, bool nullable)
        {
            Name = name;
            DataType = dataType;
            Nullable = nullable;
        }

        public string Name { get; private set; }
        public IDbColumnType DataType { get; private set; }
        public bool Nullable { get; private set; }
    }

    /// <summary>
    /// A column's type as the dictionary gives it: DATA_TYPE, DATA_LENGTH, DATA_PRECISION and
    /// DATA_SCALE.
    /// </summary>
    public class OracleColumnType : IDbColumnType
    {
        /// <summary>
        /// Type names are matched against Name, which is the dictionary type with any (n) removed
        /// and upper-cased.
        /// </summary>
        private static readonly string[] numericTypes = { "NUMBER", "FLOAT", "BINARY_FLOAT", "BINARY_DOUBLE" };
        private static readonly string[] stringTypes = { "CHAR", "NCHAR", "VARCHAR2", "NVARCHAR2" };
        private static readonly string[] textTypes = { "CLOB", "NCLOB", "LONG" };
        private static readonly string[] binaryTypes = { "RAW", "LONG RAW" };
        private static readonly string[] blobTypes = { "BLOB", "BFILE" };
        /// <summary>
        /// Known types outside the five families; only IsKnownType reads this list.
        /// </summary>
        private static readonly string[] otherTypes = { "DATE", "TIMESTAMP", "TIMESTAMP WITH TIME ZONE", "TIMESTAMP WITH LOCAL TIME ZONE",
            "INTERVAL YEAR TO MONTH", "INTERVAL DAY TO SECOND", "ROWID", "UROWID" };
        /// <summary>
        /// Kept as the dictionary gave it, so ToString writes the type unchanged before adding its
        /// sizes.
        /// </summary>
        private readonly string dataType;

        public OracleColumnType(string dataType, int length, int? precision, int? scale)
        {
            this.dataType = dataType;
            // Removes each parenthesized number: TIMESTAMP(6) WITH TIME ZONE gives TIMESTAMP WITH
            // TIME ZONE, and INTERVAL DAY(2) TO SECOND(6) gives INTERVAL DAY TO SECOND, so the
            // lookups match the list entries.
            Name = Regex.Replace(dataType, @"\s*\(\d+\)", string.Empty).ToUpperInvariant();
            Length = length;
            Precision = precision;
            Scale = scale;
        }

        public string Name { get; private set; }
        public int Length { get; private set; }
        public int? Precision { get; private set; }
        public int? Scale { get; private set; }

        public bool IsNumeric { get { return numericTypes.Contains(Name); } }
        public bool IsBinary { get { return binaryTypes.Contains(Name); } }
        public bool IsText { get { return textTypes.Contains(Name); } }
        public bool IsString { get { return stringTypes.Contains(Name); } }
        public bool IsBlob { get { return blobTypes.Contains(Name); } }

        public bool IsKnownType
        {
            get { return IsNumeric || IsBinary || IsText || IsString || IsBlob || otherTypes.Contains(Name); }
        }

        /// <summary>
        /// The type as DDL writes it, as NUMBER(7,2) or VARCHAR2(14).
        /// </summary>
        public override string ToString()
        {
            // NUMBER with precision 7 and scale 2 gives NUMBER(7,2), a null scale gives NUMBER(7),
            // and a null precision writes plain NUMBER.
            if (IsNumeric && Precision != null)
                return dataType + "(" + Precision + (Scale != null ? "," + Scale : string.Empty) + ")";
            // VARCHAR2 of length 14 gives VARCHAR2(14); RAW takes its length too, while LONG RAW
            // and the other types are written bare.
            if ((IsString || Name == "RAW") && Length > 0)
                return dataType + "(" + Length + ")";
            return dataType;
        }
    }

    public interface IOracleConstraint
    {
        string Name { get; }
        bool Enabled { get; set; }
    }

    /// <summary>
    /// A primary key, or the base of a foreign key.
    /// </summary>
    public class OracleConstraint : IOracleConstraint
    {
        public OracleConstraint(string name, string tableName, bool enabled)
        {
            Name = name;
            TableName = tableName;
            Enabled = enabled;
            Columns = new List<string>();
        }

        public string Name { get; private set; }
        public string TableName { get; private set; }
        /// <summary>
        /// Settable, so that a clone can change it for GetAlterText to compare.
        /// </summary>
        public bool Enabled { get; set; }
        public List<string> Columns { get; private set; }

        public OracleConstraint Clone()
        {
            // A shallow copy: Name, TableName, Enabled and, for a foreign key, ReferencedKey are
            // copied, while the Columns list is the same object.
            return (OracleConstraint)MemberwiseClone();
        }
    }

    public class OracleForeignKey : OracleConstraint
    {
        public OracleForeignKey(string name, string tableName, bool enabled, OracleConstraint referencedKey)
            : base(name, tableName, enabled)
        {
            ReferencedKey = referencedKey;
        }

        /// <summary>
        /// The key object this key refers to; its TableName and Columns give the REFERENCES clause.
        /// </summary>
        public OracleConstraint ReferencedKey { get; private set; }
    }

    /// <summary>
    /// A BFILE value as the script writes it: BFILENAME('dir', 'file').
    /// </summary>
    public class BFileName
    {
        private readonly OracleBFile file;

        public BFileName(OracleBFile file)
        {
            this.file = file;
        }

        public override string ToString()
        {
            // Quotes in the directory alias or the file name are doubled, so O'Neil.txt is written
            // as 'O''Neil.txt'.
            return "BFILENAME('" + file.DirectoryAlias.Replace("'", "''") + "', '" + file.FileName.Replace("'", "''") + "')";
        }
    }
}
