<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ExceptionCause" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<%-- Pop_ExceptionCause (module 18): the exception causes of a milestone (?IdMilestoneConfig=N): listed, added and removed. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Label ID="lblDefaultRequired" runat="server" />
    <asp:Label ID="lblMilestone" runat="server" />
    <st:RowIndexGridView ID="grdExceptionCauses" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowEditing="grdExceptionCauses_RowEditing" OnRowDataBound="grdExceptionCauses_OnRowDataBound" OnRowUpdating="grdExceptionCauses_RowUpdating" OnRowDeleting="grdExceptionCauses_RowDeleting" OnRowCancelingEdit="grdExceptionCauses_RowCancelingEdit" OnSelectedIndexChanging="grdExceptionCauses_SelectedIndexChanging">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="hdfIdMilestoneConfigCause" runat="server" Value='<%# Eval("IdMilestoneConfigCause") %>' /></ItemTemplate>
                <EditItemTemplate><asp:HiddenField ID="hdfIdMilestoneConfigCause" runat="server" Value='<%# Eval("IdMilestoneConfigCause") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Cause %>"><ItemTemplate><%# Eval("CauseDescription") %> / <%# Eval("CauseFactorDescription") %> <%# Eval("DefaultCause") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField>
                <EditItemTemplate>
                    <asp:HiddenField ID="hdfIdCause" runat="server" Value='<%# Eval("IdCausa") %>' /><asp:DropDownList ID="ddpDescCausa" runat="server" />
                    <asp:HiddenField ID="hdfIdCauseFactor" runat="server" Value='<%# Eval("IdCauseFactor") %>' /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="ddpDescCausaFactor" runat="server" />
                    <asp:HiddenField ID="hdfIsDefault" runat="server" Value='<%# Eval("DefaultCause") %>' /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Default %>" /> <asp:DropDownList ID="ddpIsDefault" runat="server"><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /></asp:DropDownList>
                </EditItemTemplate>
                <FooterTemplate>
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddpAddDescCausa" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="ddpAddDescCausaFactor" runat="server" />
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Default %>" /> <asp:DropDownList ID="ddpAddIsDefault" runat="server"><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /></asp:DropDownList>
                </FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="btnExceptionEdit" runat="server" CommandName="Edit" Text="..." />
                    <asp:ImageButton ID="btnExceptionDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("IdMilestoneConfigCause") %>' AlternateText="X" /></ItemTemplate>
                <EditItemTemplate><asp:Button ID="btnExceptionUpdate" runat="server" CommandName="Update" Text="OK" /><asp:Button ID="btnExceptionCancel" runat="server" CommandName="Cancel" Text="X" /></EditItemTemplate>
                <FooterTemplate><asp:Button ID="btnExceptionAdd" runat="server" CommandName="Select" Text="+" /></FooterTemplate>
            </asp:TemplateField>
        </Columns>
        <EmptyDataTemplate>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddlCause" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="ddlCauseFactor" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IsDefault %>" /> <asp:DropDownList ID="ddlIsDefault" runat="server"><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /></asp:DropDownList>
            <asp:Button ID="btnAddNewItem" runat="server" Text="+" OnClick="btnAddNewItem_Click" />
        </EmptyDataTemplate>
    </st:RowIndexGridView>
    <asp:Label ID="lblMessage" runat="server" />
</asp:Content>
