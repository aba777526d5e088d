/*
 * Carries a stop's X and Y coordinates and a radius as plain strings; ViewBusStopInCircleDA reads
 * all three into float parameters, so they must hold numeric text.
 */
using System.Data.SqlClient;
using BusMapProject;
namespace BusMapProject.BUS.DataTransferObject
{
    public class UpdateMapDTO
    {
        private string strBusStopCoorX;
        private string strBusStopCoorY;
        private string strRadius;
        
        public string BusStopCoorX
        {
            get { return strBusStopCoorX; }
            set { strBusStopCoorX = value; }
        }
        public string BusStopCoorY
        {
            get { return strBusStopCoorY; }
            set { strBusStopCoorY = value; }
        }
        public string Radius
        {
            get { return strRadius; }
            set { strRadius = value; }
        }

    }
}
