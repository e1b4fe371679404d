// Stand-in for the company's common library: the SQL that entities and repositories run on the
// current business transaction.
using System;
using System.Globalization;
using Microsoft.Data.Sqlite;
using Fenlalio.CommonLibrary.BusinessTransactions;

namespace Fenlalio.CommonLibrary.Entities
{
    internal static class EntityDatabase
    {
        /// <summary>
        /// Value types and strings are stored and passed as parameters; references and lists are
        /// not.
        /// </summary>
        internal static bool IsSimple(Type type)
        {
            return type.IsValueType || type == typeof(string);
        }

        /// <summary>
        /// A command on the current transaction, with a parameter @Name for each public property
        /// of simple type of the parameters object.
        /// </summary>
        internal static SqliteCommand CreateCommand(string sql, object parameters)
        {
            var transaction = BusinessTransaction.CurrentContext;
            var command = transaction.Connection.CreateCommand();
            command.Transaction = transaction.Transaction;
            command.CommandText = sql;
            foreach (var property in parameters.GetType().GetProperties())
            {
                if (IsSimple(property.PropertyType))
                {
                    command.Parameters.AddWithValue("@" + property.Name, property.GetValue(parameters) ?? DBNull.Value);
                }
            }
            return command;
        }

        /// <summary>
        /// The column's value as the given property type, null for NULL.
        /// </summary>
        internal static object Read(SqliteDataReader reader, string column, Type type)
        {
            var ordinal = reader.GetOrdinal(column);
            if (reader.IsDBNull(ordinal))
            {
                return null;
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(DateTime))
            {
                return reader.GetDateTime(ordinal);
            }
            return Convert.ChangeType(reader.GetValue(ordinal), type, CultureInfo.InvariantCulture);
        }
    }
}
