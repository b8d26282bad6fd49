<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PopUpShiftRequisitionApproval.aspx.cs" Inherits="Transactions_PopUpShiftRequisitionApproval" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Shift Requisition Approval</title></head>
<body>
    <form id="form1" runat="server">
        <asp:SiteMapPath ID="site" runat="server" />
        <h1><asp:Label ID="lbl_Header" runat="server" /></h1>
        <div id="Div1" runat="server">
            <asp:GridView ID="gdManualEntrySanctionView" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnRowDataBound="gdManualEntrySanctionView_RowDataBound" OnPageIndexChanging="gdManualEntrySanctionView_PageIndexChanging">
                <Columns>
                    <asp:TemplateField>
                        <HeaderTemplate><asp:CheckBox ID="checkall" runat="server" AutoPostBack="true" OnCheckedChanged="grv_CheckAll_CheckedChanged" /></HeaderTemplate>
                        <ItemTemplate>
                            <asp:CheckBox ID="grv_Check" runat="server" AutoPostBack="true" OnCheckedChanged="grv_Check_CheckedChanged" Checked='<%# Convert.ToString(Eval("SelectedRecords")) == "1" %>' />
                            <asp:Label ID="lblManualTimeEntryId" runat="server" Visible="false" Text='<%# Eval("ShiftRequisitionID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Date">
                        <ItemTemplate><asp:Label ID="lblManualTimeEntryDate" runat="server" Text='<%# Eval("RequisitionDate") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="Employee_Code_Id" />
                    <asp:BoundField DataField="Employee Name" />
                    <asp:BoundField DataField="ShiftMonth" />
                    <asp:TemplateField>
                        <ItemTemplate><asp:Label ID="lblManualTimeEntryStatus" runat="server" Text='<%# Eval("Status") %>' /></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
                <EmptyDataTemplate><asp:Label ID="lblNoRecords" runat="server" OnLoad="GetEmptyText" /></EmptyDataTemplate>
            </asp:GridView>
            <p><asp:Label ID="lblRemarks" runat="server" /> <asp:TextBox ID="txtRemarks" runat="server" TextMode="MultiLine" /></p>
            <p><asp:LinkButton ID="btnPending" runat="server" OnClick="btn_Pending_Click" />
                <asp:LinkButton ID="btnApproved" runat="server" OnClick="btn_Approved_Click" />
                <asp:LinkButton ID="btnForwarded" runat="server" OnClick="btn_Forwarded_Click" />
                <asp:LinkButton ID="btnReject" runat="server" OnClick="btn_Reject_Click" />
                <asp:LinkButton ID="btn_Back" runat="server" OnClick="btn_Back_Click" /></p>
        </div>
    </form>
</body>
</html>
