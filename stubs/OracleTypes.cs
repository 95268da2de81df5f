// Stand-in for the Oracle data provider: its value types and connection string builder, as the
// stand-in's reader makes them from the text that the SQLite file holds. See README.
using System;
using System.Data.Common;
using System.Globalization;

namespace Devart.Data.Oracle
{
    /// <summary>
    /// A malformed string throws ArgumentException.
    /// </summary>
    public class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OracleConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string UserId
        {
            get { object value; return TryGetValue("User Id", out value) ? (string)value : string.Empty; }
        }
    }

    /// <summary>
    /// A file outside the database: 'DIR/file.txt' names the directory alias and the file.
    /// </summary>
    public class OracleBFile
    {
        public OracleBFile(string text)
        {
            int slash = text.IndexOf('/');
            if (slash <= 0)
                throw new FormatException("BFILE value '" + text + "' is not DIRECTORY/file.");
            DirectoryAlias = text.Substring(0, slash);
            FileName = text.Substring(slash + 1);
        }

        public string DirectoryAlias { get; private set; }
        public string FileName { get; private set; }
    }

    public struct OracleDate
    {
        private readonly long ticks;

        public OracleDate(DateTime value)
        {
            ticks = value.Ticks;
        }

        public DateTime Value { get { return new DateTime(ticks); } }

        public override string ToString()
        {
            return Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    public struct OracleTimeStamp
    {
        private readonly long ticks;

        public OracleTimeStamp(DateTime value)
        {
            ticks = value.Ticks;
        }

        public DateTime Value { get { return new DateTime(ticks); } }

        public override string ToString()
        {
            return Value.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Years and months, as '1-6'.
    /// </summary>
    public struct OracleIntervalYM
    {
        private readonly int months;

        public OracleIntervalYM(string text)
        {
            string[] parts = text.Split('-');
            if (parts.Length != 2)
                throw new FormatException("INTERVAL YEAR TO MONTH value '" + text + "' is not years-months.");
            months = int.Parse(parts[0], CultureInfo.InvariantCulture) * 12 + int.Parse(parts[1], CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return (months / 12) + "-" + (months % 12);
        }
    }

    /// <summary>
    /// Days and time, as '2 03:04:05'.
    /// </summary>
    public struct OracleIntervalDS
    {
        private readonly long ticks;

        public OracleIntervalDS(TimeSpan value)
        {
            ticks = value.Ticks;
        }

        public override string ToString()
        {
            return new TimeSpan(ticks).ToString(@"d\ hh\:mm\:ss\.ffffff", CultureInfo.InvariantCulture);
        }
    }
}
