<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/web/masters/pop_MasterDefault.Master" Inherits="SupplyTrack.WEB.Forms.Pop_ViewValidatorResponses" %>
<%-- Pop_ViewValidatorResponses (module 04, opened by the Prepedimento page with ?IdPrepedimento=): the validator's answer
     to the pedimento's SAAI M3 file, read from the prevalidator's FTP (<file>.err) when not yet kept. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitleViewResponseValidator" runat="server" />
    <input type="button" id="btnClose" runat="server" value="X" onclick="window.close();" />
    <div><asp:Label ID="lblViewResponseValidatorFileName" runat="server" /></div>
    <div><asp:Label ID="lblViewResponseValidatorSendDate" runat="server" /></div>
    <asp:GridView ID="grdValidatorResponses" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdValidatorResponses_RowDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Image ID="imgException" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="PedimentoNumber" HeaderText="<%$ Resources:SupplyTrack, NumberPedimento %>" />
            <asp:BoundField DataField="RegisterNumber" HeaderText="<%$ Resources:SupplyTrack, RecordNumber %>" />
            <asp:BoundField DataField="LineNumber" HeaderText="<%$ Resources:SupplyTrack, LineNumber %>" />
            <asp:BoundField DataField="RegisterField" HeaderText="<%$ Resources:SupplyTrack, FieldName %>" />
            <asp:BoundField DataField="ErrorCode" HeaderText="<%$ Resources:SupplyTrack, ErrorCode %>" />
            <asp:BoundField DataField="ErrorDescription" HeaderText="<%$ Resources:SupplyTrack, ErrorDescription %>" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblErrorMessage" runat="server" />
</asp:Content>
