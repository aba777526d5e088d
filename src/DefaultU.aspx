<%@ Page Language="C#" Inherits="BusMapProject.BUS.GUI.PCWebPackage.DefaultU" %>
<%@ Register TagPrefix="uc" TagName="Mobile" Src="WC_MobileUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="Guide" Src="WC_GuideUI.ascx" %>
<%@ Register TagPrefix="uc" TagName="Contact" Src="WC_ContactUI.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>BusMap</title>
    <script src="<%= System.Configuration.ConfigurationManager.AppSettings["GoogleMapsApiUrl"] %>"></script>
    <script>
        function showTab(id) {
            var tabs = ['tabduongdi', 'didong', 'huongdan', 'lienhe'];
            for (var i = 0; i < tabs.length; i++)
                document.getElementById(tabs[i]).style.display = tabs[i] == id ? '' : 'none';
            return false;
        }
    </script>
</head>
<body onload="initialize()">
    <form id="form1" runat="server">
        <asp:Panel ID="pnLeftMenu" runat="server">
            <asp:Panel ID="pnLeftMenu2" runat="server">
                <asp:LinkButton ID="lbtnDuongDi2" runat="server" Text="Đường đi" OnClientClick="return showTab('tabduongdi');" />
                <asp:LinkButton ID="lbtnDiDong2" runat="server" Text="Di động" OnClientClick="return showTab('didong');" />
                <asp:LinkButton ID="lbtnHuongDan2" runat="server" Text="Hướng dẫn" OnClientClick="return showTab('huongdan');" />
                <asp:LinkButton ID="lbtnLienHe2" runat="server" Text="Liên hệ" OnClientClick="return showTab('lienhe');" />
            </asp:Panel>
        </asp:Panel>
        <div id="tabduongdi">
            <asp:Panel ID="pn_tabmenutd" runat="server"><asp:ImageButton ID="td" runat="server" AlternateText="Mặc định" OnClientClick="return fndefault();" /></asp:Panel>
            <asp:Panel ID="pn_tabmenutd_hover" runat="server"><asp:ImageButton ID="td_hover" runat="server" AlternateText="Mặc định" OnClientClick="return fndefault();" /></asp:Panel>
            <asp:Panel ID="pn_tabmenutt" runat="server"><asp:ImageButton ID="tt" runat="server" AlternateText="Tra cứu" OnClientClick="return fnlookup();" /></asp:Panel>
            <asp:Panel ID="pn_tabmenutt_hover" runat="server"><asp:ImageButton ID="tt_hover" runat="server" AlternateText="Tra cứu" OnClientClick="return fnlookup();" /></asp:Panel>
            <asp:Label ID="lblDistance" runat="server" />
            <div id="mapDiv" style="width: 1024px; height: 600px"></div>
        </div>
        <div id="didong" style="display: none"><uc:Mobile ID="tabdidong" runat="server" /></div>
        <div id="huongdan" style="display: none"><uc:Guide ID="tabhuongdan" runat="server" /></div>
        <div id="lienhe" style="display: none"><uc:Contact ID="tablienhe" runat="server" /></div>
        <asp:Panel ID="pnFootertd" runat="server">BusMap</asp:Panel>
    </form>
</body>
</html>
