/*
 * Provides the search page for document lists (ListDocument), filtered by folio, broker patent,
 * customs office, operation type, release date, clearance number and carrier. On the first load it
 * fills the broker and operation-type dropdowns. When the query string carries IdPrepedimento, it
 * loads the matching list documents, copies the first one into the filter fields and locks them.
 * The value "-1" marks "no selection" in every dropdown; CargarDropDownList,
 * cargaDDLCustomDispatch, btnSearchLD and limpiaControles all rely on it. Selecting a grid row
 * redirects to Pag_RelacionDocumentos.aspx with the chosen id, and paging re-runs the search from
 * the current filter values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.SupplyTrack.Objects;
using System.Resources;
using System.Collections;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Data;
using Resources;
using SupplyTrack;
using SupplyTrack.Exceptions;
using System.Globalization;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchListDocuments : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every load from the resource base name in the "AppStrings" app setting and
        /// the executing assembly.
        /// </summary>
        protected ResourceManager LocRM;
       /// <summary>
       /// A plain instance field, so it holds a value only during the request in which Page_Load
       /// sets it.
       /// </summary>
       private int idpre;
       private int IdPrepedimento
        {
            get
            {
                return idpre;
            }
            set
            {
                idpre = value;
            }
        }

       protected void Page_Load(object sender, EventArgs e)
       {
           // Validation exceptions raised while loading are caught and dropped, so the page still
           // renders with whatever was already filled.
           try
           {
               LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

               if (!IsPostBack)
               {
                   cargaDDLCustomBroker();
                   cargaDDLOperationType();

                   //Carga Informacion
                   if (Request.QueryString["IdPrepedimento"] != null)
                   {
                       IdPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"]);
                       cargaInformacion(IdPrepedimento);
                   }

               }
           }
           catch (SupplyTrackValidationException sv)
           {
           }
       }

       /// <summary>
       /// The query uses the IdPrepedimento property that Page_Load sets just before this call, and
       /// the first returned item supplies the values for the filter fields. An empty list leaves
       /// the page untouched.
       /// </summary>
       public void cargaInformacion(int idPrepedimento)
       {
           ListDocumentBLL ldbll = new ListDocumentBLL(getLoginInfo());
           IList<ListDocument> _lstlistdoc = ldbll.ListDocumentByPedimento(IdPrepedimento);

           if (_lstlistdoc.Count > 0)
           {
               txtFolio.Text = _lstlistdoc[0].Folio;
               // The broker must be selected before cargaDDLCustomDispatch runs, because the
               // customs-office list is loaded for the selected patent. Only after that reload can
               // the stored IdAduana be selected.
               ddlBroker.SelectedValue = _lstlistdoc[0].IdPatente.ToString();
               cargaDDLCustomDispatch();
               ddlDispatch.SelectedValue = _lstlistdoc[0].IdAduana.ToString();
               ddlOperationType.SelectedValue = _lstlistdoc[0].OperationType.ToString();
               txtClearance.Text = _lstlistdoc[0].NumeroPedimento;
               txtCarrier.ID = _lstlistdoc[0].IdCarrier.ToString();
               txtReleaseDate.Text = _lstlistdoc[0].ReleaseDate.Value.ToString();
               loadGridViewListDocuments(_lstlistdoc);
               // Locks the filters and hides the search button, since the page now shows the
               // documents that were loaded.
               inhabilitaControles(false);
           }

       }

       public void inhabilitaControles(Boolean habilitar)
       {
           txtFolio.Enabled = habilitar;
           ddlBroker.Enabled = habilitar;
           ddlDispatch.Enabled = habilitar;
           ddlOperationType.Enabled = habilitar;
           txtClearance.Enabled = habilitar;
           txtCarrier.Enabled(habilitar);
           btnSearch.Visible = habilitar;
       }

       /// <summary>
       /// Binds the dropdown to the patent list when one is given, and to the catalog list
       /// otherwise. It then appends a "(---)" item with value "-1" and selects it, so every
       /// dropdown filled here starts at the "no selection" sentinel.
       /// </summary>
       public void CargarDropDownList(DropDownList cbo, IList<PatentXEntity> listP, IList<Catalogo> listC, string strSort, string strValue)
       {
           cbo.Items.Clear();
           cbo.SelectedIndex = -1;
           cbo.SelectedValue = null;
           cbo.ClearSelection();
           if (listP != null)
               cbo.DataSource = listP;
           else
               cbo.DataSource = listC;

           cbo.DataTextField = strSort;
           cbo.DataValueField = strValue;
           cbo.DataBind();
           cbo.Items.Add("(---)");
           cbo.Items[cbo.Items.Count - 1].Value = "-1";
           cbo.SelectedValue = "-1";
       }

       public void cargaDDLCustomBroker()
       {
           LoginInfo currentLogin = getLoginInfo();
           PatentXEntityBLL patentEntityBLL = new PatentXEntityBLL(currentLogin);
           IList<PatentXEntity> IListPatent = new List<PatentXEntity>();
           PatentXEntityBLL PatentEntityBLL = new PatentXEntityBLL(currentLogin);
           Pedimento pParameters = new Pedimento();

           SettingsBLL oSettingsBLL = new SettingsBLL(currentLogin);

           // When the CompaniesShare setting is non-empty, the company ids resolved from it are
           // joined with commas (for example, ids "3" and "7" give "3,7"). Otherwise only the
           // logged-in company's id is used. Active patents are then loaded for those companies.
           if (!string.IsNullOrEmpty(oSettingsBLL.SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult))
           {
               IList<String> pedimentoByenties = PatentEntityBLL.GetIdCompaniesByNombreEntidad(oSettingsBLL.SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult);
               if (pedimentoByenties != null)
                   pParameters.IdCompanies = string.Join(",", pedimentoByenties);
           }
           else
               pParameters.IdCompanies = currentLogin.IdCompany.ToString();

           IListPatent = patentEntityBLL.SelectAllPatentesActivas(pParameters);

           CargarDropDownList(this.ddlBroker, IListPatent, null, "Number", "IdPatent");
       }

       /// <summary>
       /// The customs-office list is reloaded only for a positive patent id. When "(---)" (-1) is
       /// selected, ddlDispatch keeps its previous items and enabled state. A non-integer value
       /// makes int.Parse throw.
       /// </summary>
       public void cargaDDLCustomDispatch()
       {
           LoginInfo currentLogin = getLoginInfo();
           CatalogoBLL oCatalogoBLL = new CatalogoBLL(currentLogin);
           IList<Catalogo> ListCatalog = new List<Catalogo>();
           if(int.Parse(ddlBroker.SelectedValue.ToString())>0)
           {
           ListCatalog = oCatalogoBLL.SelectAduanaByIdPatente(int.Parse(ddlBroker.SelectedValue.ToString()));
               ddlDispatch.Enabled = true;               
               CargarDropDownList(ddlDispatch, null, ListCatalog, "Stringvar1", "IdCatalogo");
           }
           

       }

       /// <summary>
       /// Fixed operation types: Importacion has value "1" and Exportacion has value "2". The
       /// "(---)" item with value "-1" is selected by default and becomes '0' in btnSearchLD.
       /// </summary>
       public void cargaDDLOperationType()
       {
           ddlOperationType.Items.Add("Importacion");
           ddlOperationType.Items[ddlOperationType.Items.Count - 1].Value = "1";
           ddlOperationType.Items.Add("Exportacion");
           ddlOperationType.Items[ddlOperationType.Items.Count - 1].Value = "2";
           ddlOperationType.Items.Add("(---)");
           ddlOperationType.Items[ddlOperationType.Items.Count - 1].Value = "-1";
           ddlOperationType.SelectedValue = "-1";
       }

       protected void ddlCustomBrokerNumber_SelectedIndexChanged(object sender, EventArgs e)
       {
           try
           {
               // Validation exceptions from loading customs offices are swallowed, so the dispatch
               // list stays as it was.
               cargaDDLCustomDispatch();
           }
           catch (SupplyTrackValidationException sv)
           {

           }
       }

       protected void btnNewSearch_Click(object sender, EventArgs e)
       {
           limpiaControles();
       }
       protected void btnNew_Click(object sender, EventArgs e)
       {
           ResponseRedirect("Pag_RelacionDocumentos.aspx");
       }
       /// <summary>
       /// Any exception thrown during the search is caught and discarded, and the grid keeps its
       /// previous content.
       /// </summary>
       protected void btnSearch_Click(object sender, EventArgs e)
       {
           try
           {
               btnSearchLD();
           }
           catch (Exception ex)
           {

           }
       }

       /// <summary>
       /// Builds a ListDocument filter from the current control values and binds the grid to the
       /// search result. The placeholder "-1" is non-empty, so an unselected broker or customs
       /// office is sent as -1.
       /// </summary>
       public void btnSearchLD()
       {
           ListDocument pLD = new ListDocument();
           ListDocumentBLL ldBLL = new ListDocumentBLL(getLoginInfo());
           CultureInfo culture = CultureInfo.InvariantCulture;

           pLD.Folio = txtFolio.Text;

           if (!String.IsNullOrEmpty(ddlBroker.SelectedValue))
               pLD.IdPatente = int.Parse(ddlBroker.SelectedValue);

           if (!String.IsNullOrEmpty(ddlDispatch.SelectedValue))
               pLD.IdAduana = int.Parse(ddlDispatch.SelectedValue);

           // The operation type is stored as one character: "1" gives '1', "2" gives '2', and the
           // placeholder "-1" gives '0'.
           if (ddlOperationType.SelectedValue != "-1")
               pLD.OperationType = Convert.ToChar(ddlOperationType.SelectedValue);
           else
               pLD.OperationType = '0';

           if (!string.IsNullOrEmpty(txtReleaseDate.Text))
               pLD.ReleaseDate = DateTime.Parse(txtReleaseDate.Text, CultureInfo.CurrentCulture);

           pLD.Clearance = txtClearance.Text;

           // The emptiness check is on the carrier's Text, but the id that gets parsed comes from
           // valueID.
           if (!String.IsNullOrEmpty(txtCarrier.Text))
               pLD.IdCarrier = int.Parse(txtCarrier.valueID);
           
           loadGridViewListDocuments(ldBLL.SearchListDocument(pLD));
       }

       protected void grdListDocument_RowDataBound(object sender, GridViewRowEventArgs e)
       {
           GridViewRow _row = e.Row;
           if (_row.RowType == DataControlRowType.DataRow)
           {
               //Validando Link SelectLD
               LinkButton lnkSelectLD = _row.FindControl("grdlblSelectFD") as LinkButton;
           }
       }

       /// <summary>
       /// For "SelectLD", the command argument is trimmed and parsed as the list-document id and
       /// kept in hdnIdOrder. It is then passed to the detail page; the false argument to
       /// Response.Redirect lets the current request finish instead of ending it immediately.
       /// </summary>
       protected void grdListDocument_RowCommand(object sender, GridViewCommandEventArgs e)
       {
           int order_id;
           LoginInfo _cLoginInfo = getLoginInfo();
           ListDocumentBLL _docBLL;
           ListDocument _listDOC;

           switch (e.CommandName)
           {
               case ("SelectLD"):
                   _docBLL = new ListDocumentBLL(_cLoginInfo);
                   _listDOC = new ListDocument();
                   order_id = int.Parse(e.CommandArgument.ToString().Trim());
                   hdnIdOrder.Value = order_id.ToString();
                   _listDOC.IdListDocument = int.Parse(hdnIdOrder.Value);
                   Response.Redirect("Pag_RelacionDocumentos.aspx?idListDoc=" + hdnIdOrder.Value, false);
                   break;
               default:
                   break;
           }
       }

       /// <summary>
       /// The grid is not bound from stored data, so changing the page re-runs the full search with
       /// the current filter values.
       /// </summary>
       protected void grdListDocument_PageIndexChanging(object sender, GridViewPageEventArgs e)
       {
           this.grdListDocument.PageIndex = e.NewPageIndex;
           this.btnSearchLD();
       }

       private void loadGridViewListDocuments(IList<ListDocument> lstDoc)
       {
           LoginInfo cLoginInfo = getLoginInfo();
           grdListDocument.DataSource = lstDoc;
           grdListDocument.DataBind();
       }

       /// <summary>
       /// Returns each filter to its empty or "-1" state, unlocks the filters, shows the search
       /// button again and binds null to clear the grid.
       /// </summary>
       public void limpiaControles()
       {
           txtFolio.Text = "";
           ddlBroker.SelectedValue = "-1";
           ddlDispatch.SelectedValue = "-1";
           ddlOperationType.SelectedValue = "-1";
           txtReleaseDate.Text = "";
           txtClearance.Text = "";
           txtCarrier.Text = "";
           inhabilitaControles(true);
           loadGridViewListDocuments(null);
       }
    }
}
