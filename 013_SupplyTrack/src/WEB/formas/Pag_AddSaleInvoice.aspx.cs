using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.ObjectQueries;
using SupplyTrack.Objects;
using SupplyTrack.ObjectQueries.OrderQueries;
using Resources;
using SupplyTrack.ObjectQueries.InventoryQueries;
using SupplyTrack.ObjectQueries.ExpInvoiceQueries;
using SupplyTrack.ObjectQueries.InvoiceQueries;
using SupplyTrack.Validators;
using SupplyTrack.ObjectQueries.OrderQueries.RepairUnitQueries;
using System.Web.UI;
using System.Web.UI.WebControls;
#if false // namespaces no part or package provides; nothing in this file uses them
using SupplyTrack.WEB.Utility;
#endif
using System.Web.UI.HtmlControls;
#if false
using SupplyTrack.WEB.Utility.Constants;
#endif
using SupplyTrack.Controller;
using SupplyTrack.Exceptions;
using System.Drawing;
using SupplyTrack.ObjectQueries.BillingQueries;
using Obout.Grid;
using SupplyTrack.Objects.Depot;
using SupplyTrack.Objects.FacturaTransporte;
using Obout.Window;
using SupplyTrack.Security;
using SupplyTrack.Controller.Inventories;
using SupplyTrack.ExternalServices.ExpInvoice;
using SupplyTrack.ExternalServices.FacturaTransporte;
#if false
using SupplyTrack.ExternalServices.Facturas;
using SupplyTrack.WEB.Utility.ItemTemplates.Navigation;
using SupplyTrack.Single.FacturaTransporte;
#endif

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {
        protected void grdPurchaseInvoiceServiceItems_RowDataBound(object sender, GridRowEventArgs e)
        {
            try
            {
                switch (e.Row.RowType)
                {
                    case GridRowType.DataRow:
                        DataRowView drv = e.Row.DataItem as DataRowView;
                        String strCommand = "../../Formas/CatServicios.aspx?IdServicio=" + drv.Row["IdServicio"];
                        Decimal OriginalEstimatedAmount = Convert.ToDecimal(string.Format("{0:0.##}", (drv["Importe"])));
                        Decimal RealEstimatedAmount = Convert.ToDecimal(string.Format("{0:0.##}", (drv["TotalCargoExtra"])));
                        Decimal RealEstimatedAmountBL = Convert.ToDecimal(string.Format("{0:0.##}", (drv["TotalCargoExtraBL"])));
                        String RowTypePayment = drv["TipoPago"].ToString();

                        quantity += Convert.ToDecimal(string.Format("{0:N5}", (drv["Cantidad"])));
                        unitaryPrice += Convert.ToDecimal(string.Format("{0:N5}", (drv["PrecioUnitario"])));
                        amount += Convert.ToDecimal(string.Format("{0:N5}", (drv["Importe"])));
                        taxes += Convert.ToDecimal(string.Format("{0:N5}", (drv["Impuesto"])));
                        totalG += Convert.ToDecimal(string.Format("{0:N5}", (drv["Total"])));
                        totalEstimated += RealEstimatedAmountBL;

                        if (OriginalEstimatedAmount != RealEstimatedAmountBL)
                            ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedBLs")).CssClass = "LinkRedBLGrid";

                        if (OriginalEstimatedAmount != RealEstimatedAmount)
                        {
                            ((TableRow)e.Row).Cells[1].ForeColor = System.Drawing.Color.Red;
                            ((HtmlInputButton)((TableRow)e.Row).Cells[2].FindControl("lnkService")).Attributes.Add("style", "text-align: left; color:Red; text-decoration:underline;");
                            ((HtmlInputButton)((TableRow)e.Row).Cells[5].FindControl("lnkQuotation")).Attributes.Add("style", "text-align: left; color:Red; text-decoration:underline;");
                            ((TableRow)e.Row).Cells[10].ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            ((TableRow)e.Row).Cells[1].ForeColor = System.Drawing.Color.Navy;
                            ((HtmlInputButton)((TableRow)e.Row).Cells[2].FindControl("lnkService")).Attributes.Add("style", "text-align: left; color:Navy; text-decoration:underline;");
                            ((HtmlInputButton)((TableRow)e.Row).Cells[5].FindControl("lnkQuotation")).Attributes.Add("style", "text-align: left; color:Navy; text-decoration:underline;");
                            ((TableRow)e.Row).Cells[10].ForeColor = System.Drawing.Color.Navy;
                        }

                        if ((RowTypePayment != "F") & (RowTypePayment != "Q"))
                        {
                            ((HtmlInputButton)((TableRow)e.Row).Cells[5].FindControl("lnkQuotation")).Value = Resources.SupplyTrack.NotAvailable;

                            ((HtmlInputButton)((TableRow)e.Row).Cells[5].FindControl("lnkQuotation")).Attributes.Add("style", "text-align:left; color:Red;");
                        }
                        else
                            ((HtmlInputButton)((TableRow)e.Row).Cells[5].FindControl("lnkQuotation")).Attributes.Add("onclick", "javascript:OpenQuotation(" + drv["IdQuotation"].ToString() + ");");

                        if (drv["Observaciones"].ToString() != String.Empty)
                        {
                            ((System.Web.UI.WebControls.Image)((TableRow)e.Row).Cells[12].FindControl("imgNotes")).ToolTip = drv["Observaciones"].ToString();
                            ((System.Web.UI.WebControls.Image)((TableRow)e.Row).Cells[12].FindControl("imgNotes")).Visible = true;
                        }
                        else
                            ((System.Web.UI.WebControls.Image)((TableRow)e.Row).Cells[12].FindControl("imgNotes")).Visible = false;

                        if ((drv["DocumentosTransporte"] is System.Collections.IList && (drv["DocumentosTransporte"] as System.Collections.IList).Count > 0))
                        {
                            Button btnRelatedBLs = ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedBLs"));
                            Panel pnlRelatedBLs = ((Panel)((TableRow)e.Row).Cells[12].FindControl("pnlRelatedBLs"));
                            GridView grdRelatedBLs = ((GridView)((TableRow)e.Row).Cells[12].FindControl("grdRelatedBLs"));

                            btnRelatedBLs.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedBLs.ClientID + "," + pnlRelatedBLs.ClientID + ")");

                            grdRelatedBLs.DataSource = (IList)drv["DocumentosTransporte"];
                            grdRelatedBLs.DataBind();

                            this.SetAttachedFilesButtonProperties(e.Row, "BL+TPS");
                        }
                        else
                            ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedBLs")).Visible = false;

                        if (drv["lstTPSInvoice"] is System.Collections.IList && (drv["lstTPSInvoice"] as System.Collections.IList).Count > 0)
                        {

                            Button btnRelatedTPSInvoices = ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedTPSInvoices"));
                            Panel pnlRelatedTPSInvoices = ((Panel)((TableRow)e.Row).Cells[12].FindControl("pnlRelatedTPSInvoices"));
                            GridView grdRelatedTPSInvoices = ((GridView)((TableRow)e.Row).Cells[12].FindControl("grdRelatedTPSInvoices"));

                            btnRelatedTPSInvoices.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedTPSInvoices.ClientID + "," + pnlRelatedTPSInvoices.ClientID + ")");

                            grdRelatedTPSInvoices.DataSource = (IList)drv["lstTPSInvoice"];
                            grdRelatedTPSInvoices.DataBind();
                        }
                        else
                            ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedTPSInvoices")).Visible = false;

                        if (drv["FacturasCompra"] is System.Collections.IList && (drv["FacturasCompra"] as System.Collections.IList).Count > 0)
                        {
                            Button btnRelatedInvoices = ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedInvoices"));
                            Panel pnlRelatedInvoices = ((Panel)((TableRow)e.Row).Cells[12].FindControl("pnlRelatedInvoices"));
                            GridView grdRelatedInvoices = ((GridView)((TableRow)e.Row).Cells[12].FindControl("grdRelatedInvoices"));

                            btnRelatedInvoices.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedInvoices.ClientID + "," + pnlRelatedInvoices.ClientID + ")");

                            grdRelatedInvoices.DataSource = (IList)drv["FacturasCompra"];
                            grdRelatedInvoices.DataBind();
                        }
                        else
                            ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedInvoices")).Visible = false;

                        if (drv["PedimentosImpo"] is System.Collections.IList && (drv["PedimentosImpo"] as System.Collections.IList).Count > 0)
                        {

                            Button btnRelatedImportForms = ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedImportForms"));
                            Panel pnlRelatedImportForms = ((Panel)((TableRow)e.Row).Cells[12].FindControl("pnlRelatedImportForms"));
                            GridView grdRelatedImportForms = ((GridView)((TableRow)e.Row).Cells[12].FindControl("grdRelatedImportForms"));

                            btnRelatedImportForms.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedImportForms.ClientID + "," + pnlRelatedImportForms.ClientID + ")");

                            grdRelatedImportForms.DataSource = (IList)drv["PedimentosImpo"];
                            grdRelatedImportForms.DataBind();

                            this.SetAttachedFilesButtonProperties(e.Row, "PIMPO");
                        }
                        else
                            ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedImportForms")).Visible = false;

                        if (drv["PedimentosExpo"] is System.Collections.IList && (drv["PedimentosExpo"] as System.Collections.IList).Count > 0)
                        {

                            Button btnRelatedExportForms = ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedExportForms"));
                            Panel pnlRelatedExportForms = ((Panel)((TableRow)e.Row).Cells[12].FindControl("pnlRelatedExportForms"));
                            GridView grdRelatedExportForms = ((GridView)((TableRow)e.Row).Cells[12].FindControl("grdRelatedExportForms"));

                            btnRelatedExportForms.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedExportForms.ClientID + "," + pnlRelatedExportForms.ClientID + ")");

                            grdRelatedExportForms.DataSource = (IList)drv["PedimentosExpo"];
                            grdRelatedExportForms.DataBind();

                            this.SetAttachedFilesButtonProperties(e.Row, "PEXPO");
                        }
                        else
                            ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedExportForms")).Visible = false;

                        if (drv["Receptions"] is System.Collections.IList && (drv["Receptions"] as System.Collections.IList).Count > 0)
                        {

                            Button btnRelatedStorage = ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedStorage"));
                            Panel pnlRelatedStorage = ((Panel)((TableRow)e.Row).Cells[12].FindControl("pnlRelatedStorage"));
                            GridView grdRelatedStorage = ((GridView)((TableRow)e.Row).Cells[12].FindControl("grdRelatedStorage"));

                            btnRelatedStorage.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedStorage.ClientID + "," + pnlRelatedStorage.ClientID + ")");

                            grdRelatedStorage.DataSource = (IList)drv["Receptions"];
                            grdRelatedStorage.DataBind();

                            this.SetAttachedFilesButtonProperties(e.Row, "WH+TPS");
                        }
                        else
                            ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedStorage")).Visible = false;

                        if (drv["LstInsurace"] is System.Collections.IList && (drv["LstInsurace"] as System.Collections.IList).Count > 0)
                        {

                            Button btnRelatedInsurances = ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedInsurances"));
                            Panel pnlRelatedInsurances = ((Panel)((TableRow)e.Row).Cells[12].FindControl("pnlRelatedInsurances"));
                            GridView grdRelatedInsurances = ((GridView)((TableRow)e.Row).Cells[12].FindControl("grdRelatedInsurances"));

                            btnRelatedInsurances.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedInsurances.ClientID + "," + pnlRelatedInsurances.ClientID + ")");

                            grdRelatedInsurances.DataSource = (IList)drv["LstInsurace"];
                            grdRelatedInsurances.DataBind();
                        }
                        else
                            ((Button)((TableRow)e.Row).Cells[12].FindControl("btnRelatedInsurances")).Visible = false;
                        break;

                    case GridRowType.Footer:

                        ((TableRow)e.Row).Cells[2].Text = "Total:";
                        ((TableRow)e.Row).Cells[6].Text = quantity.ToString("N5");
                        ((TableRow)e.Row).Cells[7].Text = unitaryPrice.ToString("N5");
                        ((TableRow)e.Row).Cells[8].Text = amount.ToString("N5");
                        ((TableRow)e.Row).Cells[9].Text = taxes.ToString("N5");
                        ((TableRow)e.Row).Cells[10].Text = totalG.ToString("N5");
                        ((TableRow)e.Row).Cells[11].Text = totalEstimated.ToString("N5");

                        foreach (TableCell cell in ((TableRow)e.Row).Cells)
                            cell.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");

                        this.quantity = this.unitaryPrice = this.amount = this.taxes = this.totalG = this.totalEstimated = 0.0M;
                        break;


                    default:
                        break;
                }
            }
            catch (SupplyTrackValidationException supplyEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(supplyEx.Message);
            }
        }

        protected void grdRelatedBLs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    DocumentoTransporte documentoTransporte = e.Row.DataItem as DocumentoTransporte;

                    if (documentoTransporte.IdDocumentoTransporte > 0)
                        ((LinkButton)e.Row.FindControl("lkbRelatedBL"))
                            .OnClientClick = "window.open('../../formas/DocumentoTransporte.aspx?Menu=0&IdDocumentoTransporte=" + documentoTransporte.IdDocumentoTransporte.ToString()
                                           + "&IdTipoTransporte=" + documentoTransporte.IdTipoTransporte.ToString()
                                           + "', 'relatedBLWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
                    else
                        ((LinkButton)e.Row.FindControl("lkbRelatedBL")).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException supplyEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(supplyEx.Message);
            }
        }

        protected void grdRelatedInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    FacturaCompra facturaCompra = e.Row.DataItem as FacturaCompra;

                    if (facturaCompra.IdFactura > 0)
                        ((LinkButton)e.Row.FindControl("lkbRelatedInvoice"))
                            .OnClientClick = "window.open('Pag_AddPurchaseInvoice.aspx?MasterType=pop&ReadOnly=1&IdInvoice=" + facturaCompra.IdFactura.ToString()
                                           + "', 'relatedInvoicePopUp', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                    else
                        ((LinkButton)e.Row.FindControl("lkbRelatedInvoice")).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException supplyEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(supplyEx.Message);
            }
        }

        protected void grdRetentions_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if ((e.Row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                {
                    DropDownList ddlGrdRetention = e.Row.FindControl("ddlGrdRetention") as DropDownList;
                    Fill_Retentions(ddlGrdRetention);
                    ddlGrdRetention.SelectedValue = (e.Row.DataItem as RelRetentionInvoice).IdRetention.ToString();
                }
            }
        }

        protected void grdRelatedTPSInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    TPSInvoice tpsInvoice = e.Row.DataItem as TPSInvoice;

                    if (tpsInvoice.IdTPSInvoice > 0)
                        ((LinkButton)e.Row.FindControl("lkbRelatedTPSInvoice"))
                            .OnClientClick = "window.open('Pag_AddTPSInvoice.aspx?TPSKey=" + tpsInvoice.IdTPSInvoice.ToString()
                                           + "&Pop=True', 'relatedTPSWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                    else
                        ((LinkButton)e.Row.FindControl("lkbRelatedTPSInvoice")).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException supplyEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(supplyEx.Message);
            }
        }

        protected void grdRelatedInsurances_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Insurance insurance = e.Row.DataItem as Insurance;

                    if (insurance.IdInsurance > 0)
                        ((LinkButton)e.Row.FindControl("lkbRelatedInsurance"))
                            .OnClientClick = "window.open('Pag_AddInsurance.aspx?Pop=True&InsuranceKey=" + insurance.IdInsurance.ToString()
                                           + "', 'relatedInsurancePopUp', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                    else
                        ((LinkButton)e.Row.FindControl("lkbRelatedInsurance")).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException supplyEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(supplyEx.Message);
            }
        }

        protected void grdRelatedImportForms_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    PedimentoImpo pedimento = e.Row.DataItem as PedimentoImpo;

                    if (pedimento.IdPrepedimento > 0)
                        ((LinkButton)e.Row.FindControl("lkbRelatedImportForm"))
                            .OnClientClick = "window.open('../../formas/Prepedimento.aspx?OcultarCampos=1&IdTipoOperacion=1&IdPrepedimento=" + pedimento.IdPrepedimento.ToString()
                                           + "', 'relatedImportFormWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                    else
                        ((LinkButton)e.Row.FindControl("lkbRelatedImportForm")).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException supplyEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(supplyEx.Message);
            }
        }

        protected void grdRelatedExportForms_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    PedimentoExpo pedimento = e.Row.DataItem as PedimentoExpo;

                    if (pedimento.IdPrepedimento > 0)
                        ((LinkButton)e.Row.FindControl("lkbRelatedExportForm"))
                            .OnClientClick = "window.open('../../formas/Prepedimento.aspx?OcultarCampos=1&IdTipoOperacion=2&IdPrepedimento=" + pedimento.IdPrepedimento.ToString()
                                           + "', 'relatedExportFormWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                    else
                        ((LinkButton)e.Row.FindControl("lkbRelatedExportForm")).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException supplyEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(supplyEx.Message);
            }
        }


        protected void grdRelatedStorage_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow gRow = e.Row;
                GridRow row = gRow.NamingContainer.NamingContainer.NamingContainer.NamingContainer as GridRow;

                if (gRow.RowType == DataControlRowType.DataRow)
                {
                    Reception reception = e.Row.DataItem as Reception;

                    if (reception.IdReception > 0)
                        ((LinkButton)e.Row.FindControl("lkbRelatedStorage"))
                            .OnClientClick = "window.open('Pop_ViewInvoicedReceptionDetails.aspx?IdServiceInvoiceDetail=" + Server.HtmlDecode(row.Cells[15].Text).Trim() + "&IdReception=" + reception.IdReception.ToString()
                                           + "', 'relatedStorageWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=860,height=400'); return false;";
                    else
                        ((LinkButton)e.Row.FindControl("lkbRelatedStorage")).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException supplyEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(supplyEx.Message);
            }
        }

        protected void btnGoBackRU_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect("~/formas/AgregarPartesRU.aspx?Factura=" + hdnFactura.Value + "&UM=" + hdnUM.Value + "&IdRecepcion=" + hdnIdRecepcion.Value, true);
            }
            catch (SupplyTrackValidationException supplyEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(supplyEx.Message);
            }
            
        }
    }
}
