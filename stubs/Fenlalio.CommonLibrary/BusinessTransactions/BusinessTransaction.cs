// Stand-in for the company's common library: a business transaction is one SQLite connection and
// transaction, on which all entity SQL runs while it is the current context.
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Fenlalio.CommonLibrary.Common;

namespace Fenlalio.CommonLibrary.BusinessTransactions
{
    public class BusinessTransaction : IDisposable
    {
        private readonly bool autoCommit;

        public static BusinessTransaction CurrentContext { get; private set; }

        internal SqliteConnection Connection { get; }

        internal SqliteTransaction Transaction { get; }

        public BusinessTransaction(string name, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool autoCommit)
        {
            this.autoCommit = autoCommit;
            Connection = new SqliteConnection(CommonSettings.ConnectionString);
            Connection.Open();
            using (var schema = Connection.CreateCommand())
            {
                schema.CommandText = File.ReadAllText(CommonSettings.SchemaScriptPath);
                schema.ExecuteNonQuery();
            }
            Transaction = Connection.BeginTransaction();
            CurrentContext = this;
        }

        /// <summary>
        /// Commits when the transaction was opened with autoCommit, else rolls back.
        /// </summary>
        public void Dispose()
        {
            if (autoCommit)
            {
                Transaction.Commit();
            }
            else
            {
                Transaction.Rollback();
            }
            Connection.Dispose();
            CurrentContext = null;
        }
    }
}
