<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CustomsClearance" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="Clear fields" runat="server" OnClick="btnClearFields_Click" />
    Numero trafico <asp:TextBox ID="txtNumeroTrafico" runat="server" />
    Pediment number <asp:TextBox ID="txtPedimentNumber" runat="server" />
    Integration number <asp:TextBox ID="txtIntegrationNumber" runat="server" />
    <asp:PlaceHolder ID="phBotones" runat="server" />
    <asp:Button ID="btnSearch" Text="Search" runat="server" OnClick="btnSearch_Click" />
    <asp:HiddenField ID="hdnIdSEDeletePOPD" runat="server" />
    <table id="tblResult" runat="server"><tr><td></td></tr></table>
    <div id="lblResult" runat="server"></div>
    <table id="tblGrdDesaduanamiento" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdDesaduanamiento" runat="server" OnEditCommand="grdDesaduanamiento_EditCommand" OnUpdateCommand="grdDesaduanamiento_UpdateCommand" OnCancelCommand="grdDesaduanamiento_CancelCommand" OnDeleteCommand="grdDesaduanamiento_DeleteCommand" OnItemDataBound="grdDesaduanamiento_ItemDataBound" OnIndexChanged="grdDesaduanamiento_IndexChanged" />
    <asp:Button ID="btnDesaduanamiento" Text="Desaduanamiento" runat="server" />
    <dramwind:Dialog ID="dlgConfirmDelete" runat="server" />
    <asp:Label ID="lblAnswer" runat="server" />
    <asp:Button ID="btnDelete" Text="Delete" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnClosedlgDelete" Text="Closedlg delete" runat="server" />
    <asp:HiddenField ID="hdnFechaDesaduanamiento" runat="server" />
    <dramwind:Dialog ID="dlgDesaduanarSeleccion" runat="server" />
    Fecha desaduanamiento dlg <asp:TextBox ID="txtFechaDesaduanamientoDlg" runat="server" />
    <dramcale:Calendar ID="calFechaDesaduanamiento" runat="server" DatePickerMode="true" TextBoxId="txtFechaDesaduanamientoDlg" />
    <asp:Button ID="btnApply" Text="Apply" runat="server" OnClick="btnApply_Click" />
</asp:Content>
