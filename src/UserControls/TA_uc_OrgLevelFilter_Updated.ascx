<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TA_uc_OrgLevelFilter_Updated.ascx.cs" Inherits="UserControls_TA_uc_OrgLevelFilter_Updated" %>
<asp:DropDownList ID="ddlOrgLevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOrgLevel_SelectedIndexChanged" />
