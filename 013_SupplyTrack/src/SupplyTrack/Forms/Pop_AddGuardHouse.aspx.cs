/*
 * Popup page for keeping guard-house catalog entries for one location, where each entry has a
 * Spanish and an English description. Page_Load reads the location from the query string, applies
 * the session culture and sets localized captions on the first load. Search fills the grid through
 * CatGuardHouseBLL. Selecting a row stores its id in hdnIdCatalog and loads both descriptions.
 * Apply inserts a new entry when there is no stored id and otherwise updates both languages.
 * Emptying hdnIdCatalog in clearFields turns the next Apply into an insert and disables Delete.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SupplyTrack;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB;
using SupplyTrack.Exceptions;
#endregion

namespace SupplyTrack.WEB.Forms
{
    public class Pop_AddGuardHouse : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpAddYMSReception;
        protected HtmlGenericControl lblTitle;
        protected HiddenField idLocation;
        protected Button btnNew;
        protected Button btnClose;
        protected Label lblDescriptionEspanish;
        protected TextBox txtDescriptionEspanish;
        protected RequiredFieldValidator rfvDescriptionEspanish;
        protected Label lblDescriptionEnglish;
        protected TextBox txtDescriptionEnglish;
        protected RequiredFieldValidator rfvDescriptionEnglish;
        protected Button btnSearch;
        protected Button btnApply;
        protected Button btnDelete;
        protected HtmlTableRow trGridStatus;
        protected Label lblTransportEquipment;
        protected GridView grdGuardHouse;
        protected Label lblHeaderMessages;
        protected HiddenField hdnIdCatalog;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing idLocation query value becomes "0". With that value the handler
                // returns before the culture, resources or captions are set.
                idLocation.Value = Request.QueryString["idLocation"] == null ? "0" : idLocation.Value = Request.QueryString["idLocation"].ToString();
                if (int.Parse(idLocation.Value) == 0)
                    return;
                lblHeaderMessages.Text = string.Empty;
                // CurrentCulture is given a specific culture built from the session name, because
                // formatting needs one. CurrentUICulture takes the name as it is, and LocRM uses
                // it to choose resource strings.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);

                Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);

                // The resource base name comes from the AppStrings app setting and is looked up in
                // the executing assembly. Every caption below is read through this manager.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                this.Page.Title = LocRM.GetString("Caseta");

                // btnClose inside the UpdatePanel is registered for a full postback instead of an
                // asynchronous partial one.
                ScriptManager1.RegisterPostBackControl(this.btnClose);
                if (!IsPostBack)
                {
                    lblTitle.InnerHtml = LocRM.GetString("Caseta");
                    // The index 2 depends on the column order declared in the page markup.
                    grdGuardHouse.Columns[2].HeaderText = LocRM.GetString("Descripcion");
                    btnApply.Text = LocRM.GetString("Aplicar");
                    btnSearch.Text = LocRM.GetString("Buscar");
                    btnDelete.Text = LocRM.GetString("Eliminar");
                    lblDescriptionEnglish.Text = LocRM.GetString("NombreEn");
                    lblDescriptionEspanish.Text = LocRM.GetString("NombreEs");
                    // The validator shows only an empty div styled by the MensajeAdvertencia
                    // class. The localized required-field text is shown as the tooltip.
                    rfvDescriptionEnglish.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
                    rfvDescriptionEnglish.ToolTip = LocRM.GetString("infoRequerido");
                    rfvDescriptionEspanish.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
                    rfvDescriptionEspanish.ToolTip = LocRM.GetString("infoRequerido");
                    // The grid row stays hidden and Delete stays disabled until a search or a row
                    // selection turns them on.
                    trGridStatus.Visible = false;
                    btnDelete.Enabled = false;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is caught, and its message is turned into
                // header text. Other exception types leave the handler.
                lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #region Load Grid
        /// <summary>
        /// Carga Grid
        /// </summary>
        /// 
        public void loadGrid()
        {
            // A LoginInfo is rebuilt from session values on every call. A missing session key or a
            // non-numeric IdCompania throws here.
            LoginInfo login = new LoginInfo();
            login.Culture = Session["culture"].ToString();
            login.Login = Session["Login"].ToString();
            login.IdCompany = int.Parse(Session["IdCompania"].ToString());
            // The grid row is made visible before the query runs, so it stays shown even when the
            // search fails.
            trGridStatus.Visible = true;

            CatalogFinder objCatalogSearch = new CatalogFinder();
            objCatalogSearch.Culture = login.Culture;
            objCatalogSearch.IdLocation = int.Parse(idLocation.Value);

            // Only non-blank trimmed text is copied into the finder. An empty box leaves
            // Descripcion or Description unset.
            if (!txtDescriptionEspanish.Text.Trim().Equals(string.Empty))
                objCatalogSearch.Descripcion = txtDescriptionEspanish.Text.Trim();
            if (!txtDescriptionEnglish.Text.Trim().Equals(string.Empty))
                objCatalogSearch.Description = txtDescriptionEnglish.Text.Trim();

            try
            {
                CatGuardHouseBLL CatGuardHouseBLL = new CatGuardHouseBLL(login);
                IList<CatGuardHouse> objGrid = CatGuardHouseBLL.Select(objCatalogSearch);
                // Column 0 is made visible during DataBind so that its cells receive the id text,
                // then hidden again. grdGuardHouse_SelectedIndexChanging reads the id from
                // Cells[0].Text.
                grdGuardHouse.Columns[0].Visible = true;
                grdGuardHouse.DataSource = objGrid;
                grdGuardHouse.DataBind();
                grdGuardHouse.Columns[0].Visible = false;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion
        #region Click Buttons
        /// <summary>
        /// Botón nuevo
        /// </summary>
        /// 
        protected void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                clearFields();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Botón buscar casetas
        /// </summary>
        /// 
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                loadGrid();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Botón aplicar
        /// </summary>
        /// 
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo login = new LoginInfo();
                login.Culture = Session["culture"].ToString();

                login.IdCompany = int.Parse(Session["IdCompania"].ToString());
                CatGuardHouse objCaseta = new CatGuardHouse();

                // The same LoginInfo object is changed to "es", passed to one BLL, then changed to
                // "en" and passed to the other.
                login.Culture = "es";
                CatGuardHouseBLL objCatGuardHouseBLLEs = new CatGuardHouseBLL(login);
                login.Culture = "en";
                CatGuardHouseBLL objCatGuardHouseBLLEn = new CatGuardHouseBLL(login);


                // An empty hdnIdCatalog means no row is selected, so a new entry is created.
                // Otherwise the selected entry is updated in both languages.
                if (hdnIdCatalog.Value.Equals(string.Empty))
                {
                    objCaseta.Description = txtDescriptionEspanish.Text;
                    objCaseta.IdLocation = int.Parse(idLocation.Value);
                    try
                    {
                        // The entry is inserted with the Spanish description through the "es" BLL.
                        // The text of the returned value is stored as the new id.
                        hdnIdCatalog.Value = objCatGuardHouseBLLEs.Insert(objCaseta).ToString();
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                    {
                        // Each step has its own catch, so the English step still runs after a
                        // Spanish failure. A later error message overwrites an earlier one.
                        lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    // The English description is written as an update on the id just stored,
                    // reusing the same object.
                    objCaseta.Description = txtDescriptionEnglish.Text;
                    objCaseta.IdCatalog = int.Parse(hdnIdCatalog.Value);
                    try
                    {
                        objCatGuardHouseBLLEn.Update(objCaseta);
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                    {
                        lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                else
                {
                    // Both updates use the same IdCatalog and IdLocation; only Description changes
                    // between them.
                    objCaseta.IdCatalog = int.Parse(hdnIdCatalog.Value);
                    objCaseta.IdLocation = int.Parse(idLocation.Value);

                    objCaseta.Description = txtDescriptionEspanish.Text;
                    try
                    {
                        objCatGuardHouseBLLEs.Update(objCaseta);
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                    {
                        lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    objCaseta.Description = txtDescriptionEnglish.Text;
                    try
                    {
                        objCatGuardHouseBLLEn.Update(objCaseta);
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                    {
                        lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                // After applying, the selection is cleared and the grid reloaded. Because
                // hdnIdCatalog is emptied, the next Apply inserts.
                clearFields();
                loadGrid();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Botón eliminar
        /// </summary>
        /// 
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo login = new LoginInfo();
                login.Culture = Session["culture"].ToString();
                login.Login = Session["Login"].ToString();
                login.IdCompany = int.Parse(Session["IdCompania"].ToString());

                CatGuardHouseBLL CatGuardHouseBLL = new CatGuardHouseBLL(login);
                try
                {
                    // The id comes from hdnIdCatalog, which holds a value because Delete is only
                    // enabled after a row is selected.
                    CatGuardHouseBLL.LogicalDelete(int.Parse(hdnIdCatalog.Value));
                }
                catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                {
                    lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                // Whether or not the delete raised a validation error, the fields are cleared and
                // the grid is reloaded.
                clearFields();
                loadGrid();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion
        #region GridOnSelectedIndexChanged
        /// <summary>
        /// Metodo para determinar que Caseta se eligio en el GridView
        /// </summary>
        protected void grdGuardHouse_SelectedIndexChanging(Object sender, GridViewSelectEventArgs e)
        {
            try
            {
                LoginInfo login = new LoginInfo();
                login.Culture = Session["culture"].ToString();
                login.Login = Session["Login"].ToString();
                login.IdCompany = int.Parse(Session["IdCompania"].ToString());
                // The id is read from the first cell, which was filled while column 0 was visible
                // during binding.
                hdnIdCatalog.Value = grdGuardHouse.Rows[e.NewSelectedIndex].Cells[0].Text;
                btnDelete.Enabled = true;
                try
                {
                    CatalogFinder finder = new CatalogFinder();
                    // One finder is reused for both cultures: first "es", then "en". The first
                    // result of each query fills the matching text box.
                    finder.IdCatalog = int.Parse(grdGuardHouse.Rows[e.NewSelectedIndex].Cells[0].Text);
                    finder.Culture = "es";
                    CatGuardHouseBLL CatGuardHouseBLL = new CatGuardHouseBLL(login);
                    IList<CatGuardHouse> colGuardHouse = CatGuardHouseBLL.Select(finder);
                    txtDescriptionEspanish.Text = colGuardHouse[0].Description;

                    finder.Culture = "en";
                    colGuardHouse = CatGuardHouseBLL.Select(finder);
                    txtDescriptionEnglish.Text = colGuardHouse[0].Description;
                }
                catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                {
                    lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblHeaderMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #region Clear fields
        /// <summary>
        /// Metodo para limpiar los campos
        /// </summary>
        private void clearFields()
        {
            // Resets the selection state. With hdnIdCatalog empty, Apply takes the insert branch
            // and Delete cannot be used.
            btnDelete.Enabled = false;
            hdnIdCatalog.Value = string.Empty;
            txtDescriptionEnglish.Text = string.Empty;
            txtDescriptionEspanish.Text = string.Empty;
        }
        #endregion
    }
}
