/*
 * Holds one directed link between two bus stops, with both ends' coordinates.
 */
namespace BusMapProject.BUS.BusinessLogic
{
    public class cVirtualRoute
    {
        /// <summary>
        /// The coordinates are kept as the strings UpdateVirtualRouteBL reads from columns 2 and 3
        /// of the table rows, unparsed. The tests compare them as text, so 21.0 from the database
        /// shows as "21".
        /// </summary>
        private string strBusStop_Begin;
        private string strBusStop_End;
        private string strBusStop_Begin_CoorX;
        private string strBusStop_Begin_CoorY;
        private string strBusStop_End_CoorX;
        private string strBusStop_End_CoorY;

        public string BusStop_Begin
        {
            get { return strBusStop_Begin; }
            set { strBusStop_Begin = value; }
        }
        public string BusStop_End
        {
            get { return strBusStop_End; }
            set { strBusStop_End = value; }
        }
        public string BusStop_Begin_CoorX
        {
            get { return strBusStop_Begin_CoorX; }
            set { strBusStop_Begin_CoorX = value; }
        }
        public string BusStop_Begin_CoorY
        {
            get { return strBusStop_Begin_CoorY; }
            set { strBusStop_Begin_CoorY = value; }
        }
        public string BusStop_End_CoorX
        {
            get { return strBusStop_End_CoorX; }
            set { strBusStop_End_CoorX = value; }
        }
        public string BusStop_End_CoorY
        {
            get { return strBusStop_End_CoorY; }
            set { strBusStop_End_CoorY = value; }
        }
    }
}
