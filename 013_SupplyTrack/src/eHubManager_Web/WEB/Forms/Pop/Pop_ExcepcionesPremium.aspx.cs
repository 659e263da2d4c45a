/*
 * Lets the user attach quote details to a part–supplier pairing as premium exceptions, or remove
 * existing ones. On the first request Page_Load localizes the page and both grids, shows the part
 * number and its annex name, and keeps the chosen supplier and quote in ViewState.
 * FillTableWithValues then lists the current exceptions for that supplier in grdQuoteDetail.
 * Validating a quote in the search control loads candidate details into grdAddPremiumException.
 * Apply inserts the checked candidates and Delete removes the checked exceptions. Both take the
 * part and supplier from the query string and first look up the part–supplier link id.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Pantalla emergente de excepciones premium
    /// </summary>
    public class Pop_ExcepcionesPremium : Page
    {
        #region Controls

        protected ScriptManager scriptManager;
        protected new HtmlGenericControl Header;
        protected Label lblEncabezado;
        protected HtmlInputButton btnCerrar;
        protected Label lblServiceValue;
        protected Label lblAnexo;
        protected UpdatePanel updFilds;
        protected SupplyTrackSearchEntity STSupplier;
        protected SupplyTrackSearchQuote STQuote;
        protected HtmlTable tablemiss;
        protected Button btnSearch;
        protected GridView grdAddPremiumException;
        protected Button btnApply;
        protected GridView grdQuoteDetail;
        protected Button btnDelete;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        protected ResourceManager LocRM;

        #endregion

        #region Page Events

        /// <summary>
        /// Método Page_Load
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Culture comes from Session["culture"] on every request, postbacks included, so
            // formatting and resource lookups follow the user's language; a missing session value
            // makes both culture constructors throw.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
            // The resource base name is read from the AppStrings setting and resolved against this
            // assembly; the manager is rebuilt on each request because nothing persists it between
            // requests.
            this.LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {
                LoginInfo login = new LoginInfo();
                string numparte = string.Empty;
                // IdParte is optional at this point: without it numparte stays empty and the part
                // lookup is skipped.
                if(Request.QueryString["IdParte"] != null)
                {
                    int IdParte = int.Parse(Request.QueryString["IdParte"]);
                    ParteBLL parteBLL = new ParteBLL(login);
                    Parte part = parteBLL.Select(IdParte);
                    numparte = part.NumeroCompania;
                }
                this.STQuote.ReferenceNumberLabelText = this.LocRM.GetString("Cotizacion");
                this.STSupplier.Type = SupplyTrackEntityType.Supplier;
                this.STSupplier.ReferenceNumberLabelText = Resources.SupplyTrack.Supplier;
                // Column 0 of grdQuoteDetail gets no header and holds lblIdQuoteDetail; column 17
                // is the delete column whose chkDelete checkbox btnDelete_Click reads.
                this.grdQuoteDetail.Columns[1].HeaderText = this.LocRM.GetString("identificador");
                this.grdQuoteDetail.Columns[2].HeaderText = this.LocRM.GetString("Cotizacion");
                this.grdQuoteDetail.Columns[3].HeaderText = this.LocRM.GetString("Item");
                this.grdQuoteDetail.Columns[4].HeaderText = this.LocRM.GetString("Proveedor");
                this.grdQuoteDetail.Columns[5].HeaderText = this.LocRM.GetString("NumeroServicio");
                this.grdQuoteDetail.Columns[6].HeaderText = this.LocRM.GetString("Origen");
                this.grdQuoteDetail.Columns[7].HeaderText = this.LocRM.GetString("Destino");
                this.grdQuoteDetail.Columns[8].HeaderText = this.LocRM.GetString("RutaLogistica");
                this.grdQuoteDetail.Columns[9].HeaderText = this.LocRM.GetString("TipoRuta");
                this.grdQuoteDetail.Columns[10].HeaderText = this.LocRM.GetString("Linea/Marina");
                this.grdQuoteDetail.Columns[11].HeaderText = this.LocRM.GetString("TiempoTransito");
                this.grdQuoteDetail.Columns[12].HeaderText = this.LocRM.GetString("Equipo");
                this.grdQuoteDetail.Columns[13].HeaderText = this.LocRM.GetString("TipoCarga");
                this.grdQuoteDetail.Columns[14].HeaderText = this.LocRM.GetString("UnidadesMedida");
                this.grdQuoteDetail.Columns[15].HeaderText = this.LocRM.GetString("Costo");
                this.grdQuoteDetail.Columns[16].HeaderText = this.LocRM.GetString("TipoCosto");
                this.grdQuoteDetail.Columns[17].HeaderText = this.LocRM.GetString("Eliminar");

                // In this grid the same fields sit one index lower than in grdQuoteDetail; the
                // select checkbox that btnApply_clicked reads is in column 16, which gets no
                // header here.
                this.grdAddPremiumException.Columns[0].HeaderText = this.LocRM.GetString("identificador");
                this.grdAddPremiumException.Columns[1].HeaderText = this.LocRM.GetString("Cotizacion");
                this.grdAddPremiumException.Columns[2].HeaderText = this.LocRM.GetString("Item");
                this.grdAddPremiumException.Columns[3].HeaderText = this.LocRM.GetString("Proveedor");
                this.grdAddPremiumException.Columns[4].HeaderText = this.LocRM.GetString("NumeroServicio");
                this.grdAddPremiumException.Columns[5].HeaderText = this.LocRM.GetString("Origen");
                this.grdAddPremiumException.Columns[6].HeaderText = this.LocRM.GetString("Destino");
                this.grdAddPremiumException.Columns[7].HeaderText = this.LocRM.GetString("RutaLogistica");
                this.grdAddPremiumException.Columns[8].HeaderText = this.LocRM.GetString("TipoRuta");
                this.grdAddPremiumException.Columns[9].HeaderText = this.LocRM.GetString("Linea/Marina");
                this.grdAddPremiumException.Columns[10].HeaderText = this.LocRM.GetString("TiempoTransito");
                this.grdAddPremiumException.Columns[11].HeaderText = this.LocRM.GetString("Equipo");
                this.grdAddPremiumException.Columns[12].HeaderText = this.LocRM.GetString("TipoCarga");
                this.grdAddPremiumException.Columns[13].HeaderText = this.LocRM.GetString("UnidadesMedida");
                this.grdAddPremiumException.Columns[14].HeaderText = this.LocRM.GetString("Costo");
                this.grdAddPremiumException.Columns[15].HeaderText = this.LocRM.GetString("TipoCosto");

                this.lblServiceValue.Text = numparte;
                this.lblEncabezado.Text = this.LocRM.GetString("ExcepcionesPremium");
                this.btnSearch.Text = this.LocRM.GetString("Buscar");
                this.btnApply.Text = this.LocRM.GetString("Aplicar");
                this.btnDelete.Text = this.LocRM.GetString("Eliminar");

                CatalogoBLL catalogoBLL = new CatalogoBLL(login);
                Catalogo catalogo = new Catalogo();
                // The catalog query uses a fixed domain id; its IdCatalogo is filled below from
                // the part's annex.
                catalogo.IdDominio = 34;

                ParteBLL partBLL = new ParteBLL(login);
                ParteModeloFinder finder = new ParteModeloFinder();
                finder.NumeroParteCompania = numparte;
                finder.Tipo = 'S';
                finder.IdParte = Int32.Parse(Request.QueryString["IdParte"].ToString());
                finder.IdCompania = Int32.Parse(Session["idCompania"].ToString());
                IList<Parte> anexoparte = new List<Parte>();
                anexoparte = partBLL.SelectAnexoFromParte(finder);
                // Only the first annex row and the first matching catalog entry are used; with no
                // annex rows the label is cleared.
                if (anexoparte.Count > 0)
                {
                    catalogo.IdCatalogo = anexoparte[0].IdAnexo;
                    IList<Catalogo> anexo = new List<Catalogo>();

                    anexo = catalogoBLL.SelectCatalogoAll(catalogo);

                    this.lblAnexo.Text = anexo[0].Nombre;
                }
                else
                {
                    this.lblAnexo.Text = string.Empty;
                }

                List<ServiceQuoteDetail> desconocidas = new List<ServiceQuoteDetail>();

                // An empty list is bound first so the grid renders before FillTableWithValues
                // rebinds it with real data, and Apply stays hidden until candidate details exist.
                grdQuoteDetail.DataSource = desconocidas;
                grdQuoteDetail.DataBind();
                this.btnApply.Visible = false;

                // A supplier of "-1" means none, stored as null; otherwise the id is stored as a
                // string and the supplier search control is prefilled with it. FillTableWithValues
                // parses either form through ToString, so the int stored later by
                // STSupplierValidated_Control works too.
                if (Request.QueryString["IdSupplier"] == "-1")
                   this.ViewState.Add("idSupplier", null);
                else
                {
                    this.ViewState.Add("idSupplier", Request.QueryString["IdSupplier"].ToString());
                    this.STSupplier.ValidateAndFill(int.Parse(Request.QueryString["IdSupplier"].ToString()));
                  }
                // With no quote chosen yet, FillTableWithValues falls back to -1 for the quote.
                this.ViewState.Add("idQuote", null);
                FillTableWithValues();

                   
            }
        }

        /// <summary>
        /// Proveedor Validated contron
        /// </summary>
        protected void STSupplierValidated_Control(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            // When a supplier is found without error, a control already holding a different object
            // is cleared. The quote search is then restricted to this supplier through its
            // IdProveedor filter, and the id is kept in ViewState for later fills. Validation
            // exceptions are swallowed, so the page keeps its previous state.
            try
            {
                Entidad entityfinder = e.SupplyTrackObject;

                if (e.Exception == null && e.ObjectFound)
                {
                    if (this.STSupplier.ObjectId > 0 && entityfinder.IdEntidad != STSupplier.SupplyTrackObject.IdEntidad)
                        this.STSupplier.Clear();

                    this.STQuote.FilterParameters["IdProveedor"] = e.SupplyTrackObject.IdEntidad;
                    this.ViewState["idSupplier"] = e.SupplyTrackObject.IdEntidad;
                }
            }
            catch (SupplyTrackValidationException)
            {
            }
        }


        /// <summary>
        /// Follows the same steps for a quote, then keeps its id in ViewState and loads its details
        /// as candidates straight away, so choosing a quote is enough to fill
        /// grdAddPremiumException.
        /// </summary>
        protected void STQuoteValidated_Control(object sender, SupplyTrackSearchControlEventArgs<ServiceQuote> e)
        {
            try
            {
                ServiceQuote entityfinder = e.SupplyTrackObject;

                if (e.Exception == null && e.ObjectFound)
                {
                    if (this.STQuote.ObjectId > 0 && entityfinder.IdQuote != STQuote.SupplyTrackObject.IdQuote)
                        this.STQuote.Clear();

                    this.STQuote.FilterParameters["IdQuote"] = entityfinder.IdQuote;
                    this.ViewState["idQuote"] = e.SupplyTrackObject.IdQuote;
                    FillTableWithQuoteDetails();
                }
                
            }
            catch (SupplyTrackValidationException)
            {
            }
        }
        #endregion


        /// <summary>
        /// Rebuilds grdQuoteDetail from ViewState: only the supplier id reaches the detail query,
        /// so the grid shows the supplier's current premium exception rows, the ones
        /// btnDelete_Click can remove. Both handlers that change exceptions call it again
        /// afterwards.
        /// </summary>
        private void FillTableWithValues()
        {
            LoginInfo idloginfo = new LoginInfo();
            ServiceQuoteBLL serviceQuoteBLL = new ServiceQuoteBLL(idloginfo);

            IList<ServiceQuote> ConsultaFull = new List<ServiceQuote>();
            ServiceQuoteFinder finder = new ServiceQuoteFinder();
            ServiceQuoteDetail finder2 = new ServiceQuoteDetail();
            IList<ServiceQuoteDetail> ConsultaFull2 = new List<ServiceQuoteDetail>();

            try
            {
                // A null ViewState entry makes ToString throw and a non-numeric one makes Parse
                // throw; the bare catch turns either case into -1. Example: "15" gives 15, null
                // gives -1.
                finder.IdQuote = Int32.Parse(this.ViewState["idQuote"].ToString());
            }
            catch
            {
                finder.IdQuote = -1;
            }
            try
            {
                finder.IdSupplier = Int32.Parse(this.ViewState["idSupplier"].ToString());
            }
            catch
            {
                finder.IdSupplier = -1;
            }

            ServiceQuoteDetailBLL serviceQuoteDetailBLL = new ServiceQuoteDetailBLL(idloginfo);
            IList<ServiceQuoteDetail> desconocidas = new List<ServiceQuoteDetail>();

            finder2.IdProveedor = finder.IdSupplier;
            // Culture comes from a freshly created LoginInfo rather than from the thread culture
            // set in Page_Load.
            finder2.Culture = idloginfo.Culture;

            desconocidas = serviceQuoteDetailBLL.selectQuoteDetailXExceptionPremium(finder2);


            this.grdQuoteDetail.DataSource = desconocidas;
            this.grdQuoteDetail.DataBind();

        }

        /// <summary>
        /// Loads the details of the quote stored in ViewState into grdAddPremiumException as
        /// candidates. Unlike FillTableWithValues this parse has no fallback, so
        /// ViewState["idQuote"] must already hold a quote id, as set by STQuoteValidated_Control.
        /// </summary>
        private void FillTableWithQuoteDetails()
        {
            LoginInfo idloginfo = new LoginInfo();
            ServiceQuoteDetail finder = new ServiceQuoteDetail();
            ServiceQuoteDetailBLL serviceQuoteDetailBLL = new ServiceQuoteDetailBLL(idloginfo);
            
            IList<ServiceQuoteDetail> details = new List<ServiceQuoteDetail>();

            finder.IdQuote = Int32.Parse(this.ViewState["idQuote"].ToString());
            finder.Culture = idloginfo.Culture;

            details = serviceQuoteDetailBLL.selectDetailsXExceptionPremium(finder);

            this.grdAddPremiumException.DataSource = details;
            this.grdAddPremiumException.DataBind();
            this.grdAddPremiumException.Visible = true;
            // Apply is only ever shown here; it is hidden on first load and again after a
            // successful apply.
            if (details.Count > 0)
                this.btnApply.Visible = true;
        }

        protected void STQuoteCleared_Control(object sender, EventArgs e)
        {
            try
            {
                // -1 is the no-selection value for the filter; ViewState["idQuote"] is not
                // touched, so later fills still use the last chosen quote.
                this.STQuote.FilterParameters["IdQuote"] = -1;
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        protected void STSupplierCleared_Control(object sender, EventArgs e)
        {
            try
            {
                // Resets the supplier filter to the no-selection value -1; ViewState["idSupplier"]
                // is left as is.
                this.STSupplier.FilterParameters["IdProveedor"] = -1;
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {           
            // Reloads the candidates for whichever quote is currently stored in ViewState.
            FillTableWithQuoteDetails();
        }

        /// <summary>
        /// Part and supplier come from the query string, not from the supplier search control. The
        /// first part–supplier row supplies the link id shared by all inserts, and each checked
        /// candidate row adds one insert that reuses the same object with a new IdQuoteDetail.
        /// Example: rows with ids 101 and 105 checked give two inserts with the same
        /// IdPartxSupplier. Afterwards the exception grid is refreshed, the candidates and Apply
        /// are hidden and the quote control is cleared, so the user must pick a quote again.
        /// </summary>
        protected void btnApply_clicked(object sender, EventArgs e)
        {
            try
            {
                int partid = Int32.Parse(Request.QueryString["IdParte"]);
                int suppliertid = Int32.Parse(Request.QueryString["IdSupplier"]);


                LoginInfo idloginfo = new LoginInfo();
                IList<PartsXSupplier> Desconocido = new List<PartsXSupplier>();

                PartsXSupplierBLL partsXSupplierBLL = new PartsXSupplierBLL(idloginfo);
                PartsXSupplierFinder finder = new PartsXSupplierFinder();

                ServiceQuoteDetailBLL serviceQuoteDetailBLL = new ServiceQuoteDetailBLL(idloginfo);
                ServiceQuoteDetail objecttosend = new ServiceQuoteDetail();

                finder.IdProveedor = suppliertid;
                finder.IdParte = partid;
                Desconocido = partsXSupplierBLL.SelectPartXSupplierFull(finder);
                objecttosend.IdPartxSupplier = Desconocido[0].IdParteProveedor;
                foreach (GridViewRow row in grdAddPremiumException.Rows)
                {
                    // The casts expect these controls in the item templates; a missing control
                    // makes FindControl return null and the Checked or Text access throw.
                    CheckBox checkbox = (CheckBox)row.Cells[16].FindControl("chkSelect");
                    Label idquotedetail = (Label)row.Cells[0].FindControl("lblIdQuoteDetail");

                    if (checkbox.Checked)
                    {
                        objecttosend.IdQuoteDetail = Int32.Parse(idquotedetail.Text);
                        serviceQuoteDetailBLL.insertPremiumExceptionPxS(objecttosend);
                    }
                }
                FillTableWithValues();
                grdAddPremiumException.Visible = false;
                btnApply.Visible = false;
                STQuote.Clear();
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Sets each row's select checkbox in grdQuoteDetail from the Premium flag at the same
        /// index, so consulta must be in grid order and hold at least as many items as the grid has
        /// rows.
        /// </summary>
        protected void loaddata(IList<ServiceQuoteDetail> consulta)
        {
            int id = 0;
            foreach (GridViewRow row in grdQuoteDetail.Rows)
            {
                id = row.RowIndex;
                CheckBox checkbox = (CheckBox)row.Cells[15].FindControl("chkSelect");
                checkbox.Checked = consulta[id].Premium;
            }
        }

        protected void RowDataBounded(object sender, GridViewRowEventArgs e)
        {
        }

        protected void grdQuoteDetail_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void grdAddPremiumException_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label id = (Label)e.Row.Cells[0].FindControl("lblIdQuoteDetail");
            }
        }

        /// <summary>
        /// Mirrors btnApply_clicked over grdQuoteDetail: it resolves the same part–supplier link,
        /// deletes one exception per checked chkDelete row and counts the deletions. The grid is
        /// refreshed whether or not anything was deleted.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int partid = Int32.Parse(Request.QueryString["IdParte"]);
                int suppliertid = Int32.Parse(Request.QueryString["IdSupplier"]);
                int delete = 0;


                LoginInfo idloginfo = new LoginInfo();
                IList<PartsXSupplier> Desconocido = new List<PartsXSupplier>();

                PartsXSupplierBLL partsXSupplierBLL = new PartsXSupplierBLL(idloginfo);
                PartsXSupplierFinder finder = new PartsXSupplierFinder();

                ServiceQuoteDetailBLL serviceQuoteDetailBLL = new ServiceQuoteDetailBLL(idloginfo);
                ServiceQuoteDetail objecttosend = new ServiceQuoteDetail();

                finder.IdProveedor = suppliertid;
                finder.IdParte = partid;
                Desconocido = partsXSupplierBLL.SelectPartXSupplierFull(finder);
                objecttosend.IdPartxSupplier = Desconocido[0].IdParteProveedor;
                foreach (GridViewRow row in grdQuoteDetail.Rows)
                {
                    CheckBox checkbox = (CheckBox)row.Cells[17].FindControl("chkDelete");
                    Label idquotedetail = (Label)row.Cells[0].FindControl("lblIdQuoteDetail");

                    if (checkbox.Checked)
                    {
                        objecttosend.IdQuoteDetail = Int32.Parse(idquotedetail.Text);
                        serviceQuoteDetailBLL.deletePremiumExceptionPxS(objecttosend);
                        delete++;
                    }
                }
                FillTableWithValues();

                // With nothing checked no delete runs; a localized alert is registered as a
                // startup script under the key "malert" instead, and it runs when the page or
                // partial update reaches the browser.
                if (delete == 0)
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "malert", "alert('" + LocRM.GetString("SelectOneDetail")
        + "');", true);
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

    }
}
