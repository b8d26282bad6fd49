<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TA_UI_Transactions_LeaveSanction.aspx.cs" Inherits="Transactions_TA_UI_Transactions_LeaveSanction" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Leave Sanction</title></head>
<body>
    <form id="form1" runat="server">
        <asp:SiteMapPath ID="site" runat="server" />
        <h1><asp:Label ID="lbl_Header" runat="server" /></h1>
        <fieldset>
            <legend><asp:Label ID="lblFilter" runat="server" /></legend>
            <asp:HiddenField ID="Hidden1" runat="server" />
            <p><uc:OrgLevelFilter ID="TA_UC_Organisation" runat="server" /></p>
            <p><asp:Label ID="lblEmpSwipe" runat="server" /> <asp:TextBox ID="txtSwipeCard" runat="server" /></p>
            <p><asp:Label ID="lbl_EmployeeName" runat="server" /> <asp:TextBox ID="txt_EmpName" runat="server" /></p>
            <p><asp:Label ID="lbl_EmployeeId" runat="server" /> <asp:TextBox ID="txtEmployeeId" runat="server" /></p>
            <p>* <asp:Label ID="lbl_From" runat="server" /> <asp:TextBox ID="txtFromDate" runat="server" />
                * <asp:Label ID="lbl_To" runat="server" /> <asp:TextBox ID="txtToDate" runat="server" />
                <asp:CustomValidator ID="cus_ComDate" runat="server" ControlToValidate="txtToDate" OnServerValidate="CompareDate" /></p>
            <p><asp:Label ID="lbl_Status" runat="server" />
                <asp:DropDownList ID="ddlStatus" runat="server">
                    <asp:ListItem Value="All" />
                    <asp:ListItem Value="Approved" />
                    <asp:ListItem Value="Forwarded" />
                    <asp:ListItem Value="Pending" />
                    <asp:ListItem Value="Rejected" />
                </asp:DropDownList></p>
            <p>* <asp:Label ID="lbl_IndicatesMandatoryFields" runat="server" /></p>
            <asp:LinkButton ID="btn_View" runat="server" OnClick="btn_View_Click" />
        </fieldset>
    </form>
</body>
</html>
