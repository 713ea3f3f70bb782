/*
 * Runs one SQL text per call against SQLite, opening and disposing a fresh connection each time.
 * It returns the first column of the first row.
 */
using Microsoft.Data.Sqlite;

namespace Bralerio.Shared.DataAccess
{
    public class DataLib
    {
       private string connectionString;
       public DataLib(string connString)
       {
           this.connectionString=connString;
       }
        public object ExecuteScalar(string query, params object[] values)
        {
            using (var connection = new SqliteConnection(connectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = query;
                // Values bind by position as @0, @1 and so on, so the query must use those
                // parameter names.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@" + i, values[i]);
                return command.ExecuteScalar();
            }
        }
    }
}
