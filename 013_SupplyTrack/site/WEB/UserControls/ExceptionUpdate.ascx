<%-- The cause, causative and entity of an exception (SupplyTrack.WEB.UserControls.ExceptionUpdate), as Pop_DisputeException shows it --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ExceptionUpdate" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<div id="divExceptionUpdate" runat="server">
    <asp:UpdatePanel ID="udpException" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddlCause" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator" runat="server" ControlToValidate="ddlCause" InitialValue="-1" ValidationGroup="Exception" Text="*" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Factor %>" /> <asp:DropDownList ID="ddlFactor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="OnSelectedIndexChanged_ddlFactor" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlFactor" InitialValue="-1" ValidationGroup="Exception" Text="*" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserFactor %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtUserFactor" runat="server" OnSelect="txtUserFactor_SelectedIndexChanged" WebServiceType="UsersUserName" />
        <asp:Label ID="lblMsgUser" runat="server" />
        <span id="lblEntity" runat="server"></span>
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entity %>" /> <asp:DropDownList ID="ddlEntity" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlEntity" InitialValue="-1" ValidationGroup="Exception" Text="*" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Critical %>" /> <asp:CheckBox ID="chkCritical" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObs" runat="server" TextMode="MultiLine" />
        <asp:Button ID="btnApplyException" Text="<%$ Resources:SupplyTrack, ApplyException %>" runat="server" ValidationGroup="Exception" />
        <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CausesValidation="false" OnClick="btnCancel_Click" />
    </ContentTemplate></asp:UpdatePanel>
</div>
<asp:Panel ID="pnlPopup" runat="server" style="display:none" />
<ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
