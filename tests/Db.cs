/*
 * Runs one SQL text per call on its own connection, opened from the InventoryManagementEntities
 * connection string, and returns the result of ExecuteScalar.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;

namespace InventoryManagement.Tests
{
    /// <summary>
    /// Arranges and reads rows through the SQL Server stand-in, with values as parameters @p0, @p1, ...
    /// </summary>
    internal static class Db
    {
        public static object Scalar(string sql, params object[] values)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["InventoryManagementEntities"].ConnectionString;
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // A null becomes DBNull.Value so that the parameter is sent as SQL NULL.
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                connection.Open();
                // Returns the first column of the first row, or null when the statement returns no
                // rows, as with INSERT or DELETE.
                return command.ExecuteScalar();
            }
        }

        public static void Run(params string[] statements)
        {
            foreach (string sql in statements)
            {
                Scalar(sql);
            }
        }
    }
}
