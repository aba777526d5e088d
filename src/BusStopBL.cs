/*
 * Loads bus stop rows through the data layer and caches them in static members, so every later
 * reader sees the result of the most recent load, across all requests in the application.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using BusMapProject.BUS.DataAccess;
using BusMapProject.BUS.DataTransferObject;
namespace BusMapProject.BUS.BusinessLogic
{
    public class BusStopBL
    {
        public static int iIndex = 0;
        public static ArrayList arrCoorX = new ArrayList();
        public static ArrayList arrCoorY = new ArrayList();
        private static DataTable dtbBusStop;
        public static void LoadBusStopBL(ref string strMessageLog)
        {
            // Clearing first stops repeated loads from appending duplicate coordinates; afterwards
            // iIndex equals the row count.
            arrCoorX.Clear();
            arrCoorY.Clear();
            iIndex = 0;
            dtbBusStop = BusStopDA.LoadBusStopDA(ref strMessageLog);
            foreach (DataRow row in dtbBusStop.Rows)
            {
                arrCoorX.Add(row[2].ToString());
                arrCoorY.Add(row[3].ToString());
                iIndex++;
            }
        }
        public static DataTable loadBusStopListBL(){
            return dtbBusStop;
        }
    }
}
