<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchAVC" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpAVCTitle" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClear" runat="server" Text="X" OnClick="ClearFilters" />
    <asp:UpdatePanel ID="UdpAVC" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnAduana" runat="server" />
    <asp:HiddenField ID="hdnIdAVC" runat="server" />
    <table id="tblNumbersAVC" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblNumberAVC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberAVC %>" /> <asp:TextBox ID="txtNumberAVC" runat="server" />
    <asp:Label ID="lblStatusML" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StatusML %>" /> <asp:DropDownList ID="ddlStatusML" runat="server" />
    <table id="tblDates" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblDateEmision" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssueDate %>" /> <asp:TextBox ID="txtFechaEmision" runat="server" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtFechaEmision" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calFechaInicial" runat="server" DatePickerMode="true" TextBoxId="txtFechaEmision" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:Label ID="lblDateValidity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidityDate %>" /> <asp:TextBox ID="txtFechaVigencia" runat="server" />
    <ajax:MaskedEditExtender ID="meeDateVigenci" runat="server" TargetControlID="txtFechaVigencia" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calFechaVigencia" runat="server" DatePickerMode="true" TextBoxId="txtFechaVigencia" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:Label ID="lblConsolidated" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Consolidated %>" /> <asp:CheckBox ID="chkConsolidated" runat="server" />
    <table id="tblCruceCartaPorte" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblAduanaCruce" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CrossingCustoms %>" /> <asp:DropDownList ID="ddlAduanaCruce" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAduanaCruce_OnSelectedIndexChanged" />
    <asp:Label ID="lblCartaPorte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Waybill %>" /> <asp:TextBox ID="txtCartaPorte" runat="server" />
    <asp:HiddenField ID="HiddenField1" runat="server" />
    <table id="tblNumPatFastID" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblNumPatente" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PatentNumber %>" /> <asp:DropDownList ID="ddlNumPatente" runat="server" />
    <asp:Label ID="lblFastID" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FastID %>" /> <asp:TextBox ID="txtFastID" runat="server" />
    <asp:HiddenField ID="hdfGafete" runat="server" />
    <table id="tblOperacionGafete" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rdbOperationType" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblTag" runat="server" />
    TAG <asp:TextBox ID="txtTAG" runat="server" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblModalidadCruce" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CrossingMode %>" /> <asp:DropDownList ID="ddlModalidadCruce" runat="server" />
    <asp:Label ID="lblGafete" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Badge %>" /> <asp:TextBox ID="txtGafete" runat="server" />
    <table id="tblNUmPedimento" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblNumeroPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
    <asp:Button ID="btnSearchAVC" Text="<%$ Resources:SupplyTrack, SearchAVC %>" runat="server" OnClick="btnSearchAVC_OnClick" />
    <asp:Label ID="lblErrorAVC" runat="server" />
    <asp:UpdatePanel ID="udpAVCTable" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpGrdAVC" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdAVC" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdAVC_OnRowDataBound">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdAVC" />
        <obougrid:Column DataField="NumeroAVC" HeaderText="<%$ Resources:SupplyTrack, NumberAVC %>"><TemplateSettings TemplateId="NumAVC" /></obougrid:Column>
        <obougrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>"><TemplateSettings TemplateId="NumePedimento" /></obougrid:Column>
        <obougrid:Column DataField="IdAduana" HeaderText="<%$ Resources:SupplyTrack, Aduana %>"><TemplateSettings TemplateId="IdAduana" /></obougrid:Column>
        <obougrid:Column DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>"><TemplateSettings TemplateId="TipoOperacion" /></obougrid:Column>
        <obougrid:Column DataField="IdLastStatusANAMAVC" HeaderText="<%$ Resources:SupplyTrack, Status %>"><TemplateSettings TemplateId="IdLastStatusANAMAVC" /></obougrid:Column>
        <obougrid:Column DataField="IdLastStatusAVCML" HeaderText="<%$ Resources:SupplyTrack, Status %>"><TemplateSettings TemplateId="IdLastStatusAVCML" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="NumAVC" runat="server"><Template><asp:LinkButton ID="lnkNumAVC" runat="server" Text='<%# Eval("NumeroAVC") %>' OnClientClick='<%# string.Format("document.getElementById(&#39;{0}&#39;).value=&#39;{1}&#39;; document.getElementById(&#39;{2}&#39;).click(); return false;", hdnIdAVC.ClientID, Eval("IdAVC"), btnSelectedRecord.ClientID) %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="NumePedimento" runat="server"><Template><asp:Label ID="lblNumePedimento" runat="server" Text='<%# Eval("NumeroPedimento") %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="IdAduana" runat="server"><Template><asp:Label ID="lblAduana" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TipoOperacion" runat="server"><Template><asp:Label ID="lblTipoOperacion" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="IdLastStatusANAMAVC" runat="server"><Template><asp:Label ID="lblStatusANAM" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="IdLastStatusAVCML" runat="server"><Template><asp:Label ID="lblStatusML" runat="server" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnSelectedRecord" runat="server" OnClick="btnSelectedRecord_OnClick" style="display:none" />
</asp:Content>
