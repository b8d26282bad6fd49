<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Transactions_TA_UI_Transaction_ShiftImport.aspx.cs" Inherits="Transactions_TA_UI_Transaction_ShiftImport" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Shift Import</title></head>
<body>
    <form id="form1" runat="server">
        <asp:SiteMapPath ID="site" runat="server" />
        <h1><asp:Label ID="lbl_Header" runat="server" /></h1>
        <p>* <asp:Label ID="lblImportFilePath" runat="server" /> <asp:FileUpload ID="fup_ShiftImport" runat="server" /></p>
        <p><asp:Label ID="lblWeeklyOffDays" runat="server" />
            <asp:CheckBoxList ID="lstWeeklyOffDays" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></p>
        <p><asp:CheckBox ID="chkSkip" runat="server" Text="Skip the months already allocated" /></p>
        <p><asp:LinkButton ID="btn_Upload" runat="server" OnClick="btn_Upload_Click" />
            <asp:LinkButton ID="btn_Template" runat="server" OnClick="btnTemplate_Click" />
            <asp:LinkButton ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" /></p>
        <dx:ASPxGridView ID="grvImportDetails" runat="server" />
    </form>
</body>
</html>
