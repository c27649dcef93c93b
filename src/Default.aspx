<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ElneRio.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>ELNERIO TURBO</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
