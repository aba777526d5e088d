// Stand-in for the Google Maps JavaScript API, which can't be reached here: only the google.maps members that
// the BusMap pages call. A plain map: the div is a plane in Web Mercator at 256 px a tile, markers, polygons and
// info windows are drawn where they lie, and the mouse wheel changes the zoom. DirectionsService.route answers
// with the great-circle distance of each leg and the time at walking pace (5 km/h).
var google = { maps: {} };
(function (maps) {
    function LatLng(lat, lng) {
        this.latValue = +lat;
        this.lngValue = +lng;
    }
    LatLng.prototype.lat = function () { return this.latValue; };
    LatLng.prototype.lng = function () { return this.lngValue; };
    maps.LatLng = LatLng;
    maps.MapTypeId = { ROADMAP: 'roadmap' };
    maps.DirectionsTravelMode = { WALKING: 'WALKING' };
    maps.DirectionsStatus = { OK: 'OK' };

    // world pixel of a point at a zoom level, and back
    function project(latLng, zoom) {
        var size = 256 * Math.pow(2, zoom), sin = Math.sin(latLng.lat() * Math.PI / 180);
        return { x: (latLng.lng() + 180) / 360 * size, y: (0.5 - Math.log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * size };
    }
    function unproject(x, y, zoom) {
        var size = 256 * Math.pow(2, zoom);
        return new LatLng(Math.atan(Math.sinh(Math.PI * (1 - 2 * y / size))) * 180 / Math.PI, x / size * 360 - 180);
    }

    function Map(div, options) {
        var map = this;
        this.div = div;
        this.center = options.center;
        this.zoom = options.zoom;
        this.overlays = [];
        this.listeners = {};
        div.style.position = 'relative';
        div.style.overflow = 'hidden';
        div.style.backgroundColor = '#e8e4d8';
        div.style.backgroundImage = 'linear-gradient(#c8c2b0 1px, transparent 1px), linear-gradient(90deg, #c8c2b0 1px, transparent 1px)';
        div.style.backgroundSize = '256px 256px';
        div.innerHTML = '<svg style="position:absolute;left:0;top:0;width:100%;height:100%;pointer-events:none"></svg><div></div>';
        this.svg = div.firstChild;
        this.layer = div.lastChild;
        div.addEventListener('click', function (e) {
            var rect = div.getBoundingClientRect(), c = project(map.center, map.zoom);
            map.fire('click', [{ latLng: unproject(c.x + e.clientX - rect.left - div.clientWidth / 2, c.y + e.clientY - rect.top - div.clientHeight / 2, map.zoom) }]);
        });
        div.addEventListener('wheel', function (e) {
            e.preventDefault();
            var old = map.zoom;
            map.zoom = Math.max(0, Math.min(21, old + (e.deltaY < 0 ? 1 : -1)));
            map.draw();
            map.fire('zoom_changed', [old, map.zoom]);
        });
        this.draw();
    }
    Map.prototype.fire = function (name, args) {
        (this.listeners[name] || []).forEach(function (fn) { fn.apply(null, args); });
    };
    Map.prototype.pixel = function (latLng) {
        var c = project(this.center, this.zoom), p = project(latLng, this.zoom);
        return { x: p.x - c.x + this.div.clientWidth / 2, y: p.y - c.y + this.div.clientHeight / 2 };
    };
    Map.prototype.getCenter = function () { return this.center; };
    Map.prototype.getBounds = function () {
        var map = this, c = project(this.center, this.zoom);
        return { getSouthWest: function () { return unproject(c.x - map.div.clientWidth / 2, c.y + map.div.clientHeight / 2, map.zoom); } };
    };
    Map.prototype.draw = function () {
        var c = project(this.center, this.zoom);
        this.div.style.backgroundPosition = (this.div.clientWidth / 2 - c.x) % 256 + 'px ' + (this.div.clientHeight / 2 - c.y) % 256 + 'px';
        this.svg.innerHTML = '';
        this.layer.innerHTML = '';
        for (var i = 0; i < this.overlays.length; i++) {
            this.overlays[i].draw(this);
        }
    };
    Map.prototype.shape = function (tag, attributes) {
        var element = document.createElementNS('http://www.w3.org/2000/svg', tag);
        for (var name in attributes) {
            element.setAttribute(name, attributes[name]);
        }
        this.svg.appendChild(element);
    };
    maps.Map = Map;

    function overlay(draw) {
        function Overlay(options) {
            this.map = null;
            this.setOptions(options || {});
        }
        Overlay.prototype.setOptions = function (options) {
            for (var name in options) {
                if (name != 'map') this[name] = options[name];
            }
            if (options.map) this.setMap(options.map);
            else if (this.map) this.map.draw();
        };
        Overlay.prototype.setMap = function (map) {
            if (this.map) {
                this.map.overlays.splice(this.map.overlays.indexOf(this), 1);
                this.map.draw();
            }
            this.map = map;
            if (map) {
                map.overlays.push(this);
                map.draw();
            }
        };
        Overlay.prototype.draw = draw;
        return Overlay;
    }
    maps.Marker = overlay(function (map) {
        var p = map.pixel(this.position);
        map.shape('path', { d: 'M' + p.x + ' ' + p.y + 'l-7 -13a8 8 0 1 1 14 0z', fill: '#e8453c', stroke: '#8a1c16' });
    });
    maps.Polygon = overlay(function (map) {
        map.shape('polygon', {
            points: this.path.map(function (latLng) { var p = map.pixel(latLng); return p.x + ',' + p.y; }).join(' '),
            stroke: this.strokeColor, 'stroke-opacity': this.strokeOpacity, 'stroke-width': this.strokeWeight,
            fill: this.fillColor, 'fill-opacity': this.fillOpacity
        });
    });
    maps.InfoWindow = overlay(function (map) {
        var p = map.pixel(this.anchor.position), box = document.createElement('div');
        box.style.cssText = 'position:absolute;transform:translate(-50%,-100%);background:#fff;border:1px solid #999;padding:6px;white-space:nowrap';
        box.style.left = p.x + 'px';
        box.style.top = p.y - 26 + 'px';
        box.innerHTML = this.content;
        map.layer.appendChild(box);
    });
    maps.InfoWindow.prototype.open = function (map, anchor) {
        this.anchor = anchor;
        this.setMap(map);
    };

    maps.event = {
        addDomListener: function (target, name, fn) {
            if (target instanceof Map) (target.listeners[name] = target.listeners[name] || []).push(fn);
            else target.addEventListener(name, fn);
        }
    };

    // great-circle distance in metres
    function distance(a, b) {
        var r = Math.PI / 180, dLat = (b.lat() - a.lat()) * r, dLng = (b.lng() - a.lng()) * r;
        var h = Math.pow(Math.sin(dLat / 2), 2) + Math.cos(a.lat() * r) * Math.cos(b.lat() * r) * Math.pow(Math.sin(dLng / 2), 2);
        return 2 * 6371000 * Math.asin(Math.sqrt(h));
    }
    maps.DirectionsService = function () {};
    maps.DirectionsService.prototype.route = function (request, callback) {
        var points = [request.origin].concat((request.waypoints || []).map(function (w) { return w.location; }), [request.destination]);
        var legs = points.slice(1).map(function (point, i) {
            var metres = distance(points[i], point);
            return { distance: { value: Math.round(metres) }, duration: { value: Math.round(metres / (5000 / 3600)) } };
        });
        setTimeout(function () { callback({ routes: [{ legs: legs }] }, maps.DirectionsStatus.OK); }, 0);
    };
    maps.DirectionsRenderer = function () {};
    maps.DirectionsRenderer.prototype.setMap = function (map) { this.map = map; };
})(google.maps);
