/*
 * Recomputes walking links between bus stops on an admin page: the load handler reloads the stop
 * cache, passes each stop row to UpdateMapBL.UpdateVirtualRouteBL, then emits a script built from
 * UpdateMapBL.arrVirtualRoute whose calSimulatedRoute function requests walking directions for
 * every route. Each directions response goes back through the Ajax proxy to
 * GetDistanceAndTimeTravel, which hands the distance and time to UpdateMapBL. The rows must all be
 * processed before AddingVirtualRoute reads arrVirtualRoute.
 */
using System;
using System.Linq;
using System.Web;
using BusMapProject.BUS.BusinessLogic;
using Ajax;
using System.Web.UI;
using System.Text;
using System.Collections;
using System.Data;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class UpdateVirtualRouteUI : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;

        protected void Page_Load(object sender, EventArgs e)
        {
            Ajax.Utility.RegisterTypeForAjax(typeof(UpdateVirtualRouteUI));
            string strMessage="";
            string strMessageLog = "";
            BusStopBL.LoadBusStopBL(ref strMessage);
            // A non-empty message from the stop load ends here, so the page renders without the
            // update script.
            if (strMessage != "")
            {
                return;
            }
            else
            {
                DataTable dtb = BusStopBL.loadBusStopListBL();
                foreach (DataRow row in dtb.Rows)
                {
                    // Each stop row is passed in turn; the message these calls report is not
                    // checked before the script is emitted.
                    UpdateMapBL.UpdateVirtualRouteBL(ref strMessageLog, row);
                }

                ClientScript.RegisterClientScriptBlock(this.GetType(), "UpdateMap", AddingVirtualRoute(UpdateMapBL.arrVirtualRoute));
            }
        }
        public string AddingVirtualRoute(ArrayList _arrVirtualRoute)
        {
            StringBuilder strScript = new StringBuilder();
            strScript.Append("<script>");
            #region JavaScript
            // The fixed header builds the map on window load and opens calSimulatedRoute; the loop
            // below appends its body and the closing text finishes it, so the braces only balance
            // once all three parts are in.
            strScript.Append(@"
                    var centerLatitude = 10.779622500015304;
                    var centerLongitude = 106.68488502502441;
                    var startZoom = 13;
                    var _map;

                    function initialize() {
                        //Create a Map
                       
                        var myOptions = 
                        {
                            zoom: startZoom,
                            center: new google.maps.LatLng(centerLatitude, centerLongitude),
                            mapTypeId: google.maps.MapTypeId.ROADMAP,
                            streetViewControl: false,
                            styles: 
                            [
                                {
                                    featureType: 'transit',
                                    stylers: 
                                    [
                                        { visibility: 'off' }
                                    ]
                                }
                            ]
                        };
                        _map = new google.maps.Map(document.getElementById('mapDiv'), myOptions);
                        
                       
                    }
                    google.maps.event.addDomListener(window, 'load', initialize);  
                    var directionsService = new google.maps.DirectionsService();
                    var directionsDisplay = new google.maps.DirectionsRenderer();
                    
                    function calSimulatedRoute()
                    {
                        directionsDisplay.setMap(_map);
                        var org = [];
		                var des = [];
		                var busstop1 = [];
		                var busstop2 = [];
                ");
            int i = 0;
            foreach (cVirtualRoute vr in _arrVirtualRoute)
            {
                // Each route gets its own index i, so the second route writes org[1] and des[1];
                // its callback converts the first leg to kilometres and minutes, 1500 metres and
                // 900 seconds becoming 1.5 and 15, and sends them with the two stop IDs placed
                // inside single-quoted literals.
                strScript.Append(@"
                        org[" + i + "]= new google.maps.LatLng(" + vr.BusStop_Begin_CoorX + "," + vr.BusStop_Begin_CoorY + @");
                        des[" + i + "] = new google.maps.LatLng(" + vr.BusStop_End_CoorX + "," + vr.BusStop_End_CoorY + @");
                        request = {
                            origin: org[" + i + @"],
                            destination: des[" + i + @"],
                            travelMode: google.maps.DirectionsTravelMode.WALKING
                        };

                        directionsService.route(request, function (response, status) {
                            if (status == google.maps.DirectionsStatus.OK) {
                                
                                //alert(response.routes[0].legs[0].distance.value/1000 + ' km & ' + response.routes[0].legs[0].duration.value/60 + ' minutes');
                                var distance = response.routes[0].legs[0].distance.value/1000;
                                var time = response.routes[0].legs[0].duration.value/60;
                                
                                UpdateVirtualRouteUI.GetDistanceAndTimeTravel('" + vr.BusStop_Begin+"','" + vr.BusStop_End+@"',distance,time);
                            }
                        });
                ");
                i++;
            }
            // Closes calSimulatedRoute; the alert fires as soon as every request has been issued,
            // while the asynchronous callbacks that save each link arrive later. With no routes
            // the function only shows the alert.
            strScript.Append("alert('Update Successful');return false;}");
            #endregion
            strScript.Append("</script>");
            return strScript.ToString();

        }
        /// <summary>
        /// Entry point for the script's directions callbacks; forwards each result to
        /// UpdateMapBL.CreateWalkingRouteBL unchanged.
        /// </summary>
        [Ajax.AjaxMethod()]
        public static void GetDistanceAndTimeTravel(string BusStopID_Begin, string BusStopID_End, string strDistance, string strTimeTravel)
        {
            UpdateMapBL.CreateWalkingRouteBL(BusStopID_Begin, BusStopID_End, strDistance, strTimeTravel);
        }
    }
}
