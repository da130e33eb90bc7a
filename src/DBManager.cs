using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace InventoryManagement
{
    /// <summary>
    /// Runs stored procedures through SqlClient on the InventoryManagementEntities connection
    /// string, with the parameters added before the call.
    /// </summary>
    public class DBManager
    {
        private readonly List<SqlParameter> parameters = new List<SqlParameter>();

        public void AddParameter(string name, object value, DbTypeDAL type)
        {
            var parameter = new SqlParameter(name, (SqlDbType)type);
            parameter.Value = value ?? System.DBNull.Value;
            parameters.Add(parameter);
        }

        /// <summary>
        /// Runs the procedure and fills its result into a table of the given name.
        /// </summary>
        public DataSet ExecuteDataSet(string procedure, string tableName)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["InventoryManagementEntities"].ConnectionString;
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(procedure, connection))
            using (var adapter = new SqlDataAdapter(command))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddRange(parameters.ToArray());
                var ds = new DataSet();
                adapter.Fill(ds, tableName);
                return ds;
            }
        }
    }
}
