<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="ExecutiveTokenBrowse.aspx.cs" Inherits="ExecutiveTokenBrowse" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:HiddenField ID="hdftokenstatus_id" runat="server" />
    <asp:HiddenField ID="hdftokenstatussummery" runat="server" />
    <asp:HiddenField ID="hdfCustomerID" runat="server" />
    <asp:HiddenField ID="hdfExecutiveID" runat="server" />
    <asp:HiddenField ID="hdfModuleID" runat="server" />
</asp:Content>
