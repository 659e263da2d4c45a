<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.DashboardMessagesControl" %>
<%@ Register TagPrefix="st" TagName="MessageParent" Src="~/WEB/UserControls/MessageParent.ascx" %>
<asp:HiddenField ID="EmailUser" runat="server" />
<asp:HiddenField ID="idShipment" runat="server" />
<asp:HiddenField ID="ShowAll" runat="server" Value="0" />
<asp:HiddenField ID="limit" runat="server" Value="10" />
<asp:HiddenField ID="hdfParamFilter" runat="server" />
<asp:HiddenField ID="hdfGroup" runat="server" />
<asp:HiddenField ID="hdfActiveRepeater" runat="server" />
<asp:UpdatePanel ID="UpdpMessages" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <asp:HiddenField ID="MessagesIDsforInterval" runat="server" />
        <asp:Label ID="lblExceptions" runat="server" ForeColor="Red" />
        <asp:Button ID="btnUpdatelbls" runat="server" style="display:none" />
        <div id="<%= ElementID %>">
            <% if (Messages != null) foreach (var message in Messages) { %>
            <div class="message"><b><%= HttpUtility.HtmlEncode(message.SenderEmail) %></b> <%= HttpUtility.HtmlEncode(message.Text) %>
                <% if (message.ChildsMLD != null) foreach (var child in message.ChildsMLD) { %><div class="messagechild"><b><%= HttpUtility.HtmlEncode(child.SenderEmail) %></b> <%= HttpUtility.HtmlEncode(child.Text) %></div><% } %>
            </div>
            <% } %>
            <st:MessageParent ID="messageItemDB" runat="server" Visible="false" />
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
