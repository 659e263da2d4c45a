<%@ Control Language="C#" AutoEventWireup="true" ClientIDMode="AutoID" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackTimeZoneControl" %>
<%@ Register TagPrefix="dc" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- SupplyTrackTimeZoneControl: a date and time in the company's time zone or in another one (ddlOtherZone); the other zone's time is translated to the company's. --%>
<asp:UpdatePanel ID="udpTimeZone" runat="server" UpdateMode="Conditional"><ContentTemplate>
<table>
    <tr>
        <td id="FCFR" runat="server"><asp:Label ID="lblDateTime" runat="server" /></td>
        <td>
            <asp:RadioButton ID="rdbCompany" runat="server" Text="<%$ Resources:SupplyTrack, CompanyTimeZone %>" GroupName="TimeZone" Checked="true" AutoPostBack="true" OnCheckedChanged="rdbCompany_CheckedChanged" />
            <asp:RadioButton ID="rdbOther" runat="server" Text="<%$ Resources:SupplyTrack, OtherTimeZone %>" GroupName="TimeZone" AutoPostBack="true" OnCheckedChanged="rdbOther_CheckedChanged" />
        </td>
    </tr>
    <tr>
        <td id="FCSR" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Time %>" /></td>
        <td>
            <asp:TextBox ID="txtTime" runat="server" OnTextChanged="btnCompanyTime_Click" />
            <dc:Calendar ID="calTime" runat="server" DatePickerMode="true" TextBoxId="txtTime" DateFormat="<%$ Resources:SupplyTrack, DateTimeFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeTime" runat="server" TargetControlID="txtTime" Mask="99/99/9999 99:99" MaskType="DateTime" />
            <ajaxToolkit:MaskedEditValidator ID="mevTime" runat="server" ControlExtender="meeTime" ControlToValidate="txtTime" Display="Dynamic" Text="*" />
            <asp:RequiredFieldValidator ID="rfvTime" runat="server" ControlToValidate="txtTime" Display="Dynamic" Text="*" />
            <asp:HiddenField ID="hdnCompanyTimeIndex" runat="server" Value="0" />
        </td>
    </tr>
    <tr>
        <td id="FCTR" runat="server"></td>
        <td>
            <asp:DropDownList ID="ddlOtherZone" runat="server" Visible="false" AutoPostBack="true" DataTextField="DisplayName" DataValueField="Index" OnSelectedIndexChanged="ddlOtherZone_SelectedIndexChanged" />
            <asp:HiddenField ID="hdnPreviousZoneIndex" runat="server" Value="0" />
        </td>
    </tr>
</table>
</ContentTemplate></asp:UpdatePanel>
