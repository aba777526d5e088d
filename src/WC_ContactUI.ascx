<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.PCWebPackage.WC_ContactUI" %>
<h3>Liên hệ</h3>
<p>Mọi góp ý xin gửi về ban quản trị BusMap.</p>
