using System;
using System.Collections;
using System.Collections.Generic;
using Brimelor.Shared.Enums;
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using Resources;
using System.Web.UI;
using System.Data;
using CrystalDecisions.Shared;
using SupplyTrack.Criterial;
using System.Web.UI.WebControls;
using TalmeRo.eHub.Common;
using System.Drawing;
#if false // namespaces no part or package provides; nothing in this file uses them
using SupplyTrack.WEB.Objects;
using SupplyTrack.WEB.Shared;
#endif

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        #region Methods

        #region Evento grdPurchaseInvoiceServiceItems()
        /// <summary>
        /// grdPurchaseInvoiceServiceItems_RowDataBound
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPurchaseInvoiceServiceItems_RowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            try
            {
                switch (e.Row.RowType)
                {
                    case Obout.Grid.GridRowType.DataRow:
                        DataRowView drvRow = e.Row.DataItem as DataRowView;// your original user type from database
                        string url = "../../Formas/CatServicios.aspx?IdServicio=" + drvRow.Row["IdServicio"];
                        Decimal amountTotal = Convert.ToDecimal(string.Format("{0:N5}", drvRow["Importe"]));
                        Decimal totalCargoExtra = Convert.ToDecimal(string.Format("{0:N5}", drvRow["TotalCargoExtra"]));
                        Decimal totalCargoExtraBL = Convert.ToDecimal(string.Format("{0:N5}", drvRow["TotalCargoExtraBL"]));

                        string tipoPago = drvRow["TipoPago"].ToString();
                        string serviceName = drvRow["Name"].ToString();

                        quantity = quantity + Convert.ToDecimal(string.Format("{0:N5}", drvRow["Cantidad"]));
                        unitaryPrice = unitaryPrice + Convert.ToDecimal(string.Format("{0:N5}", drvRow["PrecioUnitario"]));
                        amount = amount + Convert.ToDecimal(string.Format("{0:N5}", drvRow["Importe"]));
                        taxes = taxes + Convert.ToDecimal(string.Format("{0:N5}", drvRow["Impuesto"]));
                        totalG = totalG + Convert.ToDecimal(string.Format("{0:N5}", drvRow["Total"]));
                        totalOriginal = totalOriginal + Convert.ToDecimal(string.Format("{0:N5}", drvRow["TotalServiceCurrency"]));
                        totalEstimated = totalEstimated + totalCargoExtraBL;

                        var paramvalue = Convert.ToDecimal(drvRow["TotalServiceCurrency"]) == 0 ? 1 : amountTotal / Convert.ToDecimal(drvRow["TotalServiceCurrency"]);
                        var totalConvert = totalCargoExtraBL * paramvalue;
                        var totalResta = (Convert.ToDecimal(drvRow["TotalServiceCurrency"]) - (totalCargoExtraBL == 0 ? Convert.ToDecimal(drvRow["TotalServiceCurrency"]) : totalCargoExtraBL));
                        var totalDif = amountTotal - totalConvert;
                        CompraDPrecio += Convert.ToDecimal(string.Format("{0:N5}", drvRow["PrecioUnitarioOCD"]));
                        CompraDCantidad += Convert.ToDecimal(string.Format("{0:N5}", drvRow["CantidadOCD"]));

                        var resultprecioOCD = Convert.ToDecimal(string.Format("{0:N5}", drvRow["PrecioUnitarioOCD"]));
                        var resultCantidadOCD = Convert.ToDecimal(string.Format("{0:N5}", drvRow["CantidadOCD"]));

                        var resultprecioRS = Convert.ToDecimal(string.Format("{0:N5}", drvRow["PrecioUnitario"]));
                        var resultCantidadRS = Convert.ToDecimal(string.Format("{0:N5}", drvRow["Cantidad"]));

                        var resultTotalRS = Convert.ToDecimal(string.Format("{0:N5}", drvRow["Total"]));
                        var resultAmountRS = Convert.ToDecimal(string.Format("{0:N5}", drvRow["Importe"]));


                        var resultprecio = resultprecioOCD - resultprecioRS;
                        var resultCantidad = resultCantidadOCD - resultCantidadRS;

                        var resultMutiply = resultprecioOCD * resultCantidadOCD;

                        if (amountTotal != totalCargoExtraBL) //Si el cargo extra no es igual al importe en moneda factura agregamos alerta a los BLs relacionados
                            ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedBLs")).CssClass = "LinkRedBLGrid";

                        //Mostramos diferencia entre los importe en monera factura y el importe proveido por la Bussiness Unit
                        Color colorDiferencia = totalResta > 0 ? Color.Red : (totalResta < 0 ? Color.Blue : Color.Black);
                        e.Row.Cells[1].ForeColor = colorDiferencia;// Getting cell value
                        ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[3].FindControl("lnkService")).Attributes.Add("style", "text-align: left; color:" + colorDiferencia.Name + "; text-decoration:underline;");
                        ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[6].FindControl("lnkQuotation")).Attributes.Add("style", "text-align: left; color:" + colorDiferencia.Name + "; text-decoration:underline;");
                        ((System.Web.UI.WebControls.Label)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[12].FindControl("lblTotalServiceDetail")).Attributes.Add("style", "text-align: right; color:" + colorDiferencia.Name + "; text-decoration:underline;");

                        if (drvRow["IdQuotation"].ToString() == string.Empty)//Si no tiene cotiza disabled
                        {
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[6].FindControl("lnkQuotation")).Value = Resources.SupplyTrack.NotAvailable;
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[6].FindControl("lnkQuotation")).Attributes.Add("style", "text-align:left; color:Red;");
                        }
                        else//Si tiene cotiza mostramos link para ir a la cotizacion
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[6].FindControl("lnkQuotation")).Attributes.Add("onclick", "javascript:OpenQuotation(" + drvRow["IdQuotation"].ToString() + ");");

                        if (serviceName != "DTA" && serviceName != "CNT" && serviceName != "PVR" && serviceName != "IVA" && serviceName!="PRV")
                        {
                            if (SCM)
                            {
                                var typeTransport = ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[25].Text != null ? ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[25].Text : string.Empty;

                                if (typeTransport == "A")
                                {
                                    colorDiferencia = (resultprecio < 0) ? Color.Red : (resultprecio > 0 ? Color.Blue : Color.Black);
                                    ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[8].Style.Add("color", colorDiferencia.Name);// Getting cell value
                                }
                                else
                                {
                                    colorDiferencia = (resultprecio < 0) ? Color.Red : (resultprecio > 0 ? Color.Blue : Color.Black);
                                    ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[8].Style.Add("color", colorDiferencia.Name);// Getting cell value

                                    colorDiferencia = (resultCantidad < 0) ? Color.Black : (resultCantidad > 0 ? Color.Black : Color.Black);
                                    ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[7].Style.Add("color", colorDiferencia.Name);// Getting cell value

                                    colorDiferencia = (resultMutiply < resultAmountRS) ? Color.Red : (resultMutiply > resultAmountRS ? Color.Blue : Color.Black);
                                    ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[9].Style.Add("color", colorDiferencia.Name);// Getting cell value
                                }

                            }
                            else
                            {
                                colorDiferencia = (resultprecio < 0) ? Color.Red : (resultprecio > 0 ? Color.Blue : Color.Black);
                                ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[8].Style.Add("color", colorDiferencia.Name);
                                colorDiferencia = (resultCantidad < 0) ? Color.Black : (resultCantidad > 0 ? Color.Black : Color.Black);
                                ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[7].Style.Add("color", colorDiferencia.Name);
                                colorDiferencia = (resultMutiply < resultAmountRS) ? Color.Red : (resultMutiply > resultAmountRS ? Color.Blue : Color.Black);
                                ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[9].Style.Add("color", colorDiferencia.Name);// Getting cell value
                            }
                        }

                        if (drvRow["Observaciones"].ToString() != string.Empty)
                        {
                            ((System.Web.UI.WebControls.Image)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("imgNotes")).ToolTip = drvRow["Observaciones"].ToString();
                            ((System.Web.UI.WebControls.Image)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("imgNotes")).Visible = true;
                        }
                        else
                            ((System.Web.UI.WebControls.Image)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("imgNotes")).Visible = false;

                        IList<DocumentoTransporte> lstTransportDocuments = drvRow["DocumentosTransporte"] as IList<DocumentoTransporte>;
                        Button btnRelatedBLs = ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedBLs"));

                        if (lstTransportDocuments == null || lstTransportDocuments.Count == 0)
                            btnRelatedBLs.Visible = false;
                        else
                        {
                            if (lstTransportDocuments.Count == 1)
                            {
                                var linkButtonRelatedBL = ((System.Web.UI.WebControls.LinkButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("lkbRelatedBL"));
                                btnRelatedBLs.Visible = false;
                                linkButtonRelatedBL.Visible = true;
                                assignBLLinkAttribute(linkButtonRelatedBL, lstTransportDocuments[0]);
                            }
                            else
                            {
                                System.Web.UI.WebControls.Panel pnlRelatedBLs = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("pnlRelatedBLs"));
                                System.Web.UI.WebControls.GridView grdRelatedBLs = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("grdRelatedBLs"));

                                btnRelatedBLs.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedBLs.ClientID + "," + pnlRelatedBLs.ClientID + ")");

                                grdRelatedBLs.DataSource = lstTransportDocuments;
                                grdRelatedBLs.DataBind();
                            }
                        }

                        IList lstTPSInvoices = drvRow["lstTPSInvoice"] as IList;
                        if (lstTPSInvoices == null || lstTPSInvoices.Count == 0)
                        {
                            ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedTPSInvoices")).Visible = false;
                        }
                        else
                        {
                            System.Web.UI.WebControls.Button btnRelatedTpsServiceItemInvoices = ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedTPSInvoices"));
                            System.Web.UI.WebControls.Panel pnlRelatedTpsServiceItemnvoices = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("pnlRelatedTPSInvoices"));
                            System.Web.UI.WebControls.GridView grdRelatedTpsServiceItemInvoices = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("grdRelatedTPSInvoices"));

                            btnRelatedTpsServiceItemInvoices.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedTpsServiceItemInvoices.ClientID + "," + pnlRelatedTpsServiceItemnvoices.ClientID + ")");

                            grdRelatedTpsServiceItemInvoices.DataSource = lstTPSInvoices;
                            grdRelatedTpsServiceItemInvoices.DataBind();
                        }

                        IList<FacturaCompra> lstInvoices = drvRow["FacturasCompra"] as IList<FacturaCompra>;
                        System.Web.UI.WebControls.Button btnRelatedInvoices = ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedInvoices"));
                        if (lstInvoices == null || lstInvoices.Count == 0)
                            btnRelatedInvoices.Visible = false;
                        else
                        {
                            if (lstInvoices.Count == 1)
                            {
                                var linkButtonRelatedInvoices = ((System.Web.UI.WebControls.LinkButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("lkbRelatedInvoice"));
                                btnRelatedInvoices.Visible = false;
                                linkButtonRelatedInvoices.Visible = true;
                                assignInvoiceLinkAttribute(linkButtonRelatedInvoices, lstInvoices[0]);
                            }
                            else
                            {
                                System.Web.UI.WebControls.Panel pnlRelatedInvoices = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("pnlRelatedInvoices"));
                                System.Web.UI.WebControls.GridView grdRelatedInvoices = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("grdRelatedInvoices"));

                                btnRelatedInvoices.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedInvoices.ClientID + "," + pnlRelatedInvoices.ClientID + ")");

                                grdRelatedInvoices.DataSource = lstInvoices;
                                grdRelatedInvoices.DataBind();
                            }
                        }

                        IList<Pedimento> lstPedimentos = drvRow["Pedimentos"] as IList<Pedimento>;
                        Button btnRelatedPedimento = ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedPedimento"));

                        if (lstPedimentos == null || lstPedimentos.Count == 0)
                            btnRelatedPedimento.Visible = false;
                        else
                        {
                            if (lstPedimentos.Count == 1)
                            {
                                var linkButtonRelatedPedimento = ((System.Web.UI.WebControls.LinkButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("lkbRelatedPedimento"));
                                btnRelatedPedimento.Visible = false;
                                linkButtonRelatedPedimento.Visible = true;
                                assignPedimentoLinkAttribute(linkButtonRelatedPedimento, lstPedimentos[0]);
                            }
                            else
                            {
                                System.Web.UI.WebControls.Panel pnlRelatedPedimento = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("pnlRelatedPedimento"));
                                System.Web.UI.WebControls.GridView grdRelatedPedimento = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("grdRelatedPedimento"));

                                btnRelatedPedimento.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedPedimento.ClientID + "," + pnlRelatedPedimento.ClientID + ")");

                                grdRelatedPedimento.DataSource = lstPedimentos;
                                grdRelatedPedimento.DataBind();
                            }
                        }

                        IList<PedimentoImpo> lstPedimentos2 = drvRow["PedimentosImpo"] as IList<PedimentoImpo>;
                        Button btnRelatedImportForms = ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedImportForms"));

                        if (lstPedimentos2 == null || lstPedimentos2.Count == 0)
                            btnRelatedImportForms.Visible = false;
                        else
                        {
                            if (lstPedimentos2.Count == 1)
                            {
                                var linkButtonRelatedImportForms = ((System.Web.UI.WebControls.LinkButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("lkbRelatedImportForm"));
                                btnRelatedImportForms.Visible = false;
                                linkButtonRelatedImportForms.Visible = true;
                                assignImportLinkAttribute(linkButtonRelatedImportForms, lstPedimentos2[0]);
                            }
                            else
                            {
                                System.Web.UI.WebControls.Panel pnlRelatedImportForms = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("pnlRelatedImportForms"));
                                System.Web.UI.WebControls.GridView grdRelatedImportForms = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("grdRelatedImportForms"));

                                btnRelatedImportForms.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedImportForms.ClientID + "," + pnlRelatedImportForms.ClientID + ")");

                                grdRelatedImportForms.DataSource = lstPedimentos2;
                                grdRelatedImportForms.DataBind();
                            }
                        }

                        IList<PedimentoExpo> lstPedimentos3 = drvRow["PedimentosExpo"] as IList<PedimentoExpo>;
                        Button btnRelatedExportForms = ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedExportForms"));

                        if (lstPedimentos3 == null || lstPedimentos3.Count == 0)
                            btnRelatedExportForms.Visible = false;
                        else
                        {
                            if (lstPedimentos3.Count == 1)
                            {
                                var linkButtonRelatedExportForms = ((System.Web.UI.WebControls.LinkButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("lkbRelatedExportForm"));
                                btnRelatedExportForms.Visible = false;
                                linkButtonRelatedExportForms.Visible = true;
                                assignExportLinkAttribute(linkButtonRelatedExportForms, lstPedimentos3[0]);
                            }
                            else
                            {
                                System.Web.UI.WebControls.Panel pnlRelatedExportForms = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("pnlRelatedExportForms"));
                                System.Web.UI.WebControls.GridView grdRelatedExportForms = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("grdRelatedExportForms"));

                                btnRelatedExportForms.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedExportForms.ClientID + "," + pnlRelatedExportForms.ClientID + ")");

                                grdRelatedExportForms.DataSource = lstPedimentos3;
                                grdRelatedExportForms.DataBind();
                            }
                        }

                        IList<Reception> lstReceptions = drvRow["Receptions"] as IList<Reception>;
                        Button btnRelatedStorage = ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedStorage"));

                        if (lstReceptions == null || lstReceptions.Count == 0)
                            btnRelatedStorage.Visible = false;
                        else
                        {
                            if (lstReceptions.Count == 1)
                            {
                                var linkButtonRelatedStorage = ((System.Web.UI.WebControls.LinkButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("lkbRelatedStorage"));
                                btnRelatedStorage.Visible = false;
                                linkButtonRelatedStorage.Visible = true;
                                assignStorageLinkAttribute(linkButtonRelatedStorage, lstReceptions[0], int.Parse(Server.HtmlDecode(((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[18].Text).Trim()));
                            }
                            else
                            {
                                System.Web.UI.WebControls.Panel pnlRelatedStorage = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("pnlRelatedStorage"));
                                System.Web.UI.WebControls.GridView grdRelatedStorage = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("grdRelatedStorage"));

                                btnRelatedStorage.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedStorage.ClientID + "," + pnlRelatedStorage.ClientID + ")");

                                grdRelatedStorage.DataSource = lstReceptions;
                                grdRelatedStorage.DataBind();
                            }
                        }

                        IList<Insurance> lstInsurances = drvRow["LstInsurace"] as IList<Insurance>;
                        Button btnRelatedInsurances = ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedInsurances"));

                        if (lstInsurances == null || lstInsurances.Count == 0)
                            btnRelatedInsurances.Visible = false;
                        else
                        {
                            System.Web.UI.WebControls.Panel pnlRelatedInsurances = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("pnlRelatedInsurances"));
                            System.Web.UI.WebControls.GridView grdRelatedInsurances = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("grdRelatedInsurances"));

                            btnRelatedInsurances.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedInsurances.ClientID + "," + pnlRelatedInsurances.ClientID + ")");

                            grdRelatedInsurances.DataSource = lstInsurances;
                            grdRelatedInsurances.DataBind();
                        }

                        IList<CargoRelease> lstCargoRelease = drvRow["CargoReleases"] as IList<CargoRelease>;
                        Button btnRelatedCargoReleases = ((System.Web.UI.WebControls.Button)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnRelatedCargoReleases"));

                        if (lstCargoRelease == null || lstCargoRelease.Count == 0)
                            btnRelatedCargoReleases.Visible = false;
                        else
                        {
                            if (lstCargoRelease.Count == 1)
                            {
                                var linkButtonRelatedCargoReleases = ((System.Web.UI.WebControls.LinkButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("lkbRelatedCargoRelease"));
                                btnRelatedCargoReleases.Visible = false;
                                linkButtonRelatedCargoReleases.Visible = true;
                                assignCargoReleaseLinkAttribute(linkButtonRelatedCargoReleases, lstCargoRelease[0]);
                            }
                            else
                            {
                                System.Web.UI.WebControls.Panel pnlRelatedCargoReleases = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("pnlRelatedCargoReleases"));
                                System.Web.UI.WebControls.GridView grdRelatedCargoReleases = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("grdRelatedCargoReleases"));

                                btnRelatedCargoReleases.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedCargoReleases.ClientID + "," + pnlRelatedCargoReleases.ClientID + ")");

                                grdRelatedCargoReleases.DataSource = lstCargoRelease;
                                grdRelatedCargoReleases.DataBind();
                            }
                        }

                        var btnAttachedFiles = ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[15].FindControl("btnAttachedFiles"));

                        if (btnAttachedFiles != null)
                        {
                            btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + e.Row.Cells[18].Text + "," + DocumentGeneralType.PurchaseInvoice + ")");
                        }

                        var pnlAudit = ((System.Web.UI.WebControls.Panel)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[12].FindControl("pnlAudit"));
                        Label lblTotalDetail = ((System.Web.UI.WebControls.Label)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[12].FindControl("lblTotalServiceDetail"));
                        lblTotalDetail.Text = Convert.ToDecimal(drvRow["TotalServiceCurrency"]).ToString("N5");
                        lblTotalDetail.Attributes.Add("onmouseover", "cambia_hover(" + lblTotalDetail.ClientID + "," + pnlAudit.ClientID + ")");

                        var currency = new CatCurrencyBLL(getLoginInfo()).Select(int.Parse(cmbCurrency.SelectedValue));
                        var dtDetail = new DataTable();
                        dtDetail.Columns.Add(new DataColumn("Description", typeof(string)));
                        dtDetail.Columns.Add(new DataColumn("InvoiceValue", typeof(decimal)));
                        dtDetail.Columns.Add(new DataColumn("InvoiceCurrency", typeof(string)));
                        dtDetail.Columns.Add(new DataColumn("ServiceValue", typeof(decimal)));
                        dtDetail.Columns.Add(new DataColumn("ServiceCurrency", typeof(string)));

                        dtDetail.Rows.Add(Resources.SupplyTrack.Total + ":", amountTotal, currency.CodigoISO3, Convert.ToDecimal(drvRow["TotalServiceCurrency"]), drvRow["CurrencyName"]);
                        dtDetail.Rows.Add(Resources.SupplyTrack.EstimatedTotal + ":", totalConvert, currency.CodigoISO3, totalCargoExtraBL, drvRow["CurrencyName"]);
                        dtDetail.Rows.Add(Resources.SupplyTrack.Difference + ":", Math.Abs(totalDif), currency.CodigoISO3, Math.Abs(totalResta), drvRow["CurrencyName"]);

                        var grdAudit = ((System.Web.UI.WebControls.GridView)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[12].FindControl("grdAudit"));
                        grdAudit.DataSource = dtDetail;
                        grdAudit.DataBind();

                        grdAudit.Rows[2].Cells[1].ForeColor = colorDiferencia;
                        grdAudit.Rows[2].Cells[3].ForeColor = colorDiferencia;
                        grdAudit.Rows[2].CssClass = "GridRowAlternate_ST";

                        if (currency.IdCatalog.ToString() == drvRow["IdCurrency"].ToString())
                            grdAudit.Columns[4].Visible = grdAudit.Columns[3].Visible = false;
                        else
                            grdAudit.Columns[4].Visible = grdAudit.Columns[3].Visible = true;

                        var lstOrders = (List<OrdenDetalle>)((DataRowView)e.Row.DataItem).Row["lstRelatedOrderDetails"];

                        if (lstOrders.Count == 1)//Only one order related
                        {
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[2].FindControl("btnOrder")).Value = lstOrders[0].NumeroOrden;
                            var urlOrder = "../../formas/OrdenesCompra.aspx?Menu=0&TipoOrden=C&IdOrden=" + lstOrders[0].IdOrden.ToString();
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[2].FindControl("btnOrder")).Attributes.Add("onclick", "OpenPart('" + urlOrder + "')");
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[2].FindControl("btnOrder")).Visible = true;
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[2].FindControl("btnMultipleOrders")).Visible = false;

                            DateTime odt = !lstOrders[0].OrderDate.HasValue ? DateTime.MinValue : lstOrders[0].OrderDate.Value;
                            DateTime mdt = !lstOrders[0].ModificationDate.HasValue ? odt : lstOrders[0].ModificationDate.Value;
                            string modificationDate = string.Empty;
                            modificationDate = mdt.ToString(Resources.SupplyTrack.DateFormat);
                            ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[24].Text = modificationDate;
                            string orderDate = string.Empty;
                            orderDate = odt.ToString(Resources.SupplyTrack.DateFormat);
                            ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[23].Text = orderDate;
                        }
                        else if (lstOrders.Count > 1)//Multiple orders
                        {
                            var idOrders = string.Empty;
                            var numOrders = string.Empty;
                            string modificationDate = string.Empty;
                            string orderDate = string.Empty;
                            foreach (var order in lstOrders)
                            {
                                DateTime odt = !order.OrderDate.HasValue ? DateTime.MinValue : order.OrderDate.Value;
                                DateTime mdt = !order.ModificationDate.HasValue ? odt : order.ModificationDate.Value;
                                idOrders += order.IdOrden + "|";
                                numOrders += order.NumeroOrden + "|";
                                orderDate += odt.ToString(Resources.SupplyTrack.DateFormat) + "|";
                                modificationDate += mdt.ToString(Resources.SupplyTrack.DateFormat) + "|";
                            }
                            ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[0].Text = idOrders;
                            ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[1].Text = numOrders;
                            ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[23].Text = orderDate;
                            ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[24].Text = modificationDate;
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[2].FindControl("btnOrder")).Visible = false;
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[2].FindControl("btnMultipleOrders")).Visible = true;
                        }
                        else//No order related, hide buttons
                        {
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[2].FindControl("btnOrder")).Visible = false;
                            ((System.Web.UI.HtmlControls.HtmlInputButton)((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[2].FindControl("btnMultipleOrders")).Visible = false;
                        }

                        break;

                    case Obout.Grid.GridRowType.FooterRow:
                        ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[2].Text = "Total:";
                        ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[7].Text = quantity.ToString("N5");
                        ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[8].Text = unitaryPrice.ToString("N5");
                        ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[9].Text = amount.ToString("N5");
                        ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[10].Text = taxes.ToString("N5");
                        ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[11].Text = totalG.ToString("N5");
                        ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[12].Text = totalOriginal.ToString("N5");
                        ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells[14].Text = totalEstimated.ToString("N5");
                        foreach (TableCell cell in ((System.Web.UI.WebControls.TableRow)(e.Row)).Cells)
                            cell.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");

                        //Recalculo totales
                        quantity = unitaryPrice = amount = taxes = totalG = totalOriginal = totalEstimated = 0.0M;
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
