<%@ Page Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.LoginUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>BusMap - Đăng nhập</title>
</head>
<body>
    <h1>Đăng nhập</h1>
</body>
</html>
