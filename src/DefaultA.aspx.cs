/*
 * Backs an admin page that only declares fields for its head element and ten user controls of the
 * WC_BusRoute and WC_BusStop types; its load handler is empty, so the page runs no server logic of
 * its own.
 */
using System;
using System.Web;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class DefaultA : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected WC_BusRouteCreateUI routecreate;
        protected WC_BusRouteViewDetailUI routedetailed;
        protected WC_BusRouteEditUI routedetailed_enable;
        protected WC_BusRouteViewListUI routeviewlist;
        protected WC_BusStopCreateUI stopcreate;
        protected WC_BusStopViewDetailUI stopdetailed;
        protected WC_BusStopEditUI stopdetailed_enable;
        protected WC_BusRouteSearchUI routesearch;
        protected WC_BusStopSearchUI stopsearch;
        protected WC_BusStopViewListUI stopviewlist;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
