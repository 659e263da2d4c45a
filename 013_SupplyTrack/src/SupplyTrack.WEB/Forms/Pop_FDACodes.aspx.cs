/*
 * Runs a popup that links one catalog entry, given as IdCatalogo in the query string, to an FDA
 * measurement unit. Page_Load sets the thread cultures from the session. On first load it calls
 * inicializar, which fills the unit dropdown and the catalog name, then cargarDatos, which binds
 * the existing links to the grid. Add, select, update and delete each change the data through
 * FDACodesBLL and then call cargarDatos again. SupplyTrackValidationException messages are shown
 * in lblErrorMessage instead of escaping.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Resources;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_FDACodes : SupplyTrackPage
    {
        protected ResourceManager LocRM;
        /// <summary>
        /// Set only in inicializar; the other methods fetch their own local LoginInfo.
        /// </summary>
        LoginInfo li;

        /// <summary>
        /// Codigo recibido en QS
        /// </summary>
        protected int IdCatalogo
        {
            get
            {
                // Throws if the query string has no IdCatalogo or its value isn't numeric.
                return int.Parse(Request.QueryString["IdCatalogo"]);
            }
        }
        /// <summary>
        /// Codigo recibido en QS
        /// </summary>
        protected int IdDominio
        {
            get
            {
                return int.Parse(Request.QueryString["IdDominio"]);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // CurrentCulture is given a specific culture, because formatting needs one; the UI
                // culture accepts the session value as it is.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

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
        #region Private Method

        protected void inicializar()
        {
            IList<FDACodes> fdas = new List<FDACodes>();
            li = getLoginInfo();
            FDACodesBLL bll = new FDACodesBLL(li);
            FDACodes t = new FDACodes();
            t.Culture = li.Culture;

            lblUOM.Text = Resources.SupplyTrack.UnitMeasure;

            fdas = bll.SelectFDAMeasurementUnit(t);
            // Uses the first row of the catalog lookup. If the lookup returns no rows, Rows[0]
            // throws an exception that the SupplyTrackValidationException handler does not catch.
            DataRow result = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdCatalogo, Session["culture"].ToString()).Tables[0].Rows[0];
            lblUOMStr.Text = li.Culture.Equals("es-MX") ? result["Nombre"].ToString() : result["Nombre"].ToString();

            // Clears the items and the selection so a repeated call does not leave stale entries.
            ddlFDACode.Items.Clear();
            ddlFDACode.SelectedIndex = -1;
            ddlFDACode.SelectedValue = null;
            ddlFDACode.ClearSelection();
            ddlFDACode.DataSource = fdas;
            ddlFDACode.DataTextField = "Description";
            ddlFDACode.DataValueField = "IdFDAMeasurementUnit";
            ddlFDACode.DataBind();
            // The placeholder is appended after binding, so it appears last in this list and its
            // value -1 means no unit.
            ddlFDACode.Items.Add("(---)");
            ddlFDACode.Items[ddlFDACode.Items.Count - 1].Value = "-1";
            ddlFDACode.SelectedValue = "-1";
        }

        public void cargarDatos()
        {
            LoginInfo li = getLoginInfo();
            FDACodesBLL bll = new FDACodesBLL(li);
            FDACodes t = new FDACodes();
            IList<FDACodes> fdas = new List<FDACodes>();
            t.Culture = li.Culture;
            t.IdCatalogo = IdCatalogo;

            fdas = bll.SelectFDAMeasurementUnitCatalogo(t);

            if (fdas.Count > 0)
            {
                grdFDACode.DataSource = fdas;
                grdFDACode.DataBind();
                grdFDACode.Visible = true;
                lblRecordsNotFound.Visible = false;
            }
            else
            {
                grdFDACode.DataSource = null;
                grdFDACode.DataBind();
                grdFDACode.Visible = false;
                lblRecordsNotFound.Visible = true;
            }
        }

        protected void agregar()
        {
            // A catalog entry may hold only one unit, so adding is allowed only while the grid is
            // empty. Otherwise the FDACodeExistsUM message is shown.
            if (grdFDACode.Items.Count < 1)
            {
                LoginInfo li = getLoginInfo();
                btnApply.Enabled = false;
                FDACodesBLL bll = new FDACodesBLL(li);
                FDACodes t = new FDACodes();
                t.IdCatalogo = IdCatalogo;
                t.IdFDAMeasurementUnit = int.Parse(ddlFDACode.SelectedValue);

                // With the placeholder selected (-1), nothing is inserted, but the dropdown is
                // reset and the grid is reloaded anyway.
                if (int.Parse(ddlFDACode.SelectedValue) > -1)
                {
                    bll.InsertFDAMeasurementUnitCatalogo(t);
                }

                ddlFDACode.SelectedValue = "-1";
                cargarDatos();
                btnApply.Enabled = true;
            }
            else
            {
                lblErrorMessage.Text = Resources.SupplyTrack.FDACodeExistsUM;
                lblErrorMessage.Visible = true;
            }
        }

        protected void grdFDACode_DeleteCommand(Object obj, DataGridCommandEventArgs e)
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

        public void eliminar(Int32 index)
        {
            lblErrorMessage.Visible = false;
            LoginInfo li = getLoginInfo();
            FDACodesBLL bll = new FDACodesBLL(li);
            // The id to delete is read from the text of the row's second cell, so that column must
            // render a plain integer.
            int id = int.Parse(grdFDACode.Items[index].Cells[1].Text);
            bll.DeleteFDAMeasurementUnitCatalogo(id);
            btnApply.Visible = true;
            btnApply.Enabled = true;
            btnUpdate.Visible = false;
            // After a delete the form returns to add mode: Apply is shown and Update is hidden.
            ddlFDACode.SelectedValue = "-1";

            cargarDatos();
        }

        protected void grdFDACode_SelectedIndexChanged(object sender, EventArgs e)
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

        public void seleccionar()
        {
            lblErrorMessage.Visible = false;
            LoginInfo li = getLoginInfo();
            FDACodesBLL bll = new FDACodesBLL(li);
            FDACodes t = new FDACodes();
            IList<FDACodes> fda = new List<FDACodes>();
            t.Culture = li.Culture;
            // The selected row's second cell is read as IdCatalogo to look up its current unit.
            t.IdCatalogo = int.Parse(grdFDACode.SelectedItem.Cells[1].Text);
            fda = bll.SelectFDAMeasurementUnitCatalogo(t);
            // The first unit found is preselected. Setting SelectedValue to a value missing from
            // the dropdown throws.
            if (fda.Count > 0)
                ddlFDACode.SelectedValue = fda[0].IdFDAMeasurementUnit.ToString();

            // Switches the form to edit mode until a delete restores the Apply button.
            btnApply.Visible = false;
            btnUpdate.Visible = true;
        }

        protected void actualizar()
        {
            LoginInfo li = getLoginInfo();
            FDACodesBLL bll = new FDACodesBLL(li);
            FDACodes tran = new FDACodes();

            // With no grid row selected the update does nothing and shows no message.
            if (grdFDACode.SelectedItem != null)
            {
                int id = int.Parse(grdFDACode.SelectedItem.Cells[1].Text);
                tran.IdCatalogo = id;
                tran.IdFDAMeasurementUnit = int.Parse(ddlFDACode.SelectedValue);

                bll.UpdateFDAMeasurementUnitCatalogo(tran);

                cargarDatos();
            }
        }
        #endregion

        #region Methods
        protected void btnApply_OnClick(object sender, EventArgs e)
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

        protected void btnUpdate_OnClick(object sender, EventArgs e)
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
        #endregion
        protected void grdFDACode_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (grdFDACode.Items.Count > 0)
            {
            }
        }
    }
}
