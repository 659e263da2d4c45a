<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPackageIdentifiers" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:HiddenField ID="hdnChangedIdentifiers" runat="server" />
    <obougrid:Grid ID="grdPackageIdentifiers" runat="server" DataSourceID="odsRootIdentifiers" AutoGenerateColumns="false" AllowAddingRecords="false">
        <Columns>
            <obougrid:Column DataField="IdPackageIdentifier" Visible="false" />
            <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Identifier %>" />
            <obougrid:Column DataField="PackageType" HeaderText="<%$ Resources:SupplyTrack, PackageType %>" />
            <obougrid:Column DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" DataFormatString="{0:0.##}" />
            <obougrid:Column DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" />
        </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="tplNewNumber" runat="server" />
    <obougrid:GridTemplate ID="tplNumber" runat="server" />
    <obougrid:DetailGrid ID="dgrdLevel2" runat="server" />
    <obougrid:GridTemplate ID="tplNewNumber2" runat="server" />
    <obougrid:GridTemplate ID="tplNumber2" runat="server" />
    <obougrid:DetailGrid ID="dgrdLevel3" runat="server" />
    <obougrid:GridTemplate ID="tplNewNumber3" runat="server" />
    <obougrid:GridTemplate ID="tplNumber3" runat="server" />
    <obougrid:DetailGrid ID="dgrdLevel4" runat="server" />
    <obougrid:GridTemplate ID="tplNewNumber4" runat="server" />
    <obougrid:GridTemplate ID="tplNumber4" runat="server" />
    <obougrid:DetailGrid ID="dgrdLevel5" runat="server" />
    <obougrid:GridTemplate ID="tplNewNumber5" runat="server" />
    <obougrid:GridTemplate ID="tplNumber5" runat="server" />
    <asp:ObjectDataSource ID="odsRootIdentifiers" runat="server" TypeName="SupplyTrack.BLL.PackageIdentifierBLL" SelectMethod="SelectRootPackageIdentifier" OnObjectCreating="odsRootIdentifiers_ObjectCreating" OnSelecting="odsRootIdentifiers_Selecting">
        <SelectParameters>
            <asp:Parameter Name="idBlPackage" Type="Int32" DefaultValue="-1" />
            <asp:Parameter Name="lstIdBLPackages" Type="String" DefaultValue="" ConvertEmptyStringToNull="false" />
            <asp:Parameter Name="withPackageSettingFullDesc" Type="Boolean" DefaultValue="false" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:ObjectDataSource ID="odsChildIdentifiers" runat="server" />
</asp:Content>
