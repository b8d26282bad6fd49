<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Transactions</title></head>
<body>
    <h1>Transactions</h1>
    <ul>
        <li><a href="TA_UI_Transactions_LeaveSanction.aspx">Leave Sanction</a></li>
        <li><a href="TA_UI_Transactions_LeaveSanction_Angler.aspx">Leave Sanction (by status)</a></li>
        <li><a href="TA_UI_Transactions_LeaveImport.aspx">Leave Import</a></li>
        <li><a href="TA_UI_Transactions_OnDutySanction.aspx">On Duty Sanction</a></li>
        <li><a href="Transactions_TA_UI_Transaction_ShiftImport.aspx">Shift Import</a></li>
        <li><a href="ShiftAddGrid.aspx?Txt=">Shift: Add Employee</a></li>
        <li><a href="ShiftExchange.aspx?Txt=&amp;isFrom=">Shift Exchange: Select Employee</a></li>
        <li><a href="PopUpShiftRequisitionApproval.aspx?Status=All&amp;FromDate=&amp;ToDate=&amp;EmpId=&amp;EmpName=&amp;EmpCategory=0&amp;EmpType=0&amp;SwipeCard=">Shift Requisition Approval</a></li>
        <li><a href="TA_UI_Transactions_ManualCompensationEntry_View.aspx?CoffId=0">Compensation Entry</a></li>
        <li><a href="NonProcessedData.aspx">Non Processed Data</a></li>
        <li><a href="EmployeeName.aspx?EmpId=&amp;LevelId=0">Employee Lookup</a></li>
        <li><a href="AjaxRemainingNoOfLOPDays.aspx?EmpId=&amp;leaveTypeId=&amp;LeaveFromDate=&amp;LeaveToDate=&amp;ApplicationYear=">Remaining LOP Days</a></li>
    </ul>
</body>
</html>
