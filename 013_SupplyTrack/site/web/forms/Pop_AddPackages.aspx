<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pop_AddPackages" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:GridView ID="grdPackages" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" />
            <asp:BoundField DataField="PackQuantity" HeaderText="<%$ Resources:SupplyTrack, PackQuantity %>" />
            <asp:TemplateField><ItemTemplate><asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("lstpackagesettings") %>' OnRowDataBound="GridView2_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="Level" HeaderText="<%$ Resources:SupplyTrack, Level %>" />
                    <asp:BoundField DataField="PackageType" HeaderText="<%$ Resources:SupplyTrack, PackageType %>" />
                    <asp:BoundField DataField="Capacity" HeaderText="<%$ Resources:SupplyTrack, Capacity %>" />
                    <asp:BoundField DataField="CUM" HeaderText="<%$ Resources:SupplyTrack, CUM %>" />
                    <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
                    <asp:BoundField DataField="CUM" HeaderText="<%$ Resources:SupplyTrack, CUM %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Prefix %>"><ItemTemplate><asp:TextBox ID="txtPrefix" runat="server" Text='<%# Eval("Prefix") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, StartsIn %>"><ItemTemplate><asp:TextBox ID="txtStartsIn" runat="server" Text='<%# Eval("StartsIn") %>' /><asp:Label ID="lblIdPackageSetting" runat="server" Text='<%# Eval("IdPackageSetting") %>' /></ItemTemplate></asp:TemplateField>
                </Columns>
            </asp:GridView></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnGenPackages" Text="<%$ Resources:SupplyTrack, GeneratePackages %>" runat="server" OnClick="btnGenPackages_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
