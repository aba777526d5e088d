/*
 * Loads every bus stop by running the stored procedure SP_VIEWALLBUSSTOP into a DataTable, and
 * reports a failure through the ref message instead of throwing.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace BusMapProject.BUS.DataAccess
{
    public class BusStopDA
    {
        /// <summary>
        /// Read once, when the class is first used, and shared by every call; the tests swap it by
        /// reflection to reach an unreachable server.
        /// </summary>
        static string strConn = ConfigurationManager.ConnectionStrings["BUS_demo"].ConnectionString;

        public static DataTable LoadBusStopDA(ref string strMessageLog)
        {
            DataTable dtb = new DataTable();
            SqlConnection conn = new SqlConnection(strConn);
            SqlCommand command = new SqlCommand("SP_VIEWALLBUSSTOP");
            command.Connection = conn;
            command.CommandType = CommandType.StoredProcedure;
            SqlDataAdapter da = new SqlDataAdapter(command);
            try
            {
                da.Fill(dtb);
            }
            catch (Exception ex)
            {
                // On failure the table is still returned, so callers must check the message, which
                // is left as it was on success.
                strMessageLog = ex.Message;
            }

            return dtb;
        }
    }
}
