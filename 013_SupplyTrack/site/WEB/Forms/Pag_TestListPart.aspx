<%-- Part list test: the parts chosen in the list control, applied to a list box. --%>
<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TestListPart" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackListModelParts" Src="~/WEB/UserControls/SupplyTrackListModelParts.ascx" %>
<script runat="server">
    // its code-behind is a plain Page: the signed-in user's culture (Session["culture"]), as SupplyTrackPage's pages read it
    protected override void InitializeCulture()
    {
        if (Session["culture"] is string)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
        }
        base.InitializeCulture();
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scrMain" runat="server" />
    <uc:SupplyTrackListModelParts ID="PartModel" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartIds %>" /> <asp:ListBox ID="listIds" runat="server" />
</asp:Content>
