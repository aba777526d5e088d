<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.PCWebPackage.WC_GuideUI" %>
<h3>Hướng dẫn</h3>
<p>Bấm Tra cứu rồi bấm lên bản đồ để xem các trạm xe buýt trong vòng 1 dặm.</p>
