<%@ Page Language="C#" %>
<script runat="server">
    // worm.myupimg 的例子：上传 gif 或 jpg，生成原图和缩略图
    protected void btnUpload_Click(object sender, EventArgs e)
    {
        worm.myupimg up = new worm.myupimg();
        up._upfilecontrol = FileUpload1;
        up._topath = "upload";
        up._setting = 3;
        lbMsg.Text = up.upfile();
    }
</script>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>上传图片</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="btnUpload" runat="server" Text="上传" OnClick="btnUpload_Click" />
        <asp:Label ID="lbMsg" runat="server" />
    </form>
</body>
</html>
