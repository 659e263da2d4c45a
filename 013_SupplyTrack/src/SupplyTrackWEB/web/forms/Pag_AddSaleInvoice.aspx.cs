/*
 * Code-behind for the page that adds a sale invoice. It stores the document-type catalog id for a
 * sale invoice in session, shows an attached-files button on a grid row when images exist for that
 * row's document, and picks the master page from the query string. The button setup runs in three
 * steps: it maps the row type to a record id and a catalog type, looks up the document catalog,
 * then looks up the images for that record. Lookup validation errors are written to lblExceptions
 * and do not stop the page.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Ionic.Zip;
using SupplyTrack.WS.Pedimento;
using System.Drawing.Imaging;
using Renci.SshNet;
using SupplyTrack.Tools;
using SupplyTrack.WS.EHub;
using SupplyTrack.WS.Cobro;
using SupplyTrack.Exceptions;
using Obout.Grid;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {

        #region Methods

        private void Get_DocumentType()
        {
            CatalogFinder c = new CatalogFinder();

            FacturaVenta o = new FacturaVenta();
            c.Type = o.GetType().Name;
            // Session must already hold "culture" and "IdCompania", or these conversions throw.
            c.Culture = Session["culture"].ToString();
            c.IdCompany = int.Parse(Session["IdCompania"].ToString());


            // For a multilocation order, the company comes from that order and this.IdInvoice
            // instead of the session company.
            if (Request.QueryString["IdPedMultilocation"] != null)
            {
                FacturaBLL b = new FacturaBLL(getLoginInfo());
                c.IdCompany = b.GetMultiLocationEntityIdCompany(int.Parse(Request.QueryString["IdPedMultilocation"]), this.IdInvoice);
            }

            IList<CatDocumentImage> ImageDocumentList = new List<CatDocumentImage>();

            // On a validation error the list stays empty, so nothing is stored below.
            try
            {
                ImageDocumentList = new CatDocumentImageBLL(getLoginInfo()).Select(c);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // Only a single unambiguous match is stored; zero or several matches leave any earlier
            // Session["tmpDocumentType"] unchanged.
            if (ImageDocumentList.Count == 1)
                Session["tmpDocumentType"] = ImageDocumentList[0].IdCatalog;
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Reads the row's bound DataRowView; the type selects which column supplies the record id,
        /// taken from the first list element, and an unknown type keeps IdGeneric at -1.
        /// </summary>
        protected void SetAttachedFilesButtonProperties(GridRow row, string type)
        {
            int IdGeneric = -1;
            DataRowView DataRow = row.DataItem as DataRowView;
            
            switch (type)
            {
                case "BL+TPS":
                    IdGeneric = ((IList<DocumentoTransporte>)DataRow["DocumentosTransporte"])[0].IdDocumentoTransporte;
                    break;
                case "PIMPO":
                    IdGeneric = ((IList<PedimentoImpo>)DataRow["PedimentosImpo"])[0].IdPrepedimento;
                    // Import and export pedimentos share the "PED+TPS" catalog type for the lookup
                    // below.
                    type = "PED+TPS";
                    break;
                case "PEXPO":
                    IdGeneric = ((IList<PedimentoExpo>)DataRow["PedimentosExpo"])[0].IdPrepedimento;
                    type = "PED+TPS";
                    break;
                case "WH+TPS":
                    IdGeneric = int.Parse(DataRow["IdDetalleFacturaServicio"].ToString());
                    break;
            }

            CatDocumentImageBLL objDocument = new CatDocumentImageBLL(getLoginInfo());
            CatalogFinder ws = new CatalogFinder();
            ws.Type = type;
            ws.Culture = getLoginInfo().Culture;

            IList<CatDocumentImage> ImageDocumentList = new List<CatDocumentImage>();
            try
            {
                ImageDocumentList = objDocument.Select(ws);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // Only the first matching document catalog entry is used for both the image lookup and
            // the button.
            if (ImageDocumentList.Count > 0)
            {
                CatImageBLL objImage = new CatImageBLL(getLoginInfo());
                ws = new CatalogFinder();
                ws.IdGeneric = IdGeneric;
                ws.IdType = int.Parse(ImageDocumentList[0].IdCatalog.ToString());
                ws.Culture = getLoginInfo().Culture;

                IList<CatImage> ImageList = new List<CatImage>();
                try
                {
                    ImageList = objImage.Select(ws);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // The button stays as the markup left it unless at least one image exists; it
                // lives in cell 12. For example, IdGeneric 57 and IdCatalog 3 give onclick
                // "openWindowImages(57,3, 1)".
                if (ImageList.Count > 0)
                {
                    HtmlInputButton btnAttachedFiles = ((HtmlInputButton)row.Cells[12].FindControl("btnAttachedFiles"));
                    btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + IdGeneric.ToString() + "," + ImageDocumentList[0].IdCatalog.ToString() + ", 1)");
                    btnAttachedFiles.Visible = true;
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Reads the application setting on every access, so the page reflects the current value.
        /// </summary>
        protected bool bFTPSendMainx30ToCustomBrokerFTP { get { return ApplicationSettings.SendMainx30ToCustomBrokerFTP; } }

        protected override void OnPreInit(EventArgs e)
        {
            // MasterPageFile can only be set during PreInit, so this must run before
            // base.OnPreInit. "pop" selects the popup master, any other value the default master,
            // and a missing parameter keeps the master declared in the markup.
            if (Request.QueryString["MasterType"] != null)
                switch (Request.QueryString["MasterType"])
                {
                    case "pop":
                        this.MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
                        break;
                    default:
                        this.MasterPageFile = "~/web/masters/MasterDefault.Master";
                        break;
                }

            base.OnPreInit(e);
        }
    }
}
