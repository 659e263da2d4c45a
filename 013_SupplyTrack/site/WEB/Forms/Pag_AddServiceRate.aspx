<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddServiceRate" %>
<%-- Pag_AddServiceRate: a service's rates by period, equipment type and country (ServiceRateBLL); search the history and pick one to edit --%>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpServices" runat="server"><ContentTemplate>
    <asp:Label ID="lblService" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Services %>" /> <asp:DropDownList ID="ddlServices" runat="server" DataSourceID="odsServices" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true">
        <asp:ListItem Value="-1">(---)</asp:ListItem>
    </asp:DropDownList>
    <asp:CompareValidator ID="cmvServices" runat="server" ControlToValidate="ddlServices" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:ObjectDataSource ID="odsServices" runat="server" TypeName="SupplyTrack.BLL.CatServiceBLL" SelectMethod="Select" OnObjectCreating="odsServices_ObjectCreating" OnSelecting="odsServices_Selecting" OnSelected="objectDataSources_Selected">
        <SelectParameters><asp:Parameter Name="catalogFinder" Type="Object" /></SelectParameters>
    </asp:ObjectDataSource>
    <asp:Label ID="lblCost" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cost %>" /> <asp:TextBox ID="txtCost" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCost" runat="server" ControlToValidate="txtCost" ErrorMessage="*" />
    <asp:CompareValidator ID="cmvCost" runat="server" ControlToValidate="txtCost" Operator="DataTypeCheck" Type="Double" ErrorMessage="*" />
    <asp:RegularExpressionValidator ID="revCost" runat="server" ControlToValidate="txtCost" ValidationExpression="\d+(\.\d{1,5})?" ErrorMessage="*" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:DropDownList ID="ddlType" runat="server">
        <asp:ListItem Value="X">(---)</asp:ListItem>
        <asp:ListItem Value="T" Text="<%$ Resources:SupplyTrack, Total %>" />
        <asp:ListItem Value="P" Text="%" />
        <asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, ByDistance %>" />
    </asp:DropDownList>
    <asp:CompareValidator ID="cmvType" runat="server" ControlToValidate="ddlType" Operator="NotEqual" ValueToCompare="X" ErrorMessage="*" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="ddlCountries" runat="server" DataSourceID="odsCountry" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true">
        <asp:ListItem Value="-1">(---)</asp:ListItem>
    </asp:DropDownList>
    <asp:ObjectDataSource ID="odsCountry" runat="server" TypeName="SupplyTrack.BLL.CatCountryBLL" SelectMethod="Select" OnObjectCreating="odsCountry_ObjectCreating" OnSelecting="odsCatalogs_Selecting" OnSelected="objectDataSources_Selected">
        <SelectParameters><asp:Parameter Name="param" Type="Object" /></SelectParameters>
    </asp:ObjectDataSource>
    <asp:Label ID="lblEquipmentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentType %>" /> <asp:DropDownList ID="ddlEquipmentType" runat="server" DataSourceID="odsEquipmentType" DataTextField="Description" DataValueField="IdCatalog" AppendDataBoundItems="true">
        <asp:ListItem Value="-1">(---)</asp:ListItem>
    </asp:DropDownList>
    <asp:ObjectDataSource ID="odsEquipmentType" runat="server" TypeName="SupplyTrack.BLL.CatEquipmentTypeBLL" SelectMethod="Select" OnObjectCreating="odsEquipmentType_ObjectCreating" OnSelecting="odsCatalogs_Selecting" OnSelected="objectDataSources_Selected">
        <SelectParameters><asp:Parameter Name="param" Type="Object" /></SelectParameters>
    </asp:ObjectDataSource>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" />
    <asp:RequiredFieldValidator ID="rfvInitialDate" runat="server" ControlToValidate="txtInitialDate" ErrorMessage="*" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
    <asp:Label ID="lblToDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" />
    <ajax:MaskedEditValidator ID="mevEndDate" runat="server" ControlExtender="meeEndDate" ControlToValidate="txtEndDate" Text="*" />
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpHistoricServices" runat="server"><ContentTemplate>
    <table id="tblHistoricServiceRates" runat="server"><tr><td>
    <asp:GridView ID="grdHistoricServiceRates" runat="server" AutoGenerateColumns="false" DataKeyNames="IdServiceRate" AllowPaging="true"
        OnRowDataBound="grdHistoricServiceRates_RowDataBound" OnSelectedIndexChanged="grdHistoricServiceRates_SelectedIndexChanged" OnPageIndexChanging="grdHistoricServiceRates_PageIndexChanging">
        <Columns>
            <asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField Visible="false" DataField="IdServiceRate" />
            <asp:BoundField Visible="false" DataField="IdService" />
            <asp:BoundField DataField="Cost" HeaderText="<%$ Resources:SupplyTrack, Cost %>" DataFormatString="{0:F5}" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Type %>"><ItemTemplate><%# Eval("Type").ToString() == "T" ? GetGlobalResourceObject("SupplyTrack", "Total") : Eval("Type").ToString() == "C" ? GetGlobalResourceObject("SupplyTrack", "ByDistance") : Eval("Type").ToString() == "P" ? "%" : Eval("Type") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField Visible="false" DataField="IdEquipment" />
            <asp:BoundField DataField="InitialDate" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" DataFormatString="{0:d}" />
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblEndDate" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField Visible="false" DataField="IdCountry" />
        </Columns>
    </asp:GridView>
    </td></tr></table>
    <asp:ObjectDataSource ID="odsHistoricServiceRates" runat="server" TypeName="SupplyTrack.BLL.ServiceRateBLL" SelectMethod="Select" OnObjectCreating="odsHistoricServiceRates_ObjectCreating" OnSelecting="odsHistoricServiceRates_Selecting" OnSelected="objectDataSources_Selected">
        <SelectParameters><asp:Parameter Name="param" Type="Object" /></SelectParameters>
    </asp:ObjectDataSource>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
