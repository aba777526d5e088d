/*
 * Serves the public map page: each load refreshes the shared bus stop cache, registers this class
 * with the Ajax library so the browser gets a DefaultU proxy, and emits one script block that
 * drives a Google Maps view. The script calls back through that proxy: fnlookup switches to lookup
 * mode and pulls the cached stop coordinates and count, after which each map click draws a circle
 * scaled to the zoom level and marks the stops inside it; fndefault returns to the mode where a
 * click drops a marker with an info window. Server state lives in BusStopBL's static members, so
 * the Ajax calls return whatever the most recent load cached.
 */
using System;
using System.Linq;
using System.Web;
using BusMapProject.BUS.BusinessLogic;
using Ajax;
using System.Text;
using System.Web.UI;

namespace BusMapProject.BUS.GUI.PCWebPackage    
{
    public partial class DefaultU : System.Web.UI.Page
    {
        
        /// <summary>
        /// Passed by reference to the stop load in Page_Load to receive whatever message that load
        /// reports.
        /// </summary>
        string strBusStopMessageLog = "";
        /// <summary>
        /// Mode flag written by switchType: 1 after fnlookup, 0 after fndefault, matching the
        /// script's own type variable.
        /// </summary>
        int iType = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registration has to happen on each load so the page emits the client proxy object
            // DefaultU, through which the script calls pointIndex, loadPointX, loadPointY and
            // switchType.
            Ajax.Utility.RegisterTypeForAjax(typeof(DefaultU));
            // Refills BusStopBL.arrCoorX, arrCoorY and iIndex before the page renders, so the Ajax
            // methods below read coordinates from this load unless another request reloads them
            // first.
            BusStopBL.LoadBusStopBL(ref strBusStopMessageLog);
            // Adds the map script to the page output; besides defining variables and functions it
            // constructs the directions service and renderer at once, so the Google Maps API has
            // to be loaded before this block runs.
            JScriptExec();
        }
        /// <summary>
        /// Returns the X coordinate of every cached stop as the strings taken from column 2 of the
        /// stop table; the script treats them as latitudes.
        /// </summary>
        [AjaxMethod()] 
        public Array loadPointX()
        {
            return BusStopBL.arrCoorX.ToArray();
        }
       /// <summary>
       /// Returns the Y coordinates from column 3 in the same order, so index i of both arrays
       /// describes one stop; the script treats them as longitudes.
       /// </summary>
       [Ajax.AjaxMethod()]
        public Array loadPointY()
        {
            return BusStopBL.arrCoorY.ToArray();
        }
       /// <summary>
       /// Returns the cached stop count as text; the script uses it as the loop bound in
       /// showMarkerWithinCircle, where comparison with the numeric counter turns it back into a
       /// number.
       /// </summary>
       [Ajax.AjaxMethod()]
       public string pointIndex()
       {
           return BusStopBL.iIndex.ToString();
       }
       /// <summary>
       /// Called from fnlookup and fndefault to mirror the client's mode on the server; it only
       /// stores the value in iType.
       /// </summary>
       [Ajax.AjaxMethod()] 
       public void switchType(int type)
       {
           iType = type;
       }
        /// <summary>
        /// Registers the script under the key InitializeMap; ASP.NET ignores a second registration
        /// with the same type and key in one request, so calling this twice still emits the script
        /// once.
        /// </summary>
        public void JScriptExec()
        {
            ClientScript.RegisterClientScriptBlock(this.GetType(), "InitializeMap", InitilizeMap());
        }
        /// <summary>
        /// Builds the script as one string from fixed text, so every response carries the same
        /// code. Its drawCircle emits points + 2 vertices with theta = π·i/(points/2); with
        /// pointNum 64 that is 66 vertices, and i = 64 returns to angle 2π.
        /// </summary>
        public string InitilizeMap()
        {
            StringBuilder strScript = new StringBuilder();
            // showMarkerWithinCircle compares each stop's squared degree distance from the click
            // with _circleradius, the squared distance from the click to the first vertex, which
            // lies due east at circleLng degrees; a stop 0.01 degrees north and 0.005 east gives
            // 0.000125, inside when circleLng is 0.0147 (square about 0.000216). Markers and the
            // circle are removed before each redraw, so only the latest lookup is shown.
            strScript.Append("<script>");
            #region JavaScript
           // In lookup mode a click sets _deviation to the ratio of the current
           // centre-to-west-edge longitude span to the span at zoom 13, so the circle keeps about
           // the same size on screen; drawCircle then turns the radius in miles into degrees. At
           // zoom 13, with a span of 0.087890625 degrees, _deviation is 1 and the radius is 1
           // mile, so circleLat is 1 / 3963 × 57.2958 ≈ 0.01446 degrees, and circleLng divides
           // that by the cosine of the click latitude to widen it in longitude.
           strScript.Append(@"
                var _map;
                var centerLatitude = 10.779622500015304;
                var centerLongitude = 106.68488502502441;
                var startZoom = 13;
                var _BusCoorX = new Array();
                var _BusCoorY = new Array();
                var _BusCoorIndex=0;
                var pointNum = 64; //64 point to draw a circle
                var _radius = 1; // radius dùng để tính tỷ lệ
                var _offset = 0.0113155;
                var _lat;
                var _lng;
                var _zoomlevel;
                var _deviation = 1; // phương sai khoảng cách từ tâm ra biên của các level
                var chkDrawLayer = 0; //Kiểm tra đã vẽ circle chưa
                var _distanceatlevel13 = 0.087890625; // This is the distance from the center to the left edge in degrees at zoom level 13.
                var _circleradius;  // radius thực
                var d2r = Math.PI / 180;   // degrees to radians: 1 rad = ? độ
                var r2d = 180 / Math.PI;   // radians to degrees: 1 độ = ? rad
                var EarthsRadius = 3963; // 3963 is the radius of the earth in miles
                var _circleArr = [];
                var _markerArr = [];
                var type=0;

                function drawCircle(radius, points, lat, lng, map) {

                    var circleLat = (radius / EarthsRadius) * r2d;
                    var circleLng = circleLat / Math.cos(lat * d2r);
                    var mapCordinates = new Array();
                    for (var i = 0; i < (points + 2); i++) {
                        var theta = Math.PI * (i / (points / 2));
                        var vertexLng = lng + (circleLng * Math.cos(theta));
                        var vertexLat = lat + (circleLat * Math.sin(theta));
                        mapCordinates.push(new google.maps.LatLng(vertexLat, vertexLng));
                    }
                    //Tính circle radius
                    _circleradius = (mapCordinates[0].lat() - lat) * (mapCordinates[0].lat() - lat) + (mapCordinates[0].lng() - lng) * (mapCordinates[0].lng() - lng);
                    deleteCircleOverlays();
                    var circle = new google.maps.Polygon({
                        path: mapCordinates,
                        strokeColor: '#6671FA',
                        strokeOpacity: 0.8,
                        strokeWeight: 2,
                        fillColor: '#B5C8EF',
                        fillOpacity: 0.5
                    });
                    circle.setMap(map);
                    _circleArr.push(circle);
                    chkDrawLayer = 1;
                }
                
                function deleteCircleOverlays() {
                    if (_circleArr) {
                        for (i in _circleArr) {
                            _circleArr[i].setMap(null);
                        }
                        _circleArr.length = 0;
                    }
                }

                function deleteMarkerOverlays() {
                    if (_markerArr) {
                        for (i in _markerArr) {
                            _markerArr[i].setMap(null);
                        }
                        _markerArr.length = 0;
                    }
                }
                
                function loadPoints()
                {   
                    _BusCoorIndex = DefaultU.pointIndex().value;
                    _BusCoorX = DefaultU.loadPointX().value;
                    _BusCoorY = DefaultU.loadPointY().value;
                }

                function showMarkerWithinCircle(pointX,pointY,pointIndex,lat, lon, map, circleradius) {
                    deleteMarkerOverlays();

                    var checkCordinate;
                    for (var i = 0; i < pointIndex; i++) {
                        checkCordinate = (pointX[i] - lat) * (pointX[i] - lat) + (pointY[i] - lon) * (pointY[i] - lon);
                        if (checkCordinate < circleradius) {
                            var newlatlng = new google.maps.LatLng(pointX[i], pointY[i]);
                            var marker = new google.maps.Marker({
                                position: newlatlng,
                                map: map
                            });
                            _markerArr.push(marker);
                        } //end if
                    } //end for

                }

                function initialize() {
                    //Create a Map
                    var myOptions = {
                        zoom: startZoom,
                        center: new google.maps.LatLng(centerLatitude, centerLongitude),
                        mapTypeId: google.maps.MapTypeId.ROADMAP,
                        streetViewControl: false,
                        styles: [
                        {
                            featureType: 'transit',
                            stylers: [
                            { visibility: 'off' }
                            ]
                        }
                        ]
                    };
                    _map = new google.maps.Map(document.getElementById('mapDiv'), myOptions);
                    
                    //Draw Circle
                   google.maps.event.addDomListener(_map, 'click', function (event) {
                        if(type==1){//lookup
                            _lat = event.latLng.lat();
                            _lng = event.latLng.lng();
                            var w = _map.getBounds().getSouthWest().lng(); //Lấy tọa độ lng của vùng biên bản đồ
                            var centerLng = _map.getCenter().lng(); // Lấy tọa độ lng ở giữa của bản đồ
                            var distance = centerLng - w; // Lấy khoảng cách từ giữa --> biên
                            _deviation = distance / _distanceatlevel13; // Tính tỷ lệ từ giữa ra biên
                            //Khi zoom tăng tên thì distance sẽ nhỏ xuống, ng lại tăng lên khi zoom nhỏ xuống
                            //alert(ylevel);

                            drawCircle(_radius * _deviation, pointNum, _lat, _lng, _map);
                            showMarkerWithinCircle(_BusCoorX,_BusCoorY,_BusCoorIndex, _lat, _lng, _map, _circleradius);
                        }
                        else if(type==0){//default
                            //allow the user to click the map to create a marker
                            var marker = new google.maps.Marker({
                                position: event.latLng,
                                map: _map
                            });
                            var infoWindow = new google.maps.InfoWindow();
                            infoWindow.setOptions({
                                content: 'Test hien thi !'
                            });
                            infoWindow.open(_map,marker);
                        }
                    });

                    //zoom change
                    google.maps.event.addDomListener(_map, 'zoom_changed', function (oldLevel, newLevel) {
                        if(type == 1){//lookup
                            _zoomlevel = newLevel;
                            if (chkDrawLayer == 1) {
                                var w = _map.getBounds().getSouthWest().lng(); //Lấy tọa độ lng của vùng biên bản đồ
                                var centerLng = _map.getCenter().lng(); // Lấy tọa độ lng ở giữa của bản đồ
                                var distance = centerLng - w; // Lấy khoảng cách từ giữa --> biên
                                _deviation = distance / _distanceatlevel13; // Tính tỷ lệ từ giữa ra biên
                                //Khi zoom tăng tên thì distance sẽ nhỏ xuống, ng lại tăng lên khi zoom nhỏ xuống
                                drawCircle(_radius * _deviation, pointNum, _lat, _lng, _map);
                                showMarkerWithinCircle(_BusCoorX,_BusCoorY,_BusCoorIndex, _lat, _lng, _map, _circleradius);
                            }
                        }
                        else if(type == 0){//default
                        }
                    });
                } //end function

                    var directionsService = new google.maps.DirectionsService();
                    var directionsDisplay = new google.maps.DirectionsRenderer();
                    function calSimulatedRoute() {
                        directionsDisplay.setMap(_map);
                        var org = new google.maps.LatLng(31.742127, 119.337218);
                        var des = new google.maps.LatLng(33.742221, 119.337318);
                        var wp = [];
                        wp.push({ location: new google.maps.LatLng(32.442149, 119.337218), stopover: true });
                        wp.push({ location: new google.maps.LatLng(32.742250, 119.337329), stopover: true });
                    //    wp[3] = new google.maps.LatLng(32.742250, 119.337329);
                    //    wp[1] = new google.maps.LatLng(32.735347, 119.328485);
                    //    wp[2] = new google.maps.LatLng(32.735350, 119.328490);
                        var request = {
                    //        origin: 'Ca Mau',
                    //        destination: 'Da Nang',
                    //        waypoints: [{ location: 'An Giang' }, { location: 'Vinh Long' }, { location: 'Tay Ninh' }, { location: 'Ho Chi Minh' }, { location: 'Vung Tau' }, { location: 'Lam Dong' }, { location: 'Khanh Hoa' }, { location: 'Gia Lai' }, { location: 'Quang Ngai'}],
                            origin: org,
                            destination: des,
                            waypoints: wp,
                            travelMode: google.maps.DirectionsTravelMode.WALKING
                        };
                        directionsService.route(request, function (response, status) {
                            if (status == google.maps.DirectionsStatus.OK) {

                                //            // Display the distance:


                                //            document.getElementById('distance').innerHTML +=
                                //            response.routes[0].legs[0].distance.value + ' meters';

                                //            // Display the duration:
                                //            document.getElementById('duration').innerHTML +=
                                //            response.routes[0].legs[0].duration.value +' second's;

                    //            directionsDisplay.setDirections(response);
                                alert(response.routes[0].legs[0].distance.value + ' meters & ' + response.routes[0].legs[0].duration.value + ' seconds');
                            }
                        });
                    }  
                function fnlookup(){
                    type = 1;
                    loadPoints();
                    DefaultU.switchType(1);
                    return false;
                }

                function fndefault(){
                    type = 0;
                    DefaultU.switchType(0);
                    return false;
                }
            ");
            #endregion
            // fnlookup pulls the coordinates only when lookup mode is entered, so stops reloaded
            // on the server afterwards reach the map only after fnlookup runs again; the zoom
            // handler redraws around the last click point only once chkDrawLayer shows that a
            // circle has been drawn.
            strScript.Append("</script>");
            return strScript.ToString();
        }
    }
}
