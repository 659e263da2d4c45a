<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CustomsClearance" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroTrafico %>" /> <asp:TextBox ID="txtNumeroTrafico" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentNumber %>" /> <asp:TextBox ID="txtPedimentNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IntegrationNumber %>" /> <asp:TextBox ID="txtIntegrationNumber" runat="server" />
    <asp:PlaceHolder ID="phBotones" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:HiddenField ID="hdnIdSEDeletePOPD" runat="server" />
    <table id="tblResult" runat="server"><tr><td></td></tr></table>
    <div id="lblResult" runat="server"></div>
    <table id="tblGrdDesaduanamiento" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdDesaduanamiento" runat="server" AutoGenerateColumns="false" OnEditCommand="grdDesaduanamiento_EditCommand" OnUpdateCommand="grdDesaduanamiento_UpdateCommand" OnCancelCommand="grdDesaduanamiento_CancelCommand" OnDeleteCommand="grdDesaduanamiento_DeleteCommand" OnItemDataBound="grdDesaduanamiento_ItemDataBound" OnPageIndexChanged="grdDesaduanamiento_IndexChanged">
        <Columns>
            <asp:BoundColumn Visible="false" DataField="IdRemesa" />
            <asp:BoundColumn Visible="false" DataField="IdPrepedimento" />
            <asp:BoundColumn Visible="false" DataField="IdDODA" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Pediment %>"><ItemTemplate><asp:LinkButton ID="lkbPedimento" runat="server" Text='<%# Eval("Pedimento") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Remesa" HeaderText="<%$ Resources:SupplyTrack, NumRemesa %>" />
            <asp:BoundColumn DataField="TransactionNumber" HeaderText="<%$ Resources:SupplyTrack, TransactionNumber %>" />
            <asp:BoundColumn DataField="TrackingNumber" HeaderText="<%$ Resources:SupplyTrack, TrackingNumber %>" />
            <asp:BoundColumn Visible="false" DataField="IdDesaduanamiento" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, CustomsClearanceDate %>"><ItemTemplate>
                <asp:TextBox ID="txtFechaDesaduanamiento" runat="server" Text='<%# Eval("FechaDesaduanamiento") %>' />
                <dramcale:Calendar ID="calFechaDesaduanamiento" runat="server" DatePickerMode="true" TextBoxId="txtFechaDesaduanamiento" Visible="false" />
                <asp:Image ID="imgFechaDesVal" runat="server" Visible="false" />
                <input type="button" id="btnDelete" value="<%$ Resources:SupplyTrack, Delete %>" runat="server" visible="false" onclick='<%# "document.getElementById(\"" + hdnIdSEDeletePOPD.ClientID + "\").value=\"" + Eval("IdDesaduanamiento") + "\";dlgConfirmDelete.Open();" %>' />
                <asp:Image ID="imgWarningDODA" runat="server" Visible="false" />
            </ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate>
                <asp:ImageButton ID="imgbtnEditarGrid" runat="server" CommandName="Edit" />
                <asp:ImageButton ID="imgbtnUpdateGrid" runat="server" CommandName="Update" Visible="false" />
                <asp:ImageButton ID="imgbtnCancelGrid" runat="server" CommandName="Cancel" Visible="false" />
            </ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn>
                <HeaderTemplate><asp:CheckBox ID="chkAllSeleccion" runat="server" /></HeaderTemplate>
                <ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="chkSeleccion" runat="server" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, ID %>" DataField="idDodaDes" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, IntegrationNumber %>"><ItemTemplate><asp:LinkButton ID="lkbDODA" runat="server" Text='<%# Eval("IntegrationNumber") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdPartialShipment" />
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnDesaduanamiento" Text="<%$ Resources:SupplyTrack, CustomsClearing %>" runat="server" OnClientClick="dlgDesaduanarSeleccion.Open(); return false;" />
    <dramwind:Dialog ID="dlgConfirmDelete" runat="server">
    <asp:Label ID="lblAnswer" runat="server" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnClosedlgDelete" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClientClick="dlgConfirmDelete.Close(); return false;" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnFechaDesaduanamiento" runat="server" />
    <dramwind:Dialog ID="dlgDesaduanarSeleccion" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsClearanceDate %>" /> <asp:TextBox ID="txtFechaDesaduanamientoDlg" runat="server" />
    <dramcale:Calendar ID="calFechaDesaduanamiento" runat="server" DatePickerMode="true" TextBoxId="txtFechaDesaduanamientoDlg" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    </dramwind:Dialog>
</asp:Content>
