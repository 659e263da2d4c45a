<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_HelpVideosIndex" %>
<%-- Pag_HelpVideosIndex (module 02): the help videos the user's rights open (the Manual web service), grouped by their
     parent entry; a video plays in Pop_ShowVideo. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <asp:DataList ID="dlUserManualParentEntries" runat="server">
        <ItemTemplate>
            <h3><%# Eval("Name") %></h3>
            <asp:Repeater ID="rptChildEntries" runat="server" DataSource='<%# Eval("LstUserManualChildEntries") %>'>
                <ItemTemplate>
                    <div><a href='Pop_ShowVideo.aspx?video=<%# HttpUtility.UrlEncode(ResolveUrl("~" + Eval("VideoPath"))) %>' target="_blank"><%# Eval("Name") %></a></div>
                </ItemTemplate>
            </asp:Repeater>
        </ItemTemplate>
    </asp:DataList>
    <div id="ctrlVideos" runat="server"></div>
    <div id="sourcevideo" runat="server"></div>
<script type="text/javascript">
function showPage(url) { stOpenWindow(url, 900, 600); }
</script>
</asp:Content>
