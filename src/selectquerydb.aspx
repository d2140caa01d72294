<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="selectquerydb.aspx.cs" Inherits="SelectQueryDB" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>SelectQueryDB</title>
    <script type="text/javascript">
        function showGrid() { document.getElementById('PrintReport').style.display = ''; }
        function UnshowGrid() { document.getElementById('PrintReport').style.display = 'none'; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Label ID="lbHeader" runat="server" Text="คำสั่ง SQL" />
        <div id="HeadderPage" runat="server">
            <asp:UpdatePanel ID="updateText" runat="server" RenderMode="Inline">
                <ContentTemplate>
                    <asp:TextBox ID="txtQueIn" runat="server" TextMode="MultiLine" Rows="8" Columns="80" />
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:Button ID="Submit" runat="server" Text="ตกลง" OnClick="Submit_Click" />
            <asp:Button ID="Clear" runat="server" Text="ล้าง" OnClick="Clear_Click" />
        </div>
        <div id="PrintReport" runat="server">
            <asp:LinkButton ID="lbntExport" runat="server" Text="ส่งออก Excel" OnClick="lbntExport_Click" />
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:GridView ID="Gvshow" runat="server" OnRowDataBound="Gvshow_RowDataBound" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
    </form>
    <script type="text/javascript"><%= scshow %><%= script %></script>
</body>
</html>
