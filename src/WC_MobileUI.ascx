<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.PCWebPackage.WC_MobileUI" %>
<h3>Di động</h3>
<p>Tra cứu trạm xe buýt trên điện thoại di động.</p>
