<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ActivosFijos" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_ActivosFijos (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpTitle" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnSearch_OnClick" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" CausesValidation="false" OnClick="btnClear_OnClick" />
    <asp:UpdatePanel ID="udpSearchInvoices" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblSearchInvoicesTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSearchInvoicesTitle" runat="server" />
    <table id="tblSearchInvoices" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSearchInvioceFormat" runat="server" />
    <asp:Label ID="lblSearchSerialNumberTagNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtSearchInvoicesAutoComplete" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumberOrTagNumber %>" /> <asp:TextBox ID="txtSearchSerialNumberTagNumber" runat="server" />
    <asp:HiddenField ID="hdfIdFacturaAutoComplete" runat="server" />
    <asp:HiddenField ID="hdfIdSerialNumberAutoComplete" runat="server" />
    <script type="text/javascript">
    $('#<%= txtSearchInvoicesAutoComplete.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSFacturasActivosFijos %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdfIdFacturaAutoComplete.ClientID %>').val(ui.item.id); }
    });
    $('#<%= txtSearchSerialNumberTagNumber.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSActivosFijosSerialNumberTagNumber %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdfIdSerialNumberAutoComplete.ClientID %>').val(ui.item.id); }
    });
    </script>
    <asp:Button ID="btnSelectInvoice" Text="<%$ Resources:SupplyTrack, SelectInvoice %>" runat="server" OnClick="btnSelectInvoice_OnClick" />
    <asp:Button ID="btnSelectSerialTagNumber" Text="<%$ Resources:SupplyTrack, SelectSerialTagNumber %>" runat="server" OnClick="btnSelectSerialTagNumber_OnClick" />
    <asp:Label ID="lblFactura" runat="server" />
    <asp:LinkButton ID="lkbInvoice" runat="server" />
    <table id="tblSeeInvoices" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblCenter" runat="server" />
    <asp:UpdatePanel ID="udpInvoiceDetails" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblInvoiceDetailsTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblInvoiceDetailsTitle" runat="server" />
    <table id="tblInvoiceDetails" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDetails %>" /> <asp:DropDownList ID="ddlInvoiceDetails" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlInvoiceDetails_OnSelectedIndexChanged" />
    <table id="tblLabels" runat="server"><tr><td></td></tr></table>
    <table id="tblPedimento" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblModel" runat="server" />
    <asp:Label ID="lblinfModel" runat="server" />
    <table id="TblBrandSubM" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblBrand" runat="server" />
    <asp:Label ID="lblinfBrand" runat="server" />
    <asp:Label ID="lblSubModel" runat="server" />
    <asp:Label ID="lblinfSubModel" runat="server" />
    <asp:UpdatePanel ID="udpGrdSerialTagNumber" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdSerialTAGNumber" runat="server" OnDeleteCommand="grdSerialTAGNumber_delete" OnRowDataBound="grdSerialTAGNumber_OnRowDataBound">
      <Columns>
        <obougrid:Column DataField="IdFactura" Visible="false" /><obougrid:Column DataField="IdDetalleFactura" Visible="false" /><obougrid:Column DataField="IdSerialNumber" Visible="false" />
        <obougrid:Column DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" /><obougrid:Column DataField="IdTagNumberXSerialNumber" Visible="false" /><obougrid:Column DataField="TAGNumber" HeaderText="<%$ Resources:SupplyTrack, NumeroTAG %>" />
        <obougrid:Column DataField="Location" HeaderText="<%$ Resources:SupplyTrack, Location %>" /><obougrid:Column DataField="Comments" HeaderText="<%$ Resources:SupplyTrack, Comments %>" /><obougrid:Column /><obougrid:Column />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="IdFactura" runat="server" />
    <obougrid:GridTemplate ID="IdDetalleFactura" runat="server" />
    <obougrid:GridTemplate ID="IdSerialNumber" runat="server" />
    <obougrid:GridTemplate ID="IdTagNumberXSerialNumber" runat="server" />
    <obougrid:GridTemplate ID="DeleteSerie" runat="server" />
    <obougrid:GridTemplate ID="Delete" runat="server" />
    <asp:Button ID="btnSelectedRecord" Text="<%$ Resources:SupplyTrack, SelectedRecord %>" runat="server" OnClick="btnSelectedRecord_OnClick" />
    <table id="tblTagNumber" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSerialNumber" runat="server" />
    <asp:TextBox ID="txtSerialNumber" runat="server" />
    <asp:HiddenField ID="hdfIdSerialNumber" runat="server" />
    <asp:Label ID="lblTagNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroTAG %>" /> <asp:TextBox ID="txtTagNumber" runat="server" />
    <asp:HiddenField ID="hdfIdTagNumberXSerialNumber" runat="server" />
    <asp:Label ID="lblLocation" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:TextBox ID="txtLocation" runat="server" />
    <asp:Label ID="lblComments" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnNewDetail" Text="<%$ Resources:SupplyTrack, NewDetail %>" runat="server" CausesValidation="false" OnClick="btnNewDetail_OnClick" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnDelete_OnClick" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdatePanel ID="udpImages" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblUploadImages" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblUplodaImage" runat="server" />
    <asp:FileUpload ID="fuImage" runat="server" />
    <asp:Button ID="btnUploadImage" Text="<%$ Resources:SupplyTrack, UploadImage %>" runat="server" OnClick="btnUploadImage_OnClick" />
    <asp:Label ID="lblMessageImage" runat="server" />
    <table id="tblImages" runat="server"><tr><td></td></tr></table>
    <asp:DataList ID="dtlImages" runat="server" EnableViewState="false"><ItemTemplate><asp:Image ID="imgImage" runat="server" ImageUrl='<%# Eval("ImagenURL") %>' /></ItemTemplate></asp:DataList>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <dramwind:Dialog ID="dlgConfirmDelete" runat="server" EnableViewState="false">
    <asp:Label ID="lblAnswer" runat="server" Text="<%$ Resources:SupplyTrack, AreYouSureDeleteSelectedElement %>" />
    <asp:Button ID="btnDeleteMes" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnDeleteMes_Click" />
    <asp:Button ID="btnClosedlgDelete" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CausesValidation="false" OnClick="btnClosedlgDelete_Click" />
    </dramwind:Dialog>
</asp:Content>
