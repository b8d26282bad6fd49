<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Login</title></head>
<body>
    <form id="form1" runat="server">
        <h1>Time and Attendance: Transactions</h1>
        <p>Employee code <asp:TextBox ID="txtEmployeeCode" runat="server" /></p>
        <p>Password <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
        <p><asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" /></p>
        <p><asp:Label ID="lblMessage" runat="server" /></p>
    </form>
</body>
</html>
