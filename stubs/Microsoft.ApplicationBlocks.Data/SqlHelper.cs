// Stand-in for the SqlHelper class of Microsoft.ApplicationBlocks.Data, which no package
// registry serves. SQL Server does not run on these machines, so the data layer's stored
// procedures run on MariaDB: each call below opens its own connection and hands the command
// on to the MySqlConnector package. Only the members that the data layer calls are here.
using System.Data;
using System.Data.SqlClient;
using MySqlConnector;

namespace Microsoft.ApplicationBlocks.Data
{
    public static class SqlHelper
    {
        /// <summary>
        /// Fills a DataSet with every result set that the command returns.
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            DataSet dataSet = new DataSet();
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(CreateCommand(connection, commandType, commandText, commandParameters)))
            {
                adapter.Fill(dataSet);
            }
            return dataSet;
        }

        /// <summary>
        /// Returns the number of rows affected.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                return CreateCommand(connection, commandType, commandText, commandParameters).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first cell of the first result set.
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                return CreateCommand(connection, commandType, commandText, commandParameters).ExecuteScalar();
            }
        }

        static MySqlCommand CreateCommand(MySqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            MySqlCommand command = new MySqlCommand(commandText, connection);
            command.CommandType = commandType;
            if (commandParameters != null)
            {
                foreach (SqlParameter parameter in commandParameters)
                {
                    command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
                }
            }
            return command;
        }
    }
}
