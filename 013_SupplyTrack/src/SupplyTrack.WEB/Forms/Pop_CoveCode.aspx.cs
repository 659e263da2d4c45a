/*
 * Popup page that manages the COVE unit code linked to one catalog entry, which is chosen by the
 * IdCatalogo query-string value. Page_Load sets the culture from the session, shows the catalog
 * entry's name and binds the grid on the first request. Add, select, update and delete handlers
 * each call a worker that changes records through COVEMeasurementUnitBLL and rebinds the grid with
 * cargarDatos. Only SupplyTrackValidationException is turned into an on-page message; other
 * exceptions propagate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;


using SupplyTrack.Tools;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_CoveCode : SupplyTrackPage
    {
        /// <summary>
        /// Built in Page_Load from the AppStrings setting and used for the localized duplicate-code
        /// message.
        /// </summary>
        protected ResourceManager LocRM;

        protected ScriptManager scriptManager1;
        protected Label lblTitleCoveMap;
        protected HtmlInputButton btnClose;
        protected Label lblUnitMeasurement;
        protected Label lblUnit;
        protected Label lblCodeCove;
        protected TextBox txtCoveCode;
        protected RequiredFieldValidator reqCoveCode;
        protected Button btnApply;
        protected Button btnUpdate;
        protected Label lblErrorMessage;
        protected Label lblRecordsNotFound;
        protected DataGrid grdCoveCode;

        /// <summary>
        /// Cada vez que cargue la página...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Session["culture"] must hold a culture name. A missing value makes both culture
                // calls throw outside the caught exception type.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Requires IdCatalogo to be an integer and the catalog query to return at least
                // one row. Its Nombre fills lblUnit, which cargarDatos later copies into each grid
                // row.
                DataRow Catalogo = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCatalogo"]), Session["culture"].ToString()).Tables[0].Rows[0];
                lblUnit.Text = Catalogo["Nombre"].ToString();

                // The label is refreshed on every request, but the grid is bound only on the first
                // load. Postbacks rely on view state or on the handlers calling cargarDatos again.
                if (!IsPostBack)
                {
                    cargarDatos();
                }

            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = err.Message;
            }
        }

        /// <summary>
        /// Evento para agregar el Nuevo Código COVE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            try
            {
                agregar();
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = err.Message;
            }
        }

        /// <summary>
        /// Actualización del codigo cove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnUpdate_OnClick(object sender, EventArgs e)
        {
            try
            {
                actualizar();
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = err.Message;
            }
        }


        /// <summary>
        /// Click de la seleccion del registro en el datagrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdCoveCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                seleccionar();
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = err.Message;
            }
        }

        /// <summary>
        /// Evento del eliminar el registro
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        protected void grdCoveCode_DeleteCommand(object obj, DataGridCommandEventArgs e)
        {
            int index;
            // The row index is taken before the try block; eliminar maps it back to a catalog id
            // through the grid cells.
            index = e.Item.ItemIndex;

            try
            {
                eliminar(index);
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = err.Message;
            }
        }


        /// <summary>
        /// Seleccionar el registro de la grid y pasarlo a campos de edicion
        /// </summary>
        public void seleccionar()
        {
            lblErrorMessage.Visible = false;
            // The code shown in the textbox comes from the template label lblgrdCoveCod, not from
            // a bound cell. The Apply/Update swap below switches the form into edit mode.
            Label lblgrdCoveCod = (Label)grdCoveCode.SelectedItem.FindControl("lblgrdCoveCod");

            txtCoveCode.Text = lblgrdCoveCod.Text;

            btnApply.Visible = false;
            btnUpdate.Visible = true;
        }

        /// <summary>
        /// Agregar un registro nuevo
        /// </summary>
        protected void agregar()
        {
            // An insert happens only while the grid is empty, so each catalog entry keeps at most
            // one COVE code. A second attempt shows the CoveCodeAlredyExists message instead.
            if (grdCoveCode.Items.Count < 1)
            {
                // Apply is disabled during the insert and re-enabled after the rebind. If the
                // insert throws, it stays disabled for that response.
                btnApply.Enabled = false;
                COVEMeasurementUnitBLL cMedUni = new COVEMeasurementUnitBLL();

                COVEMeasurementUnit Obj = new COVEMeasurementUnit();

                Obj.ClaveUM = txtCoveCode.Text;
                // The new record is keyed by the page's own IdCatalogo, the same value cargarDatos
                // filters on.
                Obj.IdCatalogo = Convert.ToInt32(Request.QueryString["IdCatalogo"].ToString());

                cMedUni.InsertCOVEMeasurementUnit(Obj);

                txtCoveCode.Text = "";

                cargarDatos();
                btnApply.Enabled = true;
            }
            else
            {
                lblErrorMessage.Text = LocRM.GetString("CoveCodeAlredyExists");
                lblErrorMessage.Visible = true;
            }
        }

        /// <summary>
        /// Actualizar el código COVE del registro seleccionado
        /// </summary>
        protected void actualizar()
        {
            COVEMeasurementUnitBLL cMedUni = new COVEMeasurementUnitBLL();
            COVEMeasurementUnit Obj = new COVEMeasurementUnit();

            Obj.ClaveUM = txtCoveCode.Text;

            // With no selected row nothing is saved, and the typed text stays in the textbox.
            if (grdCoveCode.SelectedItem != null)
            {
                // The second grid cell must hold the numeric catalog id; int.Parse throws on any
                // other text.
                int IdCatalogo = int.Parse(grdCoveCode.SelectedItem.Cells[1].Text);

                Obj.IdCatalogo = IdCatalogo;

                cMedUni.UpdateCOVEMeasurementUnit(Obj);

                txtCoveCode.Text = "";

                cargarDatos();
            }

        }

        /// <summary>
        /// Eliminar un registro
        /// </summary>
        /// <param name="index"></param>
        public void eliminar(int index)
        {
            lblErrorMessage.Visible = false;
            COVEMeasurementUnitBLL cMedUni = new COVEMeasurementUnitBLL();

            // Reads the id from the second cell of the row at the clicked index, the same column
            // actualizar uses.
            int IdCatalogo = int.Parse(grdCoveCode.Items[index].Cells[1].Text);

            cMedUni.DeleteCOVEMeasurementUnit(IdCatalogo);

            // Returns the form to add mode so a new code can be entered after the deletion.
            btnApply.Visible = true;
            btnApply.Enabled = true;
            btnUpdate.Visible = false;
            txtCoveCode.Text = "";

            cargarDatos();
        }

        /// <summary>
        /// Cargar los datos de la grid
        /// </summary>
        public void cargarDatos()
        {
            COVEMeasurementUnitBLL cMedUni = new COVEMeasurementUnitBLL();
            IList<COVEMeasurementUnit> list = cMedUni.SelectCatalogoUMCOVE(Convert.ToInt32(Request.QueryString["IdCatalogo"].ToString()));

            foreach (COVEMeasurementUnit Obj in list)
            {
                // Every row shows the catalog name from lblUnit, so Page_Load must set that label
                // before this runs. Handlers run after Page_Load, so the label is already set when
                // they call this.
                Obj.Unit = lblUnit.Text;
            }

            grdCoveCode.DataSource = list;
            grdCoveCode.DataBind();

            // An empty list hides the grid and shows the no-records label, and the add check in
            // agregar reads that same grid.
            if (list.Count > 0)
            {
                grdCoveCode.Visible = true;
                lblRecordsNotFound.Visible = false;
            }
            else
            {
                grdCoveCode.Visible = false;
                lblRecordsNotFound.Visible = true;
            }
        }

    }
}
