<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.AlternativeAbstractReport" %>
<%-- The frame of a report page (alternative) (SupplyTrack.Controls.ReportPage): title, the page's fields, format list, generate and clear --%>
<script runat="server">
    // Mono renders a disabled item as one that can be picked: the Text and Screen items the code-behind adds disabled, for a
    // report that leaves them out, are not offered
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        foreach (string format in new[] { "Text", "Screen" })
        {
            ListItem item = ddlFormat.Items.FindByValue(format);
            if (item != null && !item.Enabled) ddlFormat.Items.Remove(item);
        }
    }
</script>
<asp:Label ID="lblReportStatic" runat="server" />
<asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
<asp:PlaceHolder ID="phFields" runat="server" />
<asp:DropDownList ID="ddlFormat" runat="server" />
<asp:Button ID="btnGenerate" runat="server" OnClick="btnGenerate_Click" />
<asp:Label ID="lblError" runat="server" />
