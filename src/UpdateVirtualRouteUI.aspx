<%@ Page Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.UpdateVirtualRouteUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>BusMap - Cập nhật đường đi bộ</title>
    <script src="<%= System.Configuration.ConfigurationManager.AppSettings["GoogleMapsApiUrl"] %>"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <input type="button" value="Cập nhật" onclick="return calSimulatedRoute();" />
        <div id="mapDiv" style="width: 1024px; height: 600px"></div>
    </form>
</body>
</html>
