<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TA_UI_Transactions_OnDutySanction.aspx.cs" Inherits="Transactions_TA_UI_Transactions_OnDutySanction" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>On Duty Approval</title></head>
<body>
    <form id="form1" runat="server">
        <asp:SiteMapPath ID="site" runat="server" />
        <h1><asp:Label ID="lbl_Header" runat="server" /></h1>
        <fieldset>
            <legend><asp:Label ID="lblFilter" runat="server" /></legend>
            <asp:HiddenField ID="Hidden1" runat="server" />
            <input type="hidden" id="hdnManualEntryApprovalStatus" runat="server" />
            <p><uc:OrgLevelFilter ID="TA_UC_Organisation" runat="server" /></p>
            <p><asp:Label ID="lblEmpSwipe" runat="server" /> <asp:TextBox ID="txtSwipeCard" runat="server" />
                <ajaxToolkit:AutoCompleteExtender ID="acSwipeCardNo" runat="server" TargetControlID="txtSwipeCard" /></p>
            <p><asp:Label ID="lblEmployeeName" runat="server" /> <asp:TextBox ID="txtEmployeeName" runat="server" />
                <ajaxToolkit:AutoCompleteExtender ID="acEmpName" runat="server" TargetControlID="txtEmployeeName" /></p>
            <p><asp:Label ID="lblEmployeeId" runat="server" /> <asp:TextBox ID="txtEmployeeId" runat="server" />
                <ajaxToolkit:AutoCompleteExtender ID="acEmployeeId" runat="server" TargetControlID="txtEmployeeId" /></p>
            <p><asp:Label ID="lblEmpCategory" runat="server" />
                <asp:DropDownList ID="ddlEmpCatagory" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="0" /></asp:DropDownList>
                <asp:Label ID="lblEmpType" runat="server" />
                <asp:DropDownList ID="ddlEmpType" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="0" /></asp:DropDownList></p>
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
                </asp:DropDownList>
                <asp:CheckBox ID="cbAll" runat="server" />
                <asp:CheckBox ID="CbApproved" runat="server" />
                <asp:CheckBox ID="CBForwarded" runat="server" />
                <asp:CheckBox ID="CBPending" runat="server" />
                <asp:CheckBox ID="CBRejected" runat="server" />
                <asp:CheckBox ID="CBResend" runat="server" Text="Resend" />
                <asp:CheckBox ID="CBReply" runat="server" Text="Reply" /></p>
            <p>* <asp:Label ID="lbl_IndicatesMandatoryFields" runat="server" /></p>
            <asp:LinkButton ID="btn_View" runat="server" OnClick="btn_View_Click" />
        </fieldset>
    </form>
</body>
</html>
