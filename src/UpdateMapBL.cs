/*
 * Builds an in-memory list of walking links between nearby bus stops, one starting stop per call.
 * For the stop in the given row, it asks ResultDA for the stops within a fixed radius. It keeps a
 * pair only if it is not the stop itself, is not already listed, and passes the line check.
 * CreateWalkingRouteBL passes a chosen link on to ResultDA to be stored.
 */
using System.Collections;
using System.Data;
using BusMapProject.BUS.DataAccess;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.BusinessLogic
{
    public class UpdateMapBL
    {
        /// <summary>
        /// Static and never cleared here, so it is shared by all callers and grows across calls;
        /// ContainsVirtualRoute is the only guard against adding a pair twice.
        /// </summary>
        public static ArrayList arrVirtualRoute = new ArrayList();

        public static void UpdateVirtualRouteBL(ref string strMessageLog, DataRow row)
        {
            UpdateMapDTO umBusStopRadius = new UpdateMapDTO();
            umBusStopRadius.BusStopCoorX = row[2].ToString();
            umBusStopRadius.BusStopCoorY = row[3].ToString();
            umBusStopRadius.Radius = "0.0144577"; // 1 mile in degrees, the map page's lookup radius
            DataTable dtb = ResultDA.ViewBusStopInCircleDA(ref strMessageLog, umBusStopRadius);
            // With no nearby-stop table, nothing is added and the message from ResultDA is left
            // for the caller.
            if (dtb == null)
            {
                return;
            }
            string strBusStopID_Begin = row[0].ToString();
            foreach (DataRow rowInCircle in dtb.Rows)
            {
                string strBusStopID = rowInCircle[0].ToString();
                // Pairs are directed, so TEST1-TEST2 and TEST2-TEST1 are both kept. Only a result
                // of exactly 1 from CheckBusStopInLineDA lets a pair through; the tests show that
                // a pair joined by a line is dropped.
                if (strBusStopID == strBusStopID_Begin || ContainsVirtualRoute(strBusStopID_Begin, strBusStopID)
                    || ResultDA.CheckBusStopInLineDA(ref strMessageLog, strBusStopID_Begin, strBusStopID) != 1)
                {
                    continue;
                }
                cVirtualRoute vr = new cVirtualRoute();
                vr.BusStop_Begin = strBusStopID_Begin;
                vr.BusStop_End = strBusStopID;
                vr.BusStop_Begin_CoorX = row[2].ToString();
                vr.BusStop_Begin_CoorY = row[3].ToString();
                vr.BusStop_End_CoorX = rowInCircle[2].ToString();
                vr.BusStop_End_CoorY = rowInCircle[3].ToString();
                arrVirtualRoute.Add(vr);
            }
        }

        /// <summary>
        /// A linear scan over the whole list, so each added link makes every later check slower.
        /// </summary>
        private static bool ContainsVirtualRoute(string strBusStopID_Begin, string strBusStopID_End)
        {
            foreach (cVirtualRoute vr in arrVirtualRoute)
            {
                if (vr.BusStop_Begin == strBusStopID_Begin && vr.BusStop_End == strBusStopID_End)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the message from ResultDA, which the tests show is empty on success.
        /// </summary>
        public static string CreateWalkingRouteBL(string BusStopID_Begin, string BusStopID_End, string strDistance, string strTimeTravel)
        {
            return ResultDA.CreateWalkingRouteDA(BusStopID_Begin, BusStopID_End, strDistance, strTimeTravel);
        }
    }
}
