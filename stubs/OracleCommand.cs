// Stand-in for the Oracle data provider: a command that runs on the SQLite file of its
// connection and hands back the Oracle-typed reader. See README.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Devart.Data.Oracle
{
    public class OracleCommand : DbCommand
    {
        private readonly SqliteCommand inner;
        private DbConnection connection;

        internal OracleCommand(SqliteCommand inner, OracleConnection connection)
        {
            this.inner = inner;
            this.connection = connection;
        }

        public override string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get { return false; } set { } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        /// <summary>
        /// Accepts only a SqliteTransaction, such as the stub connection's BeginTransaction gives,
        /// where the provider's command takes an OracleTransaction.
        /// </summary>
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (SqliteTransaction)value; } }

        /// <summary>
        /// Interrupts a statement that is running on the connection.
        /// </summary>
        public override void Cancel()
        {
            inner.Cancel();
        }

        protected override DbParameter CreateDbParameter()
        {
            // Gives a SqliteParameter, where the Oracle provider's command gives an
            // OracleParameter.
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new OracleDataReader(inner.ExecuteReader(behavior));
        }

        public override int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return inner.ExecuteScalar();
        }

        public override void Prepare()
        {
            inner.Prepare();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
