<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShiftExchange.aspx.cs" Inherits="Transactions_PopUp_ShiftExchange" %>
<!DOCTYPE html>
<html id="htmlSelectEmpPop" runat="server">
<head runat="server">
    <title>Select Employee</title>
    <link id="stylebootstrap" runat="server" rel="stylesheet" type="text/css" />
    <link id="stylefontawesome" runat="server" rel="stylesheet" type="text/css" />
    <link id="styleAdminLTE" runat="server" rel="stylesheet" type="text/css" />
    <link id="stylecustom" runat="server" rel="stylesheet" type="text/css" />
    <link id="stylefonts" runat="server" rel="stylesheet" type="text/css" />
    <link id="styleselect2" runat="server" rel="stylesheet" type="text/css" />
    <link id="styleProgressBar" runat="server" rel="stylesheet" type="text/css" />
    <link id="styleAutocomp" runat="server" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="aspnetForm" runat="server">
        <asp:HiddenField ID="hdnTxtField" runat="server" />
        <asp:HiddenField ID="hdnEmployeeCodeId" runat="server" />
        <fieldset>
            <legend><asp:Label ID="lblFilter" runat="server" /></legend>
            <p><uc:OrgLevelFilter ID="TA_UC_Organisation" runat="server" /></p>
            <p><asp:Label ID="lblEmployeeId" runat="server" /> <asp:TextBox ID="txtEmployeeId" runat="server" />
                <ajaxToolkit:AutoCompleteExtender ID="acEmployeeId" runat="server" /></p>
            <p><asp:Label ID="lblEmployeeName" runat="server" /> <asp:TextBox ID="txtEmployeeName" runat="server" /></p>
            <p><asp:Label ID="lblEmpCategory" runat="server" />
                <asp:DropDownList ID="ddlEmpCatagory" runat="server" AppendDataBoundItems="true"><asp:ListItem Text="-Select-" Value="0" /></asp:DropDownList>
                <asp:Label ID="lblEmpType" runat="server" />
                <asp:DropDownList ID="ddlEmpType" runat="server" AppendDataBoundItems="true"><asp:ListItem Text="-Select-" Value="0" /></asp:DropDownList></p>
            <p>* <asp:Label ID="lbl_Man" runat="server" /></p>
            <asp:LinkButton ID="butGo" runat="server" OnClick="butGo_Click" />
            <asp:Label ID="lbl_Error" runat="server" />
        </fieldset>
        <div id="divShift" runat="server">
            <asp:GridView ID="grv_Shift" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnRowDataBound="grv_Shift_RowDataBound" OnPageIndexChanging="grv_Shift_PageIndexChanging">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="radio" id="rdbId" name="rdbEmployee" runat="server" value='<%# Eval("Employee_Code_Id") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate><asp:Label ID="lbl_EmpId" runat="server" Text='<%# Eval("Employee_Code_Id") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="Employee Name" />
                </Columns>
            </asp:GridView>
            <asp:LinkButton ID="btn_done1" runat="server" OnClientClick="var picked = document.querySelector('input[name=rdbEmployee]:checked');
                if (picked) parent.document.getElementById(document.getElementById('hdnTxtField').value).value = picked.value;
                parent.$('#myModal').modal('hide'); return false;" />
        </div>
    </form>
</body>
</html>
