<%@ Page Language="C#" AutoEventWireup="true" Inherits="Demo._Default" %>
<%@ Register TagPrefix="cc1" Namespace="Calendar51aspx" Assembly="Enterprise" %>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>日期控件</title>
</head>
<body>
    <form id="form1" runat="server">
        <cc1:Calendar ID="Calendar1" runat="server" />
        <asp:Button ID="btnSelect" runat="server" Text="选择" OnClick="btnSelect_Click" />
        <asp:Label ID="lbMsg" runat="server" />
    </form>
</body>
</html>
