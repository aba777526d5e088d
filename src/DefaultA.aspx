<%@ Page Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.DefaultA" %>
<%@ Register TagPrefix="uc" TagName="BusRouteCreate" Src="WC_BusRouteCreateUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusRouteViewDetail" Src="WC_BusRouteViewDetailUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusRouteEdit" Src="WC_BusRouteEditUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusRouteViewList" Src="WC_BusRouteViewListUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusStopCreate" Src="WC_BusStopCreateUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusStopViewDetail" Src="WC_BusStopViewDetailUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusStopEdit" Src="WC_BusStopEditUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusRouteSearch" Src="WC_BusRouteSearchUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusStopSearch" Src="WC_BusStopSearchUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusStopViewList" Src="WC_BusStopViewListUI.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>BusMap - Quản trị</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc:BusRouteCreate ID="routecreate" runat="server" />
        <uc:BusRouteViewDetail ID="routedetailed" runat="server" />
        <uc:BusRouteEdit ID="routedetailed_enable" runat="server" />
        <uc:BusRouteViewList ID="routeviewlist" runat="server" />
        <uc:BusStopCreate ID="stopcreate" runat="server" />
        <uc:BusStopViewDetail ID="stopdetailed" runat="server" />
        <uc:BusStopEdit ID="stopdetailed_enable" runat="server" />
        <uc:BusRouteSearch ID="routesearch" runat="server" />
        <uc:BusStopSearch ID="stopsearch" runat="server" />
        <uc:BusStopViewList ID="stopviewlist" runat="server" />
    </form>
</body>
</html>
