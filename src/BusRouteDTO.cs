/*
 * Declares an empty transfer type with only a parameterless constructor and no data.
 */
namespace BusMapProject.BUS.DataTransferObject
{
    public class BusRouteDTO
    {
        public BusRouteDTO ()
        {

        }
    }
}
