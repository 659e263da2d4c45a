/*
 * Links the catalog entry named by the IdCatalogo query value to one main code, with IdDominio
 * picking the kind: 15 uses the measurement-unit calls of MainCodeBLL and 27 uses the package-type
 * calls. Page_Load sets the thread cultures from the session. On the first request only,
 * inicializar fills the code dropdown and the catalog name, and cargarDatos binds the current link
 * to the grid. Each button or grid handler wraps one helper that calls the BLL and then
 * cargarDatos, and shows any SupplyTrackValidationException message in lblErrorMessage. btnApply
 * and btnUpdate swap visibility between adding a link and changing the selected one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Reflection;
using SupplyTrack.Facade;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Forms;
using SupplyTrack.WEB;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_MAINCodes : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        /// <summary>
        /// Both query values are required and must be integers; int.Parse throws if either is
        /// missing or not numeric. They are read from the request again on every access.
        /// </summary>
        protected int IdCatalogo
        {
            get { return int.Parse(Request.QueryString["IdCatalogo"]); }
        }

        protected int IdDominio
        {
            get { return int.Parse(Request.QueryString["IdDominio"]); }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatting follows a specific culture built from the session's culture name,
                // while resource lookups use that name as given, so labels and headers come out in
                // the user's language.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // Postbacks skip this step, because the dropdown and grid keep their contents
                // through view state and the handlers below read them from there.
                if (!IsPostBack)
                {
                    inicializar();
                    cargarDatos();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = ex.Message;
            }
        }
        
        protected void grdMainCode_ItemDataBound(Object sender, DataGridItemEventArgs e)
        {
            if (grdMainCode.Items.Count > 0)
            {
            }
        }

        protected void inicializar()
        {
            IList<MainCode> LstMainCodes = new List<MainCode>();
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            MainCodeBLL oMainCodeBLL = new MainCodeBLL(oLoginInfo);
            MainCode oMainCode = new MainCode();
            oMainCode.Culture = oLoginInfo.Culture;
            // An IdDominio other than 15 or 27 leaves the list empty, so the dropdown ends up
            // holding only the (---) item and the third grid column keeps its own header.
            if (IdDominio == 15)
            {
                lblCatalogType.Text = Resources.SupplyTrack.UnitMeasure;
                LstMainCodes = oMainCodeBLL.SelectMeasurementUnits(oMainCode);
                grdMainCode.Columns[2].HeaderText = Resources.SupplyTrack.UnitMeasure;
            }
            else if (IdDominio == 27)
            {
                lblCatalogType.Text = Resources.SupplyTrack.TypeOfPackage;
                LstMainCodes = oMainCodeBLL.SelectPackageTypes(oMainCode);
                grdMainCode.Columns[2].HeaderText = Resources.SupplyTrack.TypeOfPackage;
            }

            // Takes the first row of the first table returned for this catalog, so the query must
            // return at least one row or the indexing throws.
            DataRow drCatalogo = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, IdCatalogo, Session["culture"].ToString()).Tables[0].Rows[0];
            lblCatalogValue.Text = oLoginInfo.Culture.Equals("es-MX") ? drCatalogo["Nombre"].ToString() : drCatalogo["Nombre"].ToString();
            
            //Database Catalogs...
            ddlMainCode.Items.Clear();
            // The list and its selection are cleared before binding so that a repeated call
            // neither keeps old items nor carries an old selection into the new list.
            ddlMainCode.SelectedIndex = -1;
            ddlMainCode.SelectedValue = null;
            ddlMainCode.ClearSelection();            
            ddlMainCode.DataSource = LstMainCodes;
            ddlMainCode.DataTextField = "Description";
            ddlMainCode.DataValueField = "IdMainCode";
            ddlMainCode.DataBind();
            // The (---) placeholder is appended after DataBind, so it is the last item, has the
            // value -1 and starts out selected.
            ddlMainCode.Items.Add("(---)");
            ddlMainCode.Items[ddlMainCode.Items.Count - 1].Value = "-1";
            ddlMainCode.SelectedValue = "-1";
        }

        protected void btnApply_OnClick(Object sender, EventArgs e)
        {
            try
            {
                agregar();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = ex.Message;
            }
        }

        protected void btnUpdate_OnClick(Object sender, EventArgs e)
        {
            try
            {
                actualizar();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = ex.Message;
            }
        }

        protected void grdMainCode_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                seleccionar();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = ex.Message;
            }
        }

        protected void grdMainCode_DeleteCommand(Object obj, DataGridCommandEventArgs e)
        {
            int index = e.Item.ItemIndex;
            try
            {
                eliminar(index);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows the code already linked to the clicked grid row. The catalog id is read from the
        /// row's second cell and looked up, the first result (if any) is chosen in the dropdown,
        /// and the page switches to update mode.
        /// </summary>
        public void seleccionar()
        {
            lblErrorMessage.Visible = false;
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            MainCodeBLL oMainCodeBLL = new MainCodeBLL(oLoginInfo);
            MainCode oMainCode = new MainCode();
            IList<MainCode> LstMainCodes = new List<MainCode>();
            oMainCode.Culture = oLoginInfo.Culture;
            oMainCode.IdCatalogo = int.Parse(grdMainCode.SelectedItem.Cells[1].Text);
            if (IdDominio == 15)
            {
                LstMainCodes = oMainCodeBLL.SelectMeasurementUnitXCatalogo(oMainCode);
            }
            else if (IdDominio == 27)
            {
                LstMainCodes = oMainCodeBLL.SelectPackageTypeXCatalogo(oMainCode);
            }

            if (LstMainCodes.Count > 0) ddlMainCode.SelectedValue = LstMainCodes[0].IdMainCode.ToString();
            
            btnApply.Visible = false;
            btnUpdate.Visible = true;
        }

        protected void agregar()
        {
            // Grid items come from the last binding, which keeps each catalog to at most one
            // linked code. For example, when one row is shown on a domain-15 page, the user gets
            // the MainCodeExistsUM message instead of an insert.
            if (grdMainCode.Items.Count < 1) //Se agrega solo si la lista está vacía...
            {
                LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
                // If the insert throws, the catch in btnApply_OnClick skips the re-enabling below,
                // and the button comes back disabled.
                btnApply.Enabled = false;
                MainCodeBLL oMainCodeBLL = new MainCodeBLL(oLoginInfo);
                MainCode oMainCode = new MainCode();
                oMainCode.IdCatalogo = IdCatalogo;
                oMainCode.IdMainCode = int.Parse(ddlMainCode.SelectedValue);
                if (IdDominio == 15)
                {
                    oMainCodeBLL.insertMeasurementUnitXCatalogo(oMainCode);
                }
                else if (IdDominio == 27)
                {
                    oMainCodeBLL.insertPackageTypeXCatalogo(oMainCode);
                }                
                // The dropdown goes back to the placeholder and the grid is rebound, so the new
                // link appears as the grid's only row.
                ddlMainCode.SelectedValue = "-1";
                cargarDatos();
                btnApply.Enabled = true;
            }
            else
            {
                if (IdDominio == 15)
                {
                    lblErrorMessage.Text = Resources.SupplyTrack.MainCodeExistsUM;
                }
                else if (IdDominio == 27)
                {
                    lblErrorMessage.Text = Resources.SupplyTrack.MainCodeExistsPT;
                }
                lblErrorMessage.Visible = true;
            }
        }

        /// <summary>
        /// Changes the code linked to the selected grid row and does nothing when no row is
        /// selected. The local IdCatalogo comes from that row's second cell rather than the query
        /// string, and any domain other than 15 takes the package-type update.
        /// </summary>
        protected void actualizar()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            MainCodeBLL oMainCodeBLL = new MainCodeBLL(oLoginInfo);
            MainCode oMainCode = new MainCode();
            if (grdMainCode.SelectedItem != null) //Valida sólo si existe un registro seleccionado...
            {
                int IdCatalogo = int.Parse(grdMainCode.SelectedItem.Cells[1].Text);
                oMainCode.IdCatalogo = IdCatalogo;
                oMainCode.IdMainCode = int.Parse(ddlMainCode.SelectedValue);
                if (IdDominio == 15)
                {
                    oMainCodeBLL.updateMeasurementUnitXCatalogo(oMainCode);
                }
                else
                {
                    oMainCodeBLL.updatePackageTypeXCatalogo(oMainCode);
                }                
                cargarDatos();
            }
        }

        /// <summary>
        /// index is the DataGrid item index from the delete command. The row's second cell gives
        /// the catalog id whose link is removed, and the page then returns to add mode with the
        /// placeholder chosen.
        /// </summary>
        public void eliminar(int index)
        {
            lblErrorMessage.Visible = false;
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            MainCodeBLL oMainCodeBLL = new MainCodeBLL(oLoginInfo);
            int IdCatalogoGrd = int.Parse(grdMainCode.Items[index].Cells[1].Text);
            if (IdDominio == 15)
            {
                oMainCodeBLL.deleteMeasurementUnitXCatalogo(IdCatalogoGrd);
            }
            else if (IdDominio == 27)
            {
                oMainCodeBLL.deletePackageTypeXCatalogo(IdCatalogoGrd);
            }

            btnApply.Visible = true;
            btnApply.Enabled = true;
            btnUpdate.Visible = false;
            ddlMainCode.SelectedValue = "-1";
            cargarDatos();
        }
                
        public void cargarDatos()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            MainCodeBLL oMainCodeBLL = new MainCodeBLL(oLoginInfo);
            MainCode oMainCode = new MainCode();
            IList<MainCode> LstMainCodes = new List<MainCode>();
            oMainCode.Culture = oLoginInfo.Culture;
            oMainCode.IdCatalogo = IdCatalogo;
            if (IdDominio == 15)
            {
                LstMainCodes = oMainCodeBLL.SelectMeasurementUnitXCatalogo(oMainCode);
            }
            else if (IdDominio == 27)
            {
                LstMainCodes = oMainCodeBLL.SelectPackageTypeXCatalogo(oMainCode);
            }
            // An empty result binds null, which drops the grid's Items count to zero; that is what
            // lets agregar insert again after eliminar. The grid is then hidden and
            // lblRecordsNotFound is shown instead.
            if (LstMainCodes.Count > 0)
            {
                grdMainCode.DataSource = LstMainCodes;
                grdMainCode.DataBind();                                
                grdMainCode.Visible = true;
                lblRecordsNotFound.Visible = false;                
            }
            else //Set grid to empty...
            {
                grdMainCode.DataSource = null;
                grdMainCode.DataBind();
                grdMainCode.Visible = false;
                lblRecordsNotFound.Visible = true;                
            }
        }
    }
}
