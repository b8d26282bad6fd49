<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TA_UI_Transactions_LeaveImport.aspx.cs" Inherits="Transactions_TA_UI_Transactions_LeaveImport" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Leave Import</title></head>
<body>
    <form id="form1" runat="server">
        <asp:SiteMapPath ID="site" runat="server" />
        <h1><asp:Label ID="lbl_ImportEmployeeHeader" runat="server" /></h1>
        <p>* <asp:Label ID="lbl_ImportFilePath" runat="server" /> <asp:FileUpload ID="fuleave" runat="server" /></p>
        <p><asp:LinkButton ID="btn_Upload" runat="server" OnClick="btn_Upload_Click" />
            <asp:LinkButton ID="btnTemplate" runat="server" OnClick="btnTemplate_Click" />
            <asp:LinkButton ID="btn_back" runat="server" OnClick="btn_back_Click" /></p>
        <p>* <asp:Label ID="lbl_IndicatesMandatoryFields" runat="server" /></p>
        <p><asp:Label ID="lblImportNote" runat="server" /></p>
        <dx:ASPxGridView ID="grvImportDetails" runat="server" />
    </form>
</body>
</html>
