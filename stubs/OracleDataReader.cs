// Stand-in for the Oracle data provider: a reader over a SQLite result that gives Oracle values
// by the column's declared type. See README.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace Devart.Data.Oracle
{
    public class OracleDataReader : DbDataReader
    {
        private readonly DbDataReader inner;

        internal OracleDataReader(DbDataReader inner)
        {
            this.inner = inner;
        }

        /// <summary>
        /// DATE, TIMESTAMP, both INTERVALs and BFILE are kept as text in the file and come back as
        /// their Oracle types; other columns give what SQLite holds.
        /// </summary>
        public override object GetProviderSpecificValue(int ordinal)
        {
            string type = inner.GetDataTypeName(ordinal).ToUpperInvariant();
            if (inner.IsDBNull(ordinal))
                return DBNull.Value;
            if (type.StartsWith("DATE"))
                return new OracleDate(inner.GetDateTime(ordinal));
            if (type.StartsWith("TIMESTAMP"))
                return new OracleTimeStamp(inner.GetDateTime(ordinal));
            if (type.StartsWith("INTERVAL YEAR"))
                return new OracleIntervalYM(GetString(ordinal));
            if (type.StartsWith("INTERVAL DAY"))
                return new OracleIntervalDS(TimeSpan.Parse(GetString(ordinal).Replace(' ', '.'), CultureInfo.InvariantCulture));
            if (type.StartsWith("BFILE"))
                return new OracleBFile(GetString(ordinal));
            return inner.GetValue(ordinal);
        }

        /// <summary>
        /// Text as the file holds it, whatever the declared type; a number gives its invariant
        /// text, as SQLite's reader refuses GetString on one.
        /// </summary>
        public override string GetString(int ordinal)
        {
            try
            {
                return inner.GetString(ordinal);
            }
            catch (InvalidCastException)
            {
                return Convert.ToString(inner.GetValue(ordinal), CultureInfo.InvariantCulture);
            }
        }

        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override object this[string name] { get { return inner[name]; } }
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override void Close() { inner.Close(); }
        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long offset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, offset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long offset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, offset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override bool NextResult() { return inner.NextResult(); }
        public override bool Read() { return inner.Read(); }
    }
}
