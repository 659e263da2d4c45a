/*
 * Shows one invoice's landed cost grouped by concept in a popup page, either at invoice level
 * (landed cost rows plus a freight analysis grid) or at part level (per-detail rows). The
 * calculation method and invoice id are read from the query string until ViewState holds them.
 * FillLandedCost loads the invoice, stores its purchase flag and binds the grid for the selected
 * radio button. The RowDataBound handlers then turn each bound item into localized cell text and
 * client-side popup links. On the first request Page_Load selects invoice level; later radio
 * changes refill the page or redirect to the by-document view.
 */
namespace SupplyTrack.WEB.Forms
{
    using AjaxControlToolkit;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class Pop_LandedCostConcept : SupplyTrackPage
    {
        /// <summary>
        /// Calculation method passed to the landed cost finders and to the chart popup. ViewState
        /// wins; otherwise the query string value is trimmed, so "?Method= A " yields "A", and a
        /// missing parameter falls back to "P".
        /// </summary>
        protected string Method
        {
            get
            {
                string str = (string) this.ViewState["Method"];
                if (str == null)
                {
                    str = (Request.QueryString["Method"] ?? "P").Trim();
                }
                return str;
            }
            set
            {
                this.ViewState["Method"] = value;
            }
        }

        /// <summary>
        /// Invoice id normalized so that any non-positive value becomes -1: "IdInvoice=0" gives -1,
        /// and a missing parameter parses the "-1" default. A non-numeric query value makes
        /// int.Parse throw a FormatException.
        /// </summary>
        protected int IdInvoice
        {
            get
            {
                object obj2 = this.ViewState["IdInvoice"];
                if (obj2 == null)
                {
                    obj2 = int.Parse(Request.QueryString["IdInvoice"] ?? "-1");
                }
                int num = (int) obj2;
                return ((num > 0) ? num : -1);
            }
            set
            {
                this.ViewState["IdInvoice"] = (value > 0) ? value : -1;
            }
        }

        /// <summary>
        /// True until FillLandedCost stores the loaded invoice's Compra flag. It is kept in
        /// ViewState so the part-level row handler can read it while building chart links.
        /// </summary>
        protected bool PurchaseInvoice
        {
            get
            {
                object obj2 = this.ViewState["PurchaseInvoice"];
                if (obj2 == null)
                {
                    obj2 = true;
                }
                return (bool) obj2;
            }
            set
            {
                this.ViewState["PurchaseInvoice"] = value;
            }
        }

        /// <summary>
        /// Binds exactly one of the two views, chosen by rdbInvoiceLevel. When the invoice lookup
        /// returns no positive IdFactura, nothing is bound, but the table visibility below is still
        /// updated.
        /// </summary>
        protected void FillLandedCost()
        {
            FacturaBLL valuebll = new FacturaBLL(SupplyTrackPage.getLoginInfo());
            Factura factura = valuebll.Select(this.IdInvoice);
            if (factura.IdFactura > 0)
            {
                EntidadBLL valuebll2 = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                Entidad entidad = valuebll2.Select(factura.IdProveedor);
                this.lblInvoiceNumber.Text = factura.NumeroFactura;
                this.lblSupplier.Text = entidad.RazonSocial;
                // Set before any grid is bound, because grdInvoiceDetails_RowDataBound reads this
                // value for every row it builds.
                this.PurchaseInvoice = factura.Compra;
                if (this.rdbInvoiceLevel.Checked)
                {
                    LandedCostBLL valuebll3 = new LandedCostBLL(SupplyTrackPage.getLoginInfo());
                    LandedCostFinder finder = new LandedCostFinder {
                        IdInvoice = this.IdInvoice,
                        CalculationMethod = this.Method
                    };
                    IList<LandedCost> list = valuebll3.SelectByConcept(finder);
                    this.grdInvoiceLevel.DataSource = list;
                    this.grdInvoiceLevel.DataBind();
                    FreightAnalysisBLL valuebll4 = new FreightAnalysisBLL(SupplyTrackPage.getLoginInfo());
                    FreightAnalysisFinder finder2 = new FreightAnalysisFinder {
                        IdInvoice = this.IdInvoice,
                        Culture = SupplyTrackPage.getLoginInfo().Culture
                    };
                    IList<FreightAnalysis> list2 = valuebll4.Select(finder2);
                    this.grdFreightAnalysis.DataSource = list2;
                    this.grdFreightAnalysis.DataBind();
                }
                else
                {
                    LandedCostDetailBLL valuebll5 = new LandedCostDetailBLL(SupplyTrackPage.getLoginInfo());
                    LandedCostDetailFinder finder3 = new LandedCostDetailFinder {
                        IdInvoice = this.IdInvoice,
                        CalculationMethod = this.Method,
                        ByConcept = true
                    };
                    IList<LandedCostDetail> list3 = valuebll5.Select(finder3);
                    this.grdInvoiceDetails.DataSource = list3;
                    this.grdInvoiceDetails.DataBind();
                }
            }
            // Visibility follows the radio buttons whether or not data was found, so switching
            // views always hides the other table.
            this.tblInvoiceLevel.Visible = this.rdbInvoiceLevel.Checked;
            this.tblPartLevel.Visible = this.rdbPartLevel.Checked;
        }

        /// <summary>
        /// Rows of the nested BL grid inside an InternationalFreight row each open their own
        /// transport document popup.
        /// </summary>
        protected void grdBL_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                DocumentoTransporte dataItem = e.Row.DataItem as DocumentoTransporte;
                LinkButton button = (LinkButton) e.Row.FindControl("lkbDocument");
                button.OnClientClick = SupplyTrack.WEB.Scripts.Script.BLPopUpLink(dataItem.IdDocumentoTransporte);
            }
        }

        protected void grdInvoiceDetails_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LandedCostDetail dataItem = e.Row.DataItem as LandedCostDetail;
                Button button = (Button) e.Row.FindControl("btnChart");
                // Method comes from the query string, so it is JavaScript-encoded before being
                // placed in client script. The purchase flag is sent as "1" or "0".
                button.OnClientClick = SupplyTrack.WEB.Scripts.Script.LandedCostDetailChartConceptPopUpLink(this.IdInvoice, dataItem.IdInvoiceDetail, HttpUtility.JavaScriptStringEncode(this.Method), this.PurchaseInvoice ? "1" : "0");
            }
        }

        protected void grdFreightAnalysis_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                FreightAnalysis dataItem = e.Row.DataItem as FreightAnalysis;
                // Type is used as a resource key. An unknown key makes GetString return null,
                // which leaves the cell empty.
                e.Row.Cells[0].Text = Resources.SupplyTrack.ResourceManager.GetString(dataItem.Type);
            }
        }

        /// <summary>
        /// Runs after binding, just before rendering, so it works on the final row cells. Columns
        /// 0, 3 and 4 are passed as a comma-separated index list.
        /// </summary>
        protected void grdInvoiceLevel_PreRender(object sender, EventArgs e)
        {
            SupplyTrackPage.MergeRows(this.grdInvoiceLevel, "0,3,4");
        }

        protected void grdInvoiceLevel_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            switch (e.Row.RowType)
            {
                case DataControlRowType.DataRow:
                {
                    LandedCost dataItem = e.Row.DataItem as LandedCost;
                    // DocumentName and PaymentType are resource keys, and their localized text
                    // replaces the raw values in cells 5 and 10.
                    e.Row.Cells[5].Text = Resources.SupplyTrack.ResourceManager.GetString(dataItem.DocumentName);
                    e.Row.Cells[10].Text = Resources.SupplyTrack.ResourceManager.GetString(dataItem.PaymentType);
                    // Only origin codes 1, 2 and 3 are translated. Any other value leaves cell 6
                    // as bound.
                    switch (dataItem.OriginCharge)
                    {
                        case 1:
                            e.Row.Cells[6].Text = Resources.SupplyTrack.ForeignMaterials;
                            break;

                        case 2:
                            e.Row.Cells[6].Text = Resources.SupplyTrack.ForeignCharges;
                            break;

                        case 3:
                            e.Row.Cells[6].Text = Resources.SupplyTrack.DomesticCharges;
                            break;
                    }
                    // The BL header inside the row's nested template is shown only when the row
                    // carries BL entries.
                    e.Row.FindControl("foBL").FindControl("headerBL").Visible = dataItem.LstBL.Count > 0;
                    LinkButton button = (LinkButton) e.Row.FindControl("lkbDocument");
                    // Each document kind opens its own popup for IdDocument. A name not listed
                    // here leaves the link without a client click.
                    switch (dataItem.DocumentName)
                    {
                        case "Materials":
                            button.OnClientClick = SupplyTrack.WEB.Scripts.Script.InvoicePopUpLink(dataItem.IdDocument);
                            break;

                        case "Insurance":
                            button.OnClientClick = SupplyTrack.WEB.Scripts.Script.InsurancePopUpLink(dataItem.IdDocument);
                            break;

                        case "InternationalFreight":
                            // Freight with no BL list links straight to the document. With BLs,
                            // the link text becomes the BL master label and the nested grid is
                            // shown instead, so each BL gets its own link through
                            // grdBL_RowDataBound.
                            if (dataItem.LstBL.Count == 0)
                            {
                                button.OnClientClick = SupplyTrack.WEB.Scripts.Script.BLPopUpLink(dataItem.IdDocument);
                            }
                            else
                            {
                                button.Text = Resources.SupplyTrack.BLMaster;
                                ((GridView) e.Row.FindControl("foBL").FindControl("grdBL")).Visible = true;
                            }
                            break;

                        case "InternationalWarehouse":
                            button.OnClientClick = SupplyTrack.WEB.Scripts.Script.ReceptionPopUpLink(dataItem.IdDocument);
                            break;

                        case "ImportExportDuties":
                            button.OnClientClick = SupplyTrack.WEB.Scripts.Script.ImportExportDocumentPopUpLink(dataItem.IdDocument);
                            break;

                        case "DomesticFreight":
                            button.OnClientClick = SupplyTrack.WEB.Scripts.Script.BLPopUpLink(dataItem.IdDocument);
                            break;

                        case "CargoRelease":
                            button.OnClientClick = SupplyTrack.WEB.Scripts.Script.CargoReleasePopUpLink(dataItem.IdDocument);
                            break;
                    }
                    LinkButton button2 = (LinkButton) e.Row.FindControl("lkbBill");
                    // With a linked bill id, the bill link opens the invoice popup and is styled
                    // red when AuditSCM is set. This break leaves the outer switch and skips the
                    // plain-text fallback. Without a bill id, cell 9 shows only the stored invoice
                    // number.
                    if (dataItem.IdInvoice > 0)
                    {
                        button2.OnClientClick = SupplyTrack.WEB.Scripts.Script.InvoicePopUpLink(dataItem.IdInvoice);
                        if (dataItem.AuditSCM)
                        {
                            button2.CssClass = "LinkUnderlineRed";
                        }
                        break;
                    }
                    e.Row.Cells[9].Text = dataItem.InvoiceNumber;
                    break;
                }
                case DataControlRowType.Footer:
                    // The footer repeats the column 4 text of the last row in the grid's Rows
                    // collection.
                    e.Row.Cells[4].Text = this.grdInvoiceLevel.Rows[this.grdInvoiceLevel.Rows.Count - 1].Cells[4].Text;
                    break;
            }
        }

        /// <summary>
        /// Binds purchase invoice items so their document link opens the invoice popup for
        /// IdFactura.
        /// </summary>
        protected void grdInvoiceSCM_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                FacturaCompra dataItem = e.Row.DataItem as FacturaCompra;
                LinkButton button = (LinkButton) e.Row.FindControl("lkbSCMDocument");
                button.OnClientClick = SupplyTrack.WEB.Scripts.Script.InvoicePopUpLink(dataItem.IdFactura);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is caught and turned into a message in
            // lblErrors. Any other exception propagates.
            try
            {
                // Data is loaded only on the first request. Later postbacks rely on the radio
                // button handlers to refill the page, and on ViewState to keep the bound grids.
                if (!this.IsPostBack)
                {
                    this.rdbInvoiceLevel.Checked = true;
                    this.FillLandedCost();
                }
            }
            catch (SupplyTrackValidationException exception)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(exception.Message);
            }
        }

        protected void rdbByDocument_CheckedChanged(object sender, EventArgs e)
        {
            // Leaves this page for the by-document view, passing only the normalized IdInvoice.
            // The true argument ends the current response.
            base.Response.Redirect("Pop_LandedCost.aspx?IdInvoice=" + this.IdInvoice.ToString(), true);
        }

        /// <summary>
        /// Each level switch reloads the invoice and rebinds the view for the newly checked button.
        /// </summary>
        protected void rdbInvoiceLevel_CheckedChanged(object sender, EventArgs e)
        {
            this.FillLandedCost();
        }

        protected void rdbPartLevel_CheckedChanged(object sender, EventArgs e)
        {
            this.FillLandedCost();
        }

        protected RadioButton rdbByConcept;
        protected RadioButton rdbByDocument;
        protected RadioButton rdbInvoiceLevel;
        protected RadioButton rdbPartLevel;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Label lblInvoiceNumber;
        protected Label lblSupplier;
        protected GridView grdFreightAnalysis;
        protected GridView grdInvoiceDetails;
        protected GridView grdInvoiceLevel;
        protected HtmlTable tblInvoiceLevel;
        protected HtmlTable tblPartLevel;
        protected Label lblErrors;
        protected Panel pnlPopup;
        protected ScriptManager scriptManager;
        protected UpdatePanel updLandedCost;
        protected UpdatePanel updOptions;
    }
}
