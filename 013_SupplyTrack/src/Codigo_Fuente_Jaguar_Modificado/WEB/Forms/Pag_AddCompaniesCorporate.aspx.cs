/*
 * Creates or edits a corporate group and attaches companies to it. On first load, the IdCorporate
 * query value decides the mode: a positive id loads the group and enables the companies button,
 * and anything else starts an empty form. After that, the HFIdCorporate hidden field carries the
 * id across postbacks. btnApply inserts or updates the group, and after an insert it stores the
 * new id there. btnAdd, gridDelete and LoadGrid read that field to link, unlink and list
 * companies. The company picker calls NNCompanyAutocomplete, and the chosen id ends up in
 * hdnIdNumberNameCompany.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Web;
using System.Reflection;
using SupplyTrack.Tools;
using System.Web.UI.HtmlControls;
using DrameTec;
using System.Configuration;
using System.Resources;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddCompaniesCorporate : SupplyTrackPage
    {
        /// <summary>
        /// Assigned only on the first request; because a new page instance is created for each
        /// request, it is null again on every postback.
        /// </summary>
        protected ResourceManager LocRM;

        #region Propiedades

        /// <summary>
        /// Returns -1 when the query value is absent; a non-numeric value makes Int32.Parse throw
        /// FormatException.
        /// </summary>
        private Int32 IdCorporate
        {
            get
            {
                if (Request.QueryString["IdCorporate"] != null)
                {
                    return Int32.Parse(Request.QueryString["IdCorporate"].ToString());
                }
                else
                    return -1;
            }
            set
            {
                IdCorporate = value;
            }
        }

        #region URL's

        public string URLWSAddCorporate
        {
            get { return ApplicationSettings.SiteAddress + "/Servicios/Corporate.asmx/AddCorporate"; }
        }

        public string URLWSAddCorporateCompany
        {
            get { return ApplicationSettings.SiteAddress + "/Servicios/Corporate.asmx/AddCorporateCompany"; }
        }

        /// <summary>
        /// Relative to the page, so the client calls it as a page method of this same page.
        /// </summary>
        public string URLWSNNCompanyAutocomplete
        {
            get { return "Pag_AddCompaniesCorporate.aspx/NNCompanyAutocomplete"; }
        }       

        #endregion

        #region WEB METHODS

        /// <summary>
        /// WebMethod(true) turns on session state for this static page method, which is needed to
        /// read Session. It returns the companies matching the typed text as ObjectWS items.
        /// </summary>
        [WebMethod(true)]
        public static IList<ObjectWS> NNCompanyAutocomplete(string value)
        {
            LoginInfo li = (LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];
            CorporateCompanyBLL dalCorporate = new CorporateCompanyBLL();
            IList<ObjectWS> lObjectWS = dalCorporate.SelectCompaniesAutocomplete(value);
            return lObjectWS;
        }

        #endregion

        #endregion

        #region Page Load

        /// <summary>
        /// Carga de Pagina
        /// </summary>        
        protected void Page_Load(object sender, EventArgs e)
        {
            // The permission check, the load and the resource manager setup run only on the first
            // request; postbacks depend on view state and the hidden id.
            if(!Page.IsPostBack)
            {
                #region ValidaPermiso

                SecurityBLL dalSecurity = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // Users without this role are redirected; Response.Redirect(string) ends the
                // response, so the rest of the method does not run for them.
                if (!dalSecurity.IsInRole("1767"))
                    Response.Redirect("~/formas/noacceso.aspx");

                #endregion

                // Zero or negative values, including the -1 default, count as a new group.
                if (IdCorporate > 0)
                {
                    LoadCorporate(IdCorporate);
                    HFIdCorporate.Value       = IdCorporate.ToString();                    
                    btnCompanies.Enabled      = true;
                    
                }
                else
                {
                    // Leaves the field empty, so btnApply turns it into -1 and inserts.
                    HFIdCorporate.Value       = null;
                    btnCompanies.Enabled      = false;                    

                }

                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly()); 
            }
        }


        /// <summary>
        /// Copies the stored group's name, number and Active flag into the form controls.
        /// </summary>
        private void LoadCorporate(Int32 IdCorporate)        
        {
            CorporateBLL dalCorporate = new CorporateBLL();
            Corporate objCorporate = new Corporate();
            
            objCorporate = dalCorporate.SelectCorporateById(IdCorporate);

            txtCorporateName.Text        = objCorporate.CorporateName;
            txtCorporateNumber.Text      = objCorporate.CorporateNumber;
            

            if (objCorporate.Active)
            { chkActive.Checked = true; }
            else
            { chkActive.Checked = false; }
        }




        /// <summary>
        /// Boton Agregar Empresas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCompanies_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is set to open on the next render, and the grid is loaded with the
                // companies already linked to the current id.
                dlgCompanies.VisibleOnLoad = true;
                LoadGrid();
            }
            catch (Exception ex)
            {
                lblExceptions.Text = ex.Message;
            }        
        }

        /// <summary>
        /// Links the chosen company to the current group, but only after checking that a company
        /// was picked and that it is not already linked.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                CorporateCompanyBLL dalCorporateCompany = new CorporateCompanyBLL();
                CorporateCompany objCorporatecompany = new CorporateCompany();

                #region Empresa Valida

                // An empty hidden id means no company was chosen from the autocomplete, even if
                // text was typed; both inputs are cleared so the user has to pick again.
                if (String.IsNullOrEmpty(hdnIdNumberNameCompany.Value))
                {
                    lblError.Text = Resources.SupplyTrack.InvalidCompany;
                    hdnIdNumberNameCompany.Value = null;
                    txtNumberNameCompany.Text    = null;
                }
                #endregion

                else
                {
                    #region Insert AM

                    // Both ids are copied as strings straight from the hidden fields.
                    objCorporatecompany.IdCorporate = HFIdCorporate.Value;
                    objCorporatecompany.IdCompany = hdnIdNumberNameCompany.Value;
                    objCorporatecompany.CreationDate = DateTime.Now;
                    objCorporatecompany.ModifiedDate = DateTime.Now;
                    objCorporatecompany.ModifiedUser = li.Login;

                    #endregion

                    #region Empresa ya agregada
                    // Duplicates are caught before the insert and follow the same
                    // clear-and-message path as an invalid pick.
                    bool AlreadyExists = dalCorporateCompany.ExistsCorporateCompanybyidentidad(objCorporatecompany);
                    if (AlreadyExists == true)
                    {
                        lblError.Text = Resources.SupplyTrack.CompanyAlreadyAdded;
                        hdnIdNumberNameCompany.Value = null;
                        txtNumberNameCompany.Text = null;
                    }
                    #endregion
                    else
                    {
                        dalCorporateCompany.InsertCorporateCompany(objCorporatecompany);
                        // The grid is reloaded right after the insert so the new link appears;
                        // then the error label and the picker are reset.
                        LoadGrid();
                        lblError.Text = null;
                        hdnIdNumberNameCompany.Value = null;
                        txtNumberNameCompany.Text    = null;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                lblExceptions.Text = ex.Message;
            }
        }

        /// <summary>
        /// Borra las empresas de la grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridDelete(object sender, GridViewDeleteEventArgs e)
        {
            // The link id is read from the HFIdCorpCompany hidden field in the template of the row
            // being deleted, and the grid is reloaded after the delete.
            HiddenField hldIdCorpCompany                 = grdCompanies.Rows[e.RowIndex].FindControl("HFIdCorpCompany") as HiddenField;
            Int32 iIdcorporateCompany                    = Convert.ToInt32(hldIdCorpCompany.Value.Trim());            

            CorporateCompanyBLL dalcr                   = new CorporateCompanyBLL();
            dalcr.DeleteCorporateCompany(iIdcorporateCompany);
            LoadGrid();
        }

        /// <summary>
        /// Cambio de Pagina en GridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // GridView paging needs the new index set and the data source supplied again, which
            // LoadGrid does.
            grdCompanies.PageIndex = e.NewPageIndex;            
            LoadGrid();
        }


        /// <summary>
        /// Boton Nuevo en formaulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            dlgCompanies.VisibleOnLoad = false;
            // Loading the page without IdCorporate starts it again in create mode.
            Response.Redirect("~/WEB/Forms/Pag_AddCompaniesCorporate.aspx");
        }

        /// <summary>
        /// Boton Nueva Busqueda en formaulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
            dlgCompanies.VisibleOnLoad = false;
            Response.Redirect("~/WEB/Forms/Pag_SearchCompaniesCorporate.aspx");
        }

        /// <summary>
        /// Aplica el Formulario y guarda los datos del corporativo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                dlgCompanies.VisibleOnLoad = false;
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                CorporateBLL dalCorporate = new CorporateBLL();
                Corporate objCorporate = new Corporate();              

                objCorporate.CorporateName          = txtCorporateName.Text;
                objCorporate.CorporateNumber        = txtCorporateNumber.Text;
                objCorporate.ModifiedUser           = li.Login;                
                objCorporate.Active                 = chkActive.Checked;

                // The hidden field, not the query string, decides between insert and update. For
                // example, if a first insert returns 12, the field then holds "12" and the next
                // Apply updates group 12.
                int idCorporate                     = !String.IsNullOrEmpty(HFIdCorporate.Value) ? Convert.ToInt32(HFIdCorporate.Value) : -1;

                if (idCorporate > 0)
                {
                    objCorporate.IdCorporate        = idCorporate;
                    objCorporate.ModifiedDate       = DateTime.Now;                    
                    dalCorporate.Update(objCorporate);
                }
                else
                {
                    objCorporate.ModifiedDate       = DateTime.Now;
                    objCorporate.CreatedDate        = DateTime.Now;
                    // Insert returns the new id. It is written back to the hidden field, which
                    // also enables adding companies.
                    objCorporate.IdCorporate        = dalCorporate.Insert(objCorporate);
                    HFIdCorporate.Value             = objCorporate.IdCorporate.ToString();
                    btnCompanies.Enabled            = true;
                }
                                       
            }
            catch (Exception err)
            {
                lblExceptions.Text = err.Message;
            }           
        }
        

        /// <summary>
        /// Boton de Limpiar del formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtCorporateName.Text = null;
            txtCorporateNumber.Text = null;
            txtNumberNameCompany.Text = null;
            // A cleared form defaults to active, and the companies button is disabled again.
            chkActive.Checked = true;
            btnCompanies.Enabled = false;
            dlgCompanies.VisibleOnLoad = false;         
        } 

        #endregion

        /// <summary>
        /// Carga la GridView de empresas de acuerdo al corporativo
        /// </summary>
        protected void LoadGrid()
        {
            try
            {
                
                // Old rows are cleared first, so if the lookup below fails, the grid shows empty
                // and the message appears in lblExceptions.
                lblExceptions.Text = string.Empty;
                grdCompanies.DataSource = null;                
                grdCompanies.DataBind();

                IList<ObjectWS> lCorporateCompanies         = new List<ObjectWS>();
                CorporateCompanyBLL dalCorporateCompany     = new CorporateCompanyBLL();
                // An empty hidden field makes Convert.ToInt32 throw FormatException, which ends up
                // in the catch below.
                int Id_Corporate                            = Convert.ToInt32(HFIdCorporate.Value);

                lCorporateCompanies         = dalCorporateCompany.SelectCompaniesByCorporate(Id_Corporate);
                grdCompanies.DataSource     = lCorporateCompanies;
                grdCompanies.DataBind();                
                
            }
            catch (Exception ex)
            {
                lblExceptions.Text = ex.Message;
            }
        }

    }
}
