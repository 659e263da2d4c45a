<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_FraccionesXSectores" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pag_FraccionesXSectores (module 07): the tariff fractions of a specific (PROSEC) sector; a fraction is added in the
     grid's footer and deleted by its row. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblSector" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Sector %>" /> <asp:DropDownList ID="ddlSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSector_OnSelectedIndexChanged" />
    <asp:UpdatePanel ID="updGrdFraccionesXSector" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblErrorSector" runat="server" />
    <asp:GridView ID="grdFraccionesXSector" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyNames="IdFraccionesXSectoresEsp"
        OnPageIndexChanging="grdFraccionesXSector_PageIndexChanging" OnRowDeleting="grdFraccionesXSector_RowDeleting">
      <Columns>
        <asp:BoundField DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
        <asp:BoundField DataField="CreationDate" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" />
        <asp:TemplateField>
          <ItemTemplate><asp:LinkButton ID="lnkDelete" runat="server" CommandName="Delete" Text="X" /></ItemTemplate>
          <FooterTemplate>
            <uc:SupplyTrackAutocompleteAdd ID="txtFraccionXAgregar" runat="server" WebServiceType="Fraccion" />
            <asp:Button ID="btnAddMaterial" runat="server" Text="+" OnClick="btnAddMaterial_OnClick" />
            <asp:Button ID="btnCancelAddMaterial" runat="server" Text="X" OnClick="btnCancelAddMaterial_OnClick" />
          </FooterTemplate>
        </asp:TemplateField>
      </Columns>
    </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
