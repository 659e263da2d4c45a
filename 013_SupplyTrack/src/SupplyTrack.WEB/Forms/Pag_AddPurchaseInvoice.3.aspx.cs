using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

using Obout.Grid;

using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Helpers;
using Brimelor.Shared.Enums;
#if false // aliases of types no part provides; nothing in this file uses them
using StatusLog = SupplyTrack.Objects.StatusLog;
#endif
using Generic = SupplyTrack.Objects.Generic;
#if false
using OptionalParam = SupplyTrack.Objects.OptionalParam;
#endif
using Settings = SupplyTrack.Objects.Settings;
#if false
using SettingsManager = SupplyTrack.Objects.SettingsManager;
#endif
using System.Drawing;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        protected enum InvoiceStatusIndicator
        {
            Open = 2,
            Closed = 1,
            Canceled = 3,
        }

        protected enum InvoiceAuthorizationStatus
        {
            Rejected = 0,
            Authorized = 1,
            NotSet = 2
        }

        protected void btnAuthorize_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(loginInfo);
                FacturaCompra objPurchaseInvoice = new FacturaCompra();
                int idPurchaseInvoice = -1;
                if (!hdnInvoiceId.Value.Equals(string.Empty) &&
                    !hdnInvoiceId.Value.Equals(" "))
                    idPurchaseInvoice = int.Parse(hdnInvoiceId.Value);
                else
                {
                    lblMessages.Text = this.LocRM.GetString("MustSelectInvoice");
                    return;
                }
                try
                {

                    objPurchaseInvoice = facturaCompraBLL.Select(idPurchaseInvoice);
                    string strXsltUrl = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");

                    string[] strRptUrl = new string[] { Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"), Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt") };
                    string[] strPDFUrl = new string[] { Server.MapPath("../../Reportes/Temp/FC" + objPurchaseInvoice.NumeroFactura + ".pdf") };
                    facturaCompraBLL.Authorize(idPurchaseInvoice, txtComments.Text, true, strXsltUrl, strPDFUrl, strRptUrl);
                    AuthorizationStatus = InvoiceAuthorizationStatus.Authorized;

                    //Calificación a proveedor
                    SupplierPunctuation.PunctuateWithInvoice(idPurchaseInvoice);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = ExceptionMessage = this.getSupplyTrackErrorMessage(ex.Message);
                    lblMessages.Text = ExceptionMessage;
                    udpGeneral.Update();
                }

                Response.Redirect("Pag_AddPurchaseInvoice.aspx" + QueryString);

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnReject_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(loginInfo);
                FacturaCompra objPurchaseInvoice = new FacturaCompra();
                int idPurchaseInvoice = -1;
                if (!hdnInvoiceId.Value.Equals(string.Empty) &&
                    !hdnInvoiceId.Value.Equals(" "))
                    idPurchaseInvoice = int.Parse(hdnInvoiceId.Value);
                else
                {
                    lblMessages.Text = this.LocRM.GetString("MustSelectInvoice");
                    return;
                }
                try
                {

                    objPurchaseInvoice = facturaCompraBLL.Select(idPurchaseInvoice);
                    string strXsltUrl = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");

                    string[] strRptUrl = new string[] { Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"), Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt") };
                    string[] strPDFUrl = new string[] { Server.MapPath("../../Reportes/Temp/FC" + objPurchaseInvoice.NumeroFactura + ".pdf") };
                    facturaCompraBLL.Authorize(idPurchaseInvoice, this.txtComments.Text, false, strXsltUrl, strPDFUrl, strRptUrl);

                    AuthorizationStatus = InvoiceAuthorizationStatus.Rejected;
                }
                catch (SupplyTrackValidationException ex)
                {

                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                Response.Redirect("Pag_AddPurchaseInvoice.aspx" + QueryString);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnAcceptNewOrder_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(loginInfo);
                FacturaCompra objPurchaseInvoice = new FacturaCompra();
                int idPurchaseInvoice = -1;
                if (!hdnInvoiceId.Value.Equals(string.Empty))
                    idPurchaseInvoice = int.Parse(hdnInvoiceId.Value);
                try
                {

                    objPurchaseInvoice = facturaCompraBLL.Select(idPurchaseInvoice);
                    string strXsltUrl = Server.MapPath("~/Recursos/Plantillas/NotificacionOrdenCompra.xslt");

                    string[] strRptUrl = new string[] { Server.MapPath("~/Reportes/Orden_es.rpt"), Server.MapPath("~/Reportes/Orden_en.rpt") };
                    string[] strPDFUrl = new string[] { Server.MapPath("../../Reportes/Temp/FC" + objPurchaseInvoice.NumeroFactura + ".pdf") };
                    facturaCompraBLL.InsertPurchaseOrderFromInvoice(idPurchaseInvoice, txtNewOrderNumber.Text, strXsltUrl, strPDFUrl, strRptUrl);

                    //Creacion de funcionalidad Packing List
                    SupplyTrack.BLL.SettingsBLL settingsBLL = new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo());
                    if (settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("CreatePackingListOnInvoice").BoolResult && objPurchaseInvoice.IdCrossDock <= 0)
                    {
                        PackingListBLL packingListBLL = new PackingListBLL(loginInfo);
                        packingListBLL.CreatePackingList(idPurchaseInvoice);
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    Session["tmpCreateOrderSuccess"] = false;
                    Session["tmpOrderException"] = this.LocRM.GetString((ex.Message));
                    Response.Redirect("Pag_AddPurchaseInvoice.aspx" + QueryString);
                }
                Session["tmpCreateOrderSuccess"] = true;
                Response.Redirect("Pag_AddPurchaseInvoice.aspx" + QueryString);

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdPurchaseInvoiceItems_RowDataBound(object sender, GridRowEventArgs e)
        {
            System.DateTime? FechaPromesaDate;
            try
            {
                switch (e.Row.RowType)
                {
                    case GridRowType.DataRow:
                        LoginInfo loginInfo = getLoginInfo();
                        int idPurchaseInvoiceDetail = int.Parse(e.Row.Cells[4].Text);
                        //verificamos si tiene datos en la columna ReferenceNumber
                        string referenceNumber = e.Row.Cells[6].Text;
                        if (!String.IsNullOrEmpty(referenceNumber))
                        {
                            showReferenceNumber = true;
                        }

                        FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(loginInfo);
                        FacturaDetalle facturaDetalle = new FacturaDetalle();
                        string estatus = string.Empty;

                        OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(loginInfo);
                        OrdenDetalle ordenDetalle = new OrdenDetalle();
                        OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(loginInfo);
                        OrdenCompra ordenCompra = new OrdenCompra();
                        MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(loginInfo);
                        MaxMinEvent maxMinEvent = new MaxMinEvent();

                        facturaDetalle = facturaDetalleBLL.Select(idPurchaseInvoiceDetail);
                        facturaDetalle.Culture = Session["culture"].ToString();
                        estatus = facturaDetalleBLL.SelectStatusERPDescription(facturaDetalle);

                        bool NoReleaseEvent = false;
                        if (Session["NoReleaseEvent"] != null)
                        {
                            NoReleaseEvent = true;
                            Session.Remove("NoReleaseEvent");
                        }
                        if (facturaDetalle.ReleaseReference != null)
                        {
                            e.Row.Cells[9].Text = facturaDetalle.ReleaseReference;
                            ((HtmlImage)e.Row.Cells[9].FindControl("imgWarning")).Visible = true;
                        }
                        else
                        {
                            if (NoReleaseEvent)
                            {
                                e.Row.Cells[9].Text = "-";
                                ((HtmlImage)e.Row.Cells[9].FindControl("imgWarning")).Visible = true;
                            }
                            else
                                ((HtmlImage)e.Row.Cells[9].FindControl("imgWarning")).Visible = false;
                        }

                        ((HtmlInputButton)e.Row.Cells[5].FindControl("btnItem")).Value = ((DataRowView)e.Row.DataItem).Row["Item"].ToString();
                        e.Row.Cells[35].Text = estatus;

                        string openPartScript = "../../Formas/Partes.aspx?IdParte=" + ((DataRowView)e.Row.DataItem).Row["IdParte"];
                        ((HtmlInputButton)e.Row.Cells[grdPurchaseInvoiceItems.Columns.GetColumnIndexByDataField("NumeroParteCompania")].FindControl("lnkPart")).Attributes.Add("onclick", "OpenPart('" + openPartScript + "')");
                        ((HtmlInputButton)e.Row.Cells[grdPurchaseInvoiceItems.Columns.GetColumnIndexByDataField("NumeroParteCompania")].FindControl("lnkPart")).Attributes.Add("style", "width: 100px;");

                        List<OrdenDetalle> ordenesDetalles = (List<OrdenDetalle>)((DataRowView)e.Row.DataItem).Row["DetallesOrdenes"];

                        if (Request.QueryString["NewFromProforma"] != null)
                        {
                            ((Button)e.Row.Cells[31].FindControl("btnEdit")).Enabled = false;
                        }

                        Button lnkNotesDetail = (Button)e.Row.Cells[30].FindControl("lnkNotesDetail");

                        DataRowView drv = (DataRowView)e.Row.DataItem;
                        string id_CommentBlock = drv["IdCommentBlock"].ToString();
                        int intIdCommentBlock = -1;
                        if (int.TryParse(id_CommentBlock, out intIdCommentBlock))
                            showLinkNotes(ref lnkNotesDetail, intIdCommentBlock);
                        else
                            showLinkNotes(ref lnkNotesDetail, -1);
                        if (ordenesDetalles.Count > 0)
                        {
                            if (ordenesDetalles.Count == 1)
                            {
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Value = ordenesDetalles[0].NumeroOrden;
                                string openOrderScript = "../../formas/OrdenesCompra.aspx?Menu=0&TipoOrden=C&IdOrden=" + ordenesDetalles[0].IdOrden.ToString();
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Attributes.Add("onclick", "OpenPart('" + openOrderScript + "')");
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Visible = true;
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("grid_link")).Visible = false;

                                FechaPromesaDate = ordenesDetalles[0].OrderDate == null ? System.DateTime.MinValue : ordenesDetalles[0].OrderDate.Value;
                                System.DateTime ChangeFechaPromesa = ordenesDetalles[0].ModificationDate == null ? FechaPromesaDate.Value : ordenesDetalles[0].ModificationDate.Value;
                                string ChangeFechaProme = string.Empty;
                                ChangeFechaProme = ChangeFechaPromesa.ToString(Resources.SupplyTrack.DateFormat);
                                e.Row.Cells[34].Text = ChangeFechaProme;

                                string FechaPromesa = string.Empty;
                                FechaPromesa = FechaPromesaDate.Value.ToString(Resources.SupplyTrack.DateFormat);
                                e.Row.Cells[33].Text = FechaPromesa;
                            }
                            else
                            {
                                string numbersTemp = string.Empty;
                                string promiseTemp = string.Empty;
                                string FechaProme = string.Empty;
                                string ChangeFechaProme = string.Empty;

                                foreach (OrdenDetalle item in ordenesDetalles)
                                {
                                    numbersTemp += item.IdOrden + "|";
                                    promiseTemp += item.NumeroOrden + "|";
                                    FechaProme += item.OrderDate.Value.ToString(Resources.SupplyTrack.DateFormat) + "|";
                                    if (item.ModificationDate.HasValue)
                                        ChangeFechaProme += item.ModificationDate.Value.ToString(Resources.SupplyTrack.DateFormat) + "|";
                                    else
                                        ChangeFechaProme += item.OrderDate.Value.ToString(Resources.SupplyTrack.DateFormat) + "|";
                                }

                                e.Row.Cells[2].Text = numbersTemp;
                                e.Row.Cells[3].Text = promiseTemp;
                                e.Row.Cells[33].Text = FechaProme;
                                e.Row.Cells[34].Text = ChangeFechaProme;
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Visible = false;
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("grid_link")).Visible = true;
                                HtmlInputButton lnkNotes = ((HtmlInputButton)e.Row.Cells[7].FindControl("grid_link"));
                                lnkNotes.Attributes.Add("idRow", e.Row.RowIndex.ToString());
                            }
                        }
                        else
                        {
                            ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Visible = false;
                            ((HtmlInputButton)e.Row.Cells[7].FindControl("grid_link")).Visible = false;

                        }
                        DataRowView aux = e.Row.DataItem as DataRowView;
                        if (!(aux["lstRelease"] is IList) || (aux["lstRelease"] as IList).Count == 0)
                        {
                            ((Button)e.Row.Cells[9].FindControl("btnRelease") as Button).Visible = false;

                            if ((aux["lstMaxMinEvent"] as IList).Count > 0)
                            {
                                if ((aux["lstMaxMinEvent"] as IList).Count == 1)
                                {
                                    ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkMaxMinEvent")).Value = (aux["lstMaxMinEvent"] as IList<MaxMinEvent>)[0].IdMaxMinEvent.ToString();
                                    string path = "Pag_MaxMinConfirmation.aspx?Id= " + (aux["lstMaxMinEvent"] as IList<MaxMinEvent>)[0].IdMaxMinEvent + "&MasterType=pop";
                                    ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkMaxMinEvent")).Attributes.Add("onclick", "OpenPart('" + path + "')");
                                    ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkMaxMinEvent")).Visible = true;
                                    ((Button)e.Row.Cells[9].FindControl("btnMaxMinEvent")).Visible = false;
                                }
                                else
                                {
                                    Button btnMaxMinEvent = ((Button)e.Row.Cells[9].FindControl("btnMaxMinEvent") as Button);
                                    Panel pnlRelease = ((Panel)e.Row.Cells[9].FindControl("pnlRelease") as Panel);
                                    GridView grdMaxMinEvent = ((GridView)e.Row.Cells[9].FindControl("grdMaxMinEvent") as GridView);

                                    btnMaxMinEvent.Attributes.Add("onmouseover", "cambia_hover(" + btnMaxMinEvent.ClientID + "," + pnlRelease.ClientID + ")");

                                    grdMaxMinEvent.DataSource = (aux["lstMaxMinEvent"] as IList);
                                    grdMaxMinEvent.DataBind();
                                }
                            }
                            else
                            {
                                ((Button)e.Row.Cells[9].FindControl("btnMaxMinEvent") as Button).Visible = false;

                            }
                        }
                        else
                        {
                            ((Button)e.Row.Cells[9].FindControl("btnMaxMinEvent") as Button).Visible = false;

                            if ((aux["lstRelease"] as IList).Count == 1)
                            {
                                ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkRelease")).Value = (aux["lstRelease"] as IList<Release>)[0].Number.ToString();
                                string path = "Pag_AddRelease.aspx?Tipo= " + (aux["lstRelease"] as IList<Release>)[0].Type + "&PopUp=1&IdRelease=" + (aux["lstRelease"] as IList<Release>)[0].IdRelease;
                                ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkRelease")).Attributes.Add("onclick", "OpenPart('" + path + "')");
                                ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkRelease")).Visible = true;
                                ((Button)e.Row.Cells[9].FindControl("btnRelease")).Visible = false;
                            }
                            else
                            {
                                Button btnRelease = ((Button)e.Row.Cells[9].FindControl("btnRelease") as Button);
                                Panel pnlRelease = ((Panel)e.Row.Cells[9].FindControl("pnlRelease") as Panel);
                                GridView grdRelease = ((GridView)e.Row.Cells[9].FindControl("grdRelease") as GridView);

                                btnRelease.Attributes.Add("onmouseover", "cambia_hover(" + btnRelease.ClientID + "," + pnlRelease.ClientID + ")");

                                grdRelease.DataSource = (aux["lstRelease"] as IList);
                                grdRelease.DataBind();
                            }
                        }

                        InvoiceXPurchaseOrderBLL invoiceXPurchaseOrderBLL = new InvoiceXPurchaseOrderBLL(new LoginInfo());
                        InvoiceXPurchaseOrderFinder invoiceXPurchaseOrderFinder = new InvoiceXPurchaseOrderFinder();
                        ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(new LoginInfo());
                        ReleaseDetail releaseDetail = new ReleaseDetail();
                        IList<InvoiceXPurchaseOrder> listInvoiceXPurchaseOrder = new List<InvoiceXPurchaseOrder>();

                        invoiceXPurchaseOrderFinder.IdInvoiceDetail = Int32.Parse(e.Row.Cells[4].Text);
                        listInvoiceXPurchaseOrder = invoiceXPurchaseOrderBLL.Select(invoiceXPurchaseOrderFinder);

                        decimal confirmedQuantityOrders = 0;
                        if (listInvoiceXPurchaseOrder != null && listInvoiceXPurchaseOrder.Count > 0)
                        {
                            foreach (InvoiceXPurchaseOrder _invoiceXPurchaseOrder in listInvoiceXPurchaseOrder)
                            {
                                ordenDetalle = ordenDetalleBLL.Select(_invoiceXPurchaseOrder.IdOrderDetail);
                                ordenCompra = ordenCompraBLL.Select(ordenDetalle.IdOrden);

                                if (ordenCompra.Tipo == "A")
                                {
                                    releaseDetail = releaseDetailBLL.Select(_invoiceXPurchaseOrder.IdReleaseDetail);
                                    if (releaseDetail != null)
                                    {
                                        confirmedQuantityOrders += releaseDetail.FinalConfirmedQuantity;
                                    }
                                    else
                                    {
                                        maxMinEvent = maxMinEventBLL.Select(_invoiceXPurchaseOrder.IdMaxMinEvent);
                                        if (maxMinEvent != null)
                                        {
                                            confirmedQuantityOrders += maxMinEvent.ConfirmedQty;
                                        }
                                    }
                                }
                                else
                                {
                                    confirmedQuantityOrders += ordenDetalle.CantidadUMC;
                                }

                                if (Decimal.Round(ordenDetalle.PrecioUnitario, 4) != Decimal.Round(facturaDetalle.PrecioUnitario, 4))
                                {
                                    if (Decimal.Round(ordenDetalle.PrecioUnitario, 4) > Decimal.Round(facturaDetalle.PrecioUnitario, 4))
                                        e.Row.Cells[25].ForeColor = Color.Red;
                                    else if (Decimal.Round(ordenDetalle.PrecioUnitario, 4) < Decimal.Round(facturaDetalle.PrecioUnitario, 4))
                                        e.Row.Cells[25].ForeColor = Color.Blue;
                                }
                            }

                            if (facturaDetalle.CantidadUMC != confirmedQuantityOrders)
                            {
                                Color fColor =
                                    confirmedQuantityOrders > facturaDetalle.CantidadUMC ? Color.Red :
                                    confirmedQuantityOrders < facturaDetalle.CantidadUMC ? Color.Blue :
                                    Color.Black;

                                e.Row.Cells[22].ForeColor = fColor;
                            }
                        }

                        //Enlazar url de consulta de HTS Code
                        if (aux["Fraccion"] != null && aux["Fraccion"].GetType().ToString() != "System.DBNull")
                        {
                            string fraccion = (string)aux["Fraccion"];
                            string url = "Pop_Fracciones.aspx?Fraccion=" + fraccion;
                            System.Web.UI.HtmlControls.HtmlAnchor hlink = (System.Web.UI.HtmlControls.HtmlAnchor)e.Row.Cells[10].FindControl("lnkHTSCode");
                            System.Web.UI.WebControls.Label lblHTSCode = (System.Web.UI.WebControls.Label)e.Row.Cells[10].FindControl("lblHTSCode");
                            if (hlink != null && lblHTSCode != null)
                            {

                                if (fraccion.Contains("999999"))
                                {
                                    lblHTSCode.Text = fraccion;
                                    lblHTSCode.Visible = true;
                                    hlink.Visible = false;
                                }
                                else
                                {
                                    hlink.HRef = "javascript:var w =window.open('" + url + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                                    hlink.Visible = true;
                                    lblHTSCode.Visible = false;
                                }
                            }
                        }
                        //Consulta si la factura tiene reapertura de factura
                        FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                        Factura factura = facturaBLL.Select(facturaDetalleBLL.Select(idPurchaseInvoiceDetail).IdFactura);
                        if (factura.ReOpen.HasValue && factura.ReOpen.Value == true)
                        {
                            StatusIndicator = InvoiceStatusIndicator.Open;
                            if (facturaBLL.IsRelatedToDocumentByDetail(idPurchaseInvoiceDetail))
                            {
                                FieldEnableRouleBLL fieldEnableRouleBLL = new FieldEnableRouleBLL(DocumentGeneralType.Purchase_Invoice);
                                EnableFieldControlsReOpenInvoice(fieldEnableRouleBLL.lstEnableFieldRoules, e.Row.Controls, true);
                            }
                        }
                        if (StatusIndicator == InvoiceStatusIndicator.Closed)
                        {
                            Button btnTempEdit = (Button)e.Row.Cells[31].FindControl("btnEdit");
                            if (btnTempEdit != null)
                            {
                                btnTempEdit.Visible = false;
                            }

                            Button btnTempDelete = (Button)e.Row.Cells[32].FindControl("btnDelete");
                            if (btnTempDelete != null)
                            {
                                btnTempDelete.Visible = false;
                            }
                            CheckBox chkMultiDelete = (CheckBox)e.Row.Cells[41].FindControl("chkMultiDelete");
                            if (chkMultiDelete != null)
                            {
                                chkMultiDelete.Enabled = false;
                            }

                            Button btnTempDetailMode = (Button)e.Row.Cells[39].FindControl("btnDetailMode");
                            if (btnTempDetailMode != null)
                            {
                                btnTempDetailMode.Visible = true;
                            }
                        }
                        else if (StatusIndicator == InvoiceStatusIndicator.Open)
                        {
                            SupplyTrack.BLL.DetallePedimentoBLL detallePedimentoBLL = new SupplyTrack.BLL.DetallePedimentoBLL(SupplyTrackPage.getLoginInfo());

                            if (detallePedimentoBLL.ExisteDetFacturaLigadoADetPedimento(idPurchaseInvoiceDetail))
                            {

                                Button btnTempEdit = (Button)e.Row.Cells[31].FindControl("btnEdit");
                                if (btnTempEdit != null)
                                {
                                    btnTempEdit.Visible = false;
                                }
                                Button btnTempDelete = (Button)e.Row.Cells[32].FindControl("btnDelete");
                                if (btnTempDelete != null)
                                {
                                    btnTempDelete.Visible = false;
                                }

                                CheckBox chkMultiDelete = (CheckBox)e.Row.Cells[41].FindControl("chkMultiDelete");
                                if (chkMultiDelete != null)
                                {
                                    chkMultiDelete.Enabled = false;
                                }
                            }

                            Button btnTempDetailMode = (Button)e.Row.Cells[39].FindControl("btnDetailMode");
                            if (btnTempDetailMode != null)
                            {
                                btnTempDetailMode.Visible = false;
                            }


                        }
                        Button exceptionDetail;

                        exceptionDetail = (Button)e.Row.Cells[1].FindControl("exceptionDetail");

                        bool prmCritical = false;
                        bool hasException = new FacturaDetalleBLL(SupplyTrackPage.getLoginInfo()).hasException(idPurchaseInvoiceDetail, out prmCritical, DocumentGeneralType.Purchase_Invoice);


                        if (prmCritical)
                            exceptionDetail.CssClass = "ExceptionCriticalButton";
                        else
                            exceptionDetail.CssClass = "ExceptionButton";

                        if (facturaDetalleBLL.existsDifferenceNetWeight(facturaDetalle))
                        {
                            e.Row.Cells[19].ForeColor = Color.Red;
                        }

                        cusErrorMeasurements.ErrorMessage = facturaDetalleBLL.ErrorMeasurements;
                        cusErrorMeasurements.IsValid = false;
                        break;
                    default:
                        break;
                }

                SecurityBLL securityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());

                if (!securityBLL.IsInRole("1230"))
                {
                    if ((Button)e.Row.Cells[31].FindControl("btnEdit") != null)
                        ((Button)e.Row.Cells[31].FindControl("btnEdit")).Visible = false;

                    e.Row.Cells[31].Visible = false;
                }

                #region COVE Customizacion CFDI

                Button btnEditValue;
                btnEditValue = (Button)e.Row.Cells[31].FindControl("btnEdit");
                if (this.hdnHabilitarCamposCOVE.Value == "0" && btnEditValue != null)
                    this.HabilitarCamposCOVE(IdInvoice);

                if (this.hdnHabilitarCamposCOVE.Value == "1" && btnEditValue != null)
                {
                    btnEditValue.Visible = true;
                    btnEditValue.Enabled = true;
                    btnEditValue.Style.Add("display", "inline");
                }

                #endregion
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
