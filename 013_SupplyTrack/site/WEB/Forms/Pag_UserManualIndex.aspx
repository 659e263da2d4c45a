<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UserManualIndex" %>
<%-- Pag_UserManualIndex (module 02): the user manual's entries the user's rights open (the Manual web service), each
     parent with its children; a child opens its manual file. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <asp:DataList ID="dlUserManualParentEntries" runat="server">
        <ItemTemplate>
            <h3><%# Eval("Name") %></h3>
            <asp:Repeater ID="rptChildEntries" runat="server" DataSource='<%# Eval("LstUserManualChildEntries") %>'>
                <ItemTemplate>
                    <div><a href='<%# ResolveUrl("~" + Eval("FilePath")) %>' target="_blank"><%# Eval("Name") %></a></div>
                </ItemTemplate>
            </asp:Repeater>
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
