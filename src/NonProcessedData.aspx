<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NonProcessedData.aspx.cs" Inherits="Transactions_NonProcessedData" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Non Processed Data</title></head>
<body>
    <form id="form1" runat="server">
        <h1>Non Processed Data</h1>
    </form>
</body>
</html>
