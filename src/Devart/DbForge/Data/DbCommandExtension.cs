using System.Data.Common;

namespace Devart.DbForge.Data
{
    public interface IDbCommandExtension
    {
        void Cancel();
    }

    /// <summary>
    /// Hands a command's Cancel to the export, which stops a table's reader with it.
    /// </summary>
    public class DbCommandExtension : IDbCommandExtension
    {
        private readonly DbCommand command;

        public DbCommandExtension(DbCommand command)
        {
            this.command = command;
        }

        public void Cancel()
        {
            command.Cancel();
        }
    }
}
