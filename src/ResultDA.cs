/*
 * Runs three stored procedures against the database named by the BUS_demo connection string and
 * turns their results into values the business layer can use: a stop table for a circle query, a
 * three-way code from whether a query by two stop IDs returns rows, and an empty-or-message string
 * for inserting a walking link. Each method builds a fresh connection and lets SqlDataAdapter.Fill
 * open and close it.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.DataAccess
{
    public class ResultDA
    {
        /// <summary>
        /// Read once when the class is first used; a missing BUS_demo entry makes that first use
        /// fail with a type initialization error.
        /// </summary>
        static string strConn = System.Configuration.ConfigurationManager.ConnectionStrings["BUS_demo"].ConnectionString;

        public static DataTable ViewBusStopInCircleDA(ref string strMessageLog, UpdateMapDTO umBusStopRadius)
        {
            DataTable dtb = new DataTable();
            SqlConnection conn = new SqlConnection(strConn);
            SqlCommand command = new SqlCommand("SP_VIEWBUSSTOPINCYCLE");
            command.Connection = conn;
            command.CommandType = CommandType.StoredProcedure;
            // The coordinates and radius are strings; the provider converts them to float when the
            // command runs, so bad text fails inside the try below.
            command.Parameters.Add(new SqlParameter("@COORDINATE_X", SqlDbType.Float)).Value = umBusStopRadius.BusStopCoorX;
            command.Parameters.Add(new SqlParameter("@COORDINATE_Y", SqlDbType.Float)).Value = umBusStopRadius.BusStopCoorY;
            command.Parameters.Add(new SqlParameter("@RADIDUS", SqlDbType.Float)).Value = umBusStopRadius.Radius;
            SqlDataAdapter da = new SqlDataAdapter(command);
            try
            {
                da.Fill(dtb);
            }
            catch (Exception ex)
            {
                // Any failure, including connection errors, yields null with the message in
                // strMessageLog, so callers must test for null.
                strMessageLog = ex.Message; 
                return null;
            }

            return dtb;
        }

        public static int CheckBusStopInLineDA(ref string strMessageLog,string strBusStopID1, string strBusStopID2)
        {
            DataTable dtb = new DataTable();
            SqlConnection conn = new SqlConnection(strConn);
            SqlCommand command = new SqlCommand("SP_VIEWLISTBUSROUTEBYLINEID");
            command.Connection = conn;
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Add(new SqlParameter("@BS_STARTED_ID", SqlDbType.NVarChar, 10)).Value = strBusStopID1;
            command.Parameters.Add(new SqlParameter("@BS_END_ID", SqlDbType.NVarChar, 10)).Value = strBusStopID2;
            SqlDataAdapter da = new SqlDataAdapter(command);
            try
            {
                da.Fill(dtb);
            }
            catch (Exception ex)
            {
                strMessageLog = ex.Message;
                return 0;
            }
            // Codes: 0 when the query failed, 1 when it returned no rows, 2 when it returned one
            // or more.
            if (dtb.Rows.Count == 0)
            {
                return 1; 
            }
            else
            {
                return 2;
            }
        }
        public static string CreateWalkingRouteDA(string BusStopID_Begin, string BusStopID_End,string strDistance,string strTimeTravel)
        {
            DataTable dtb = new DataTable();
            try
            {
                SqlConnection conn = new SqlConnection(strConn);
                SqlCommand command = new SqlCommand("SP_INSERTVITUALROUTE");
                command.Connection = conn;
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new SqlParameter("@BS_STARTED_ID", SqlDbType.NVarChar, 10)).Value = BusStopID_Begin;
                command.Parameters.Add(new SqlParameter("@BS_END_ID", SqlDbType.NVarChar, 10)).Value = BusStopID_End;
                command.Parameters.Add(new SqlParameter("@DISTANCE", SqlDbType.Float)).Value = strDistance;
                command.Parameters.Add(new SqlParameter("@TIME", SqlDbType.Float)).Value = strTimeTravel;
                SqlDataAdapter da = new SqlDataAdapter(command);
                da.Fill(dtb);
                
               
  
                // An empty string means success; only SqlException is caught and returned as its
                // message, so any other exception reaches the caller.
                return "";
            }
            catch (SqlException ex)
            {
                return ex.Message;
            }    
        }
        
    }
}
