/*
 * Shows the landed cost breakdown of one invoice, chosen by the IdInvoice query value. It has two
 * views: per document at invoice level, with a freight analysis grid, or per invoice line at part
 * level. FillLandedCost loads the invoice and binds whichever grid the level radio buttons select,
 * and the radio handlers call it again on postback. Each RowDataBound handler turns stored keys
 * into localized text and wires link buttons to client-side popup scripts. PreRender merges cells
 * of the invoice level grid once all rows exist. Method, IdInvoice and PurchaseInvoice are kept in
 * ViewState, with query string or fixed fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Resources;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Objects.Others;
using Brimelor.Shared.Exceptions;

namespace SupplyTrack.WEB.Forms {
    public partial class Pop_LandedCost : SupplyTrackPage {
        /// <summary>
        /// Calculation method passed to both landed cost queries and to the chart and concept page
        /// links. A ViewState value wins; otherwise the query string is read again on every access,
        /// so a request without Method gives "P" and " A " gives "A".
        /// </summary>
        protected string Method {
            get {
                object method = this.ViewState[ "Method" ];
                if ( method == null )
                    method = ( this.Request.QueryString[ "Method" ] ?? "P" ).Trim();
                return (string)method;
            }
            set {
                this.ViewState[ "Method" ] = value;
            }
        }

        /// <summary>
        /// Invoice whose costs are shown, normalized so that every value of zero or below reads as
        /// -1; for example IdInvoice=0 in the URL yields -1. A query value that is not an integer
        /// makes int.Parse throw FormatException.
        /// </summary>
        protected int IdInvoice {
            get {
                object idInvoice = this.ViewState[ "IdInvoice" ];
                if ( idInvoice == null )
                    idInvoice = int.Parse( this.Request.QueryString[ "IdInvoice" ] ?? "-1" );
                int id = (int)idInvoice;
                return ( id > 0 ) ? id : -1;
            }
            set {
                this.ViewState[ "IdInvoice" ] = ( value > 0 ) ? value : -1;
            }
        }

        /// <summary>
        /// Reads true until FillLandedCost copies the invoice's Compra flag in; the part level
        /// chart links send it as "1" or "0".
        /// </summary>
        protected bool PurchaseInvoice {
            get {
                return (bool)( this.ViewState[ "PurchaseInvoice" ] ?? true );
            }
            set {
                this.ViewState[ "PurchaseInvoice" ] = value;
            }
        }

        /// <summary>
        /// Only the first request selects the invoice level and fills the grids; later postbacks
        /// rebuild them through the radio button handlers. Validation errors from the business
        /// layer are shown in lblErrors instead of propagating.
        /// </summary>
        protected void Page_Load( object sender, EventArgs e ) {
            try {
                if ( !IsPostBack ) {
                    this.rdbInvoiceLevel.Checked = true;
                    this.FillLandedCost();
                }
            } catch ( SupplyTrackValidationException svex ) {
                this.lblErrors.Text = this.getSupplyTrackErrorMessage( svex.Message );
            }
        }

        protected void FillLandedCost() {
            FacturaBLL billBll = new FacturaBLL( getLoginInfo() );
            Factura bill = billBll.Select( this.IdInvoice );
            // Nothing is bound when the invoice lookup returns no positive IdFactura, yet the
            // table visibility at the end still follows the radio buttons.
            if ( bill.IdFactura > 0 ) {
                EntidadBLL entityBll = new EntidadBLL( getLoginInfo() );
                Entidad entity = entityBll.Select( bill.IdProveedor );
                this.lblInvoiceNumber.Text = bill.NumeroFactura;
                this.lblSupplier.Text = entity.RazonSocial;
                // Set before any DataBind below so that grdInvoiceDetails_RowDataBound reads this
                // invoice's purchase flag.
                this.PurchaseInvoice = bill.Compra;

                if ( this.rdbInvoiceLevel.Checked ) {
                    LandedCostBLL landedCostBll = new LandedCostBLL( getLoginInfo() );
                    LandedCostFinder filter = new LandedCostFinder();
                    filter.IdInvoice = this.IdInvoice;
                    filter.CalculationMethod = this.Method;
                    IList<LandedCost> landedCosts = landedCostBll.Select( filter );
                    this.grdInvoiceLevel.DataSource = landedCosts;
                    this.grdInvoiceLevel.DataBind();

                    // The freight analysis is filtered by invoice and by the user's culture, not
                    // by calculation method.
                    FreightAnalysisBLL freightAnalysisBll = new FreightAnalysisBLL( getLoginInfo() );
                    FreightAnalysisFinder freightAnalysisFilter = new FreightAnalysisFinder();
                    freightAnalysisFilter.IdInvoice = this.IdInvoice;
                    freightAnalysisFilter.Culture = getLoginInfo().Culture;
                    IList<FreightAnalysis> freightAnalysisLines = freightAnalysisBll.Select( freightAnalysisFilter );
                    this.grdFreightAnalysis.DataSource = freightAnalysisLines;
                    this.grdFreightAnalysis.DataBind();
                } else {
                    LandedCostDetailBLL landedCostBll = new LandedCostDetailBLL( getLoginInfo() );
                    LandedCostDetailFinder filter = new LandedCostDetailFinder();
                    filter.IdInvoice = this.IdInvoice;
                    filter.CalculationMethod = this.Method;
                    IList<LandedCostDetail> landedCostDetails = landedCostBll.Select( filter );
                    this.grdInvoiceDetails.DataSource = landedCostDetails;
                    this.grdInvoiceDetails.DataBind();
                }
            }
            // Runs whether or not an invoice was found, so only the table of the selected level is
            // rendered.
            this.tblInvoiceLevel.Visible = this.rdbInvoiceLevel.Checked;
            this.tblPartLevel.Visible = this.rdbPartLevel.Checked;
        }

        /// <summary>
        /// Each level radio button re-queries the data for the new selection rather than toggling
        /// grids that are already bound.
        /// </summary>
        protected void rdbInvoiceLevel_CheckedChanged( object sender, EventArgs e ) {
            this.FillLandedCost();
        }

        protected void rdbPartLevel_CheckedChanged( object sender, EventArgs e ) {
            this.FillLandedCost();
        }

        /// <summary>
        /// Runs after the grid has been bound, so the merge helpers see every row: column 1 is
        /// merged first, then column 0 through its lkbDocument control, then columns 5 and 6.
        /// </summary>
        protected void grdInvoiceLevel_PreRender( object sender, EventArgs e ) {
            
            MergeRows(grdInvoiceLevel, "1");
            
            MergeRowsCtl( grdInvoiceLevel, "0", "lkbDocument" );
            MergeRows(grdInvoiceLevel, "5,6");
	    
        }

        protected void grdInvoiceLevel_RowDataBound( object sender, GridViewRowEventArgs e ) {
            switch ( e.Row.RowType ) {
                case DataControlRowType.DataRow:
                    LandedCost landedCost = e.Row.DataItem as LandedCost;
                    // DocumentName and PaymentType are resource keys, not display text; the bound
                    // values are replaced by their localized strings.
                    e.Row.Cells[ 1 ].Text = Resources.SupplyTrack.ResourceManager.GetString( landedCost.DocumentName );
                    e.Row.Cells[ 9 ].Text = Resources.SupplyTrack.ResourceManager.GetString( landedCost.PaymentType );
                    // OriginCharge codes 1 to 3 map to localized origin labels; any other code
                    // leaves the bound cell text as it is.
                    switch ( landedCost.OriginCharge ) {
                        case 1:
                            e.Row.Cells[ 5 ].Text = Resources.SupplyTrack.ForeignMaterials;
                            break;
                        case 2:
                            e.Row.Cells[ 5 ].Text = Resources.SupplyTrack.ForeignCharges;
                            break;
                        case 3:
                            e.Row.Cells[ 5 ].Text = Resources.SupplyTrack.DomesticCharges;
                            break;
                    }
                    LinkButton lkbDocument = (LinkButton)e.Row.FindControl( "lkbDocument" );
                    // DocumentName also decides which popup the document link opens, each one
                    // given IdDocument.
                    switch ( landedCost.DocumentName ) {
                        case "Materials":
                            lkbDocument.OnClientClick = Script.InvoicePopUpLink( landedCost.IdDocument );
                            break;
                        case "Insurance":
                            lkbDocument.OnClientClick = Script.InsurancePopUpLink( landedCost.IdDocument );
                            break;
                        case "InternationalFreight":
                            // A freight line with no bills of lading links straight to its own
                            // document; the break here leaves the whole switch.
                            if (landedCost.LstBL.Count == 0)
                            {
                                lkbDocument.OnClientClick = Script.BLPopUpLink(landedCost.IdDocument);
                                break;
                            }
                            // Otherwise the link gets the BL master label and no client click, and
                            // the nested grdBL inside foBL is shown instead, its rows linked by
                            // grdBL_RowDataBound.
                            lkbDocument.Text = Resources.SupplyTrack.BLMaster;
                            GridView grdBL = (GridView)e.Row.FindControl("foBL").FindControl("grdBL");
                            grdBL.Visible = true;
                            break;
                         case "NationalWarehouse":
                        case "InternationalWarehouse":
                            lkbDocument.OnClientClick = Script.ReceptionPopUpLink( landedCost.IdDocument );
                            break;
                        case "ImportExportDuties":
                            lkbDocument.OnClientClick = Script.ImportExportDocumentPopUpLink( landedCost.IdDocument );
                            break;
                        case "DomesticFreight":
                            lkbDocument.OnClientClick = Script.BLPopUpLink( landedCost.IdDocument );
                            break;
                        case "CargoRelease":
                            lkbDocument.OnClientClick = Script.CargoReleasePopUpLink( landedCost.IdDocument );
                            break;
                    }
                    LinkButton lkbBill = (LinkButton)e.Row.FindControl( "lkbBill" );
                    // Lines tied to an invoice get a popup link, drawn with the red underline
                    // class when AuditSCM is set. Lines without one show only the invoice number
                    // as plain text in cell 8.
                    if ( landedCost.IdInvoice > 0 ) {
                        lkbBill.OnClientClick = Script.InvoicePopUpLink( landedCost.IdInvoice );
                        if ( landedCost.AuditSCM ) lkbBill.CssClass = "LinkUnderlineRed";
                    } else {
                        e.Row.Cells[ 8 ].Text = landedCost.InvoiceNumber;
                    }
                    break;
                case DataControlRowType.Footer:
                    // The footer is bound after all data rows, so it can copy cell 3 of the last
                    // data row into cell 6.
                    e.Row.Cells[ 6 ].Text = this.grdInvoiceLevel.Rows[this.grdInvoiceLevel.Rows.Count - 1].Cells[ 3 ].Text;
                    break;
            }
        }

        protected void grdFreightAnalysis_RowDataBound( object sender, GridViewRowEventArgs e ) {
            if ( e.Row.RowType == DataControlRowType.DataRow ) {
                FreightAnalysis freightAnalysisLine = e.Row.DataItem as FreightAnalysis;
                // Type is a resource key, replaced by its localized text.
                e.Row.Cells[ 0 ].Text = Resources.SupplyTrack.ResourceManager.GetString( freightAnalysisLine.Type );
            }
        }

        protected void grdInvoiceDetails_RowDataBound( object sender, GridViewRowEventArgs e ) {
            if ( e.Row.RowType == DataControlRowType.DataRow ) {
                LandedCostDetail landedCostDetail = e.Row.DataItem as LandedCostDetail;
                Button btnChart = (Button)e.Row.FindControl( "btnChart" );
                // The chart popup gets the invoice, the detail line, the URL-encoded method and
                // the purchase flag as "1" or "0".
                btnChart.OnClientClick = Script.LandedCostDetailChartPopUpLink( this.IdInvoice, landedCostDetail.IdInvoiceDetail, HttpUtility.UrlEncode( this.Method ), this.PurchaseInvoice ? "1" : "0" );
            }
        }

        protected void grdBL_RowDataBound( object sender, GridViewRowEventArgs e ) {
            if ( e.Row.RowType == DataControlRowType.DataRow ) {
                DocumentoTransporte transportDocument = e.Row.DataItem as DocumentoTransporte;
                LinkButton lkbDocument = (LinkButton)e.Row.FindControl( "lkbDocument" );
                // Each row of the nested bill of lading grid opens its own transport document.
                lkbDocument.OnClientClick = Script.BLPopUpLink( transportDocument.IdDocumentoTransporte );
            }
        }

        protected void grdInvoiceSCM_RowDataBound( object sender, GridViewRowEventArgs e ) {
            if ( e.Row.RowType == DataControlRowType.DataRow ) {
                FacturaCompra bill = e.Row.DataItem as FacturaCompra;
                LinkButton lkbDocument = (LinkButton)e.Row.FindControl("lkbSCMDocument");
                // Links each purchase invoice row to that invoice's popup.
                lkbDocument.OnClientClick = Script.InvoicePopUpLink( bill.IdFactura );
            }
        }

        protected void rdbByConcept_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to the by-concept view leaves this page, carrying over the invoice id and
            // the encoded method. Passing true ends the current response.
            Response.Redirect("Pop_LandedCostConcept.aspx?IdInvoice=" + this.IdInvoice.ToString() + "&Method=" + HttpUtility.UrlEncode(this.Method), true);
        }

    }
}
