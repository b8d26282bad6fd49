<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AjaxRemainingNoOfLOPDays.aspx.cs" Inherits="Transactions_AjaxRemainingNoOfLOPDays" %>
