// Stand-in for System.Data.SqlClient (SQL Server's client, which has no server here): only the members that
// ResultDA and BusStopDA call, handing each call on to MariaDB through MySqlConnector. Leave this file out of
// the build to get back the real SqlClient.
using System.Collections.Generic;
using MySqlConnector;

namespace System.Data.SqlClient
{
    internal class SqlConnection
    {
        internal string ConnectionString;

        public SqlConnection(string strConn)
        {
            ConnectionString = strConn;
        }
    }

    internal class SqlCommand
    {
        internal string CommandText;
        public SqlParameterCollection Parameters = new SqlParameterCollection();
        public SqlConnection Connection;
        public CommandType CommandType;

        public SqlCommand(string commandText)
        {
            CommandText = commandText;
        }
    }

    internal class SqlParameterCollection : List<SqlParameter>
    {
        public new SqlParameter Add(SqlParameter parameter)
        {
            base.Add(parameter);
            return parameter;
        }
    }

    internal class SqlParameter
    {
        internal string ParameterName;
        public object Value;

        /// <summary>
        /// dbType and size are ignored in this stub, so values reach MariaDB untyped. SqlClient's
        /// SqlParameter takes its SqlDbType and Size from them.
        /// </summary>
        public SqlParameter(string parameterName, SqlDbType dbType, int size = 0)
        {
            ParameterName = parameterName;
        }
    }

    internal class SqlDataAdapter
    {
        private SqlCommand command;

        public SqlDataAdapter(SqlCommand command)
        {
            this.command = command;
        }

        public int Fill(DataTable dtb)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(command.Connection.ConnectionString))
                using (MySqlCommand cmd = new MySqlCommand(command.CommandText, conn))
                {
                    cmd.CommandType = command.CommandType;
                    foreach (SqlParameter parameter in command.Parameters)
                    {
                        cmd.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
                    }
                    return new MySqlDataAdapter(cmd).Fill(dtb);
                }
            }
            catch (MySqlException ex)
            {
                // Only the message survives. SqlClient's SqlException also carries error numbers
                // and a collection of errors.
                throw new SqlException(ex.Message);
            }
        }
    }

    internal class SqlException : Exception
    {
        public SqlException(string message) : base(message)
        {
        }
    }
}
