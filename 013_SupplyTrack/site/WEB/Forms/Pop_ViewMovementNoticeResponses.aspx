<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ViewMovementNoticeResponses" %>
<%-- Pop_ViewMovementNoticeResponses (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitleViewResponseValidator" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblViewResponseValidatorFileName" runat="server" />
    <asp:Label ID="lblViewResponseValidatorSendDate" runat="server" />
    <asp:GridView ID="grdValidatorResponses" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdValidatorResponses_RowDataBound">
        <Columns><asp:TemplateField><ItemTemplate><asp:Image ID="imgException" runat="server" /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="LineNumber" HeaderText="<%$ Resources:SupplyTrack, LineNumber %>" /><asp:BoundField DataField="RegisterNumber" HeaderText="<%$ Resources:SupplyTrack, Register %>" /><asp:BoundField DataField="RegisterField" HeaderText="<%$ Resources:SupplyTrack, Field %>" /><asp:BoundField DataField="ErrorCode" HeaderText="<%$ Resources:SupplyTrack, ErrorCode %>" /><asp:BoundField DataField="ErrorDescription" HeaderText="<%$ Resources:SupplyTrack, ErrorDescription %>" /></Columns>
    </asp:GridView>
    <asp:Label ID="lblErrorMessage" runat="server" />
</asp:Content>
