/*
 * Lets a user search, create, edit and delete surcharge rates by year and month through
 * TasaRecargosBLL, with every failure shown in lblError. The page switches between a search mode
 * and a creation mode that turn validators, buttons and the rate field on or off. After a search
 * or an insert, the year and month used are stored in hdnYear and hdnMonth. Paging, editing,
 * updating and deleting then query again from those hidden fields rather than from the visible
 * inputs, so the grid keeps its filter even if the inputs change. Deletion takes two postbacks:
 * RowDeleting stores the row id in hdnIdSurchargeRateDelete and opens a dialog, and
 * BtnConfirmDelete_Click reads the id back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using System.Reflection;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Controls;
using System.Configuration;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Catálogo para consulta,creacion,edición y borrado de tasas de recargo, 
    /// para pagos atrasados de lista de empaque.
    /// </summary>
    public partial class Pag_SurchargeRate : SupplyTrackPage
    {
        #region Atributos
        /// <summary>
        /// Built again in Page_Load on every request, postbacks included, from the resource base
        /// name in the "AppStrings" app setting.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Cell indexes into GridSurchargeRate rows, in declaration order (Año = 0 … NumeroMes =
        /// 5). RowUpdating casts these values to int to pick cells, so the order must match the
        /// grid's column layout.
        /// </summary>
        private enum grdSurchargeRate
        {
            Año,
            Mes,
            Tasa,
            Editar,
            Eliminar,
            NumeroMes
        }

        private TasaRecargosBLL _objTasaRecargosBLL;
        /// <summary>
        /// Created on first use and then reused for the rest of the request; the setter can replace
        /// the instance.
        /// </summary>
        protected TasaRecargosBLL ObjTasaRecargosBLL
        {
            get 
	        { 
                if (_objTasaRecargosBLL == null)
                {
                    _objTasaRecargosBLL = new TasaRecargosBLL();
                }

		        return _objTasaRecargosBLL;
	        }
	        set 
	        { 
                _objTasaRecargosBLL = value;
	        }
        }

        private LoginInfo _li;
        /// <summary>
        /// Read once per page instance from SupplyTrackPage.getLoginInfo and cached; used for the
        /// role check, action logging and the culture of the month catalog.
        /// </summary>
        protected LoginInfo Li
        {
            get 
	        { 	        
                if (_li == null)
                {
                    _li = SupplyTrackPage.getLoginInfo();
                }
                return _li;
	        }
        }

        #endregion

        #region Eventos_Pagina

        protected void Page_Load(object sender, EventArgs e)
        {
            LocRM = new ResourceManager(ConfigurationManager.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Only the first load checks access and resets the page; on postbacks the controls
            // keep the state they had.
            if (!IsPostBack)
            {
                SecurityBLL securityBLL = new SecurityBLL(Li);
                // Response.Redirect(string) ends the response, so a user without the role never
                // reaches the field reset below.
                if (!securityBLL.IsInRole("1745")) Response.Redirect("~/formas/noacceso.aspx");

                LimpiarCampos();
                ModoBusqueda();
            }
        }
        /// <summary>
        /// Clears inputs, hides the grid and enables the required-field validators for a new rate.
        /// </summary>
        protected void BtnNewPage_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarCampos();
                ModoCreacion();
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }
        /// <summary>
        /// Returns to search mode; LimpiarCampos also resets the hidden year and month filter to
        /// -1.
        /// </summary>
        protected void BtnSearchPage_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarCampos();
                ModoBusqueda();
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }
        /// <summary>
        /// Leaves the current mode as it is but hides the grid and resets the hidden filter, like
        /// every LimpiarCampos call.
        /// </summary>
        protected void BtnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarCampos();
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }
        protected void BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                TasaRecargos objTO = new TasaRecargos();
                IList<TasaRecargos> ListSurchargeRate = new List<TasaRecargos>();

                // Before inserting, looks for an existing record with the same inputs. Tasa is
                // overwritten with -1, the same value ReadControls gives an unparsable rate. If
                // any row comes back, the insert is refused.
                objTO = this.ReadControls();
                objTO.Tasa = -1;
                ListSurchargeRate = ObjTasaRecargosBLL.SelectTasaRecargos(objTO);
                if (ListSurchargeRate != null && ListSurchargeRate.Count > 0)
                {
                    this.lblError.Text = Resources.LogMessages.CannotRepeatSurchargeRate;
                    this.lblError.Visible = true;
                    return;
                }

                // Read again because the duplicate check overwrote Tasa on the first object.
                objTO = new TasaRecargos();
                objTO = this.ReadControls();
                // The id returned by the insert is kept on the object so the log entry and the
                // single grid row carry it.
                objTO.IdTasaRecargos = ObjTasaRecargosBLL.InsertTasaRecargos(objTO);

                LogActionBLL objLogActionBLL = new LogActionBLL(Li);
                objLogActionBLL.InsertLogAction(3, string.Format("Se Insertó la tasa '{0}' del mes '{1}' del año '{2}'.", objTO.Tasa, objTO.StrgMonth, objTO.Year), objTO.IdTasaRecargos);

                // Resets the page to search mode. This clears the grid and sets hdnYear and
                // hdnMonth to -1, so the lines below must run after it to show only the new record
                // and store its period as the filter.
                this.BtnSearchPage_Click(null, null);
                ListSurchargeRate = new List<TasaRecargos>();
                ListSurchargeRate.Add(objTO);
                this.GridSurchargeRate.DataSource = null;
                this.GridSurchargeRate.DataSource = ListSurchargeRate;
                this.GridSurchargeRate.DataBind();
                this.GridSurchargeRate.Visible = true;
                // From now on, paging, editing and deleting query again for the inserted year and
                // month.
                this.hdnYear.Value = objTO.Year.ToString();
                this.hdnMonth.Value = objTO.Month.ToString();
                this.UpdGridSurchargeRate.Update();
            }
            catch (Exception ex) 
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }
        /// <summary>
        /// Searches with the visible inputs. In search mode the rate box is hidden and was cleared,
        /// so Tasa is normally -1. Year text "abc" also becomes -1.
        /// </summary>
        protected void BtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                IList<TasaRecargos> ListSurchargeRate = new List<TasaRecargos>();
                TasaRecargos objTO = new TasaRecargos();

                objTO = this.ReadControls();
                ListSurchargeRate = ObjTasaRecargosBLL.SelectTasaRecargos(objTO);
                // With no results, the grid goes back to its hidden placeholder. hdnYear and
                // hdnMonth are not touched, so they keep whatever filter they held before.
                if (ListSurchargeRate == null || ListSurchargeRate.Count == 0)
                {
                    ListSurchargeRate = new List<TasaRecargos>();
                    this.lblError.Text = Resources.SupplyTrack.NullSearch;
                    this.lblError.Visible = true;
                    this.LoadGridSurchargeRate();
                    return;
                }
                // Resets the page and edit row so a new result set does not open on a stale page
                // or in edit mode.
                this.GridSurchargeRate.PageIndex = 0;
                this.GridSurchargeRate.EditIndex = -1;
                this.GridSurchargeRate.DataSource = null;
                this.GridSurchargeRate.DataSource = ListSurchargeRate;
                this.GridSurchargeRate.DataBind();
                this.GridSurchargeRate.Visible = true;
                // Stores the search criteria so later grid events can repeat this query without
                // reading the visible inputs.
                this.hdnYear.Value = objTO.Year.ToString();
                this.hdnMonth.Value = objTO.Month.ToString();
                this.UpdGridSurchargeRate.Update();
                this.lblError.Text = string.Empty;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                lblError.Visible = true;
            }
        }

        /// <summary>
        /// Nothing is deleted here. The key is read from the grid's data keys, so "IdTasaRecargos"
        /// must be among them; otherwise the null key fails and the error lands in lblError.
        /// </summary>
        protected void GridSurchargeRate_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                this.dlgConfirmDelete.Visible = true;
                this.dlgConfirmDelete.VisibleOnLoad = true;
                this.UpdDelete.Update();

                this.hdnIdSurchargeRateDelete.Value = e.Keys["IdTasaRecargos"].ToString();
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }

        protected void BtnConfirmDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int idDelete = -1;
                // Only a positive parsed id is deleted. The reset value "-1" or an unparsable
                // value shows InternalError instead.
                if (int.TryParse(this.hdnIdSurchargeRateDelete.Value, out idDelete) && idDelete > 0)
                {
                    TasaRecargos objTasaRecargosTmp = new TasaRecargos();
                    // Read before deleting so the log message can still name the rate, month and
                    // year.
                    objTasaRecargosTmp = this.ObjTasaRecargosBLL.SelectTasaRecargosById(idDelete);
                    this.ObjTasaRecargosBLL.DeleteTasaRecargos(idDelete);

                    LogActionBLL objLogActionBLL = new LogActionBLL(Li);
                    objLogActionBLL.InsertLogAction(2, string.Format("Se eliminó la tasa '{0}' del mes '{1}' del año '{2}'.", objTasaRecargosTmp.Tasa, objTasaRecargosTmp.StrgMonth, objTasaRecargosTmp.Year), idDelete);

                    IList<TasaRecargos> ListSurchargeRate = new List<TasaRecargos>();
                    // Queries again with the hidden filter. On no rows, getListSurchargeRate sets
                    // the NullSearch message and returns an empty list.
                    ListSurchargeRate = this.getListSurchargeRate();
                    this.GridSurchargeRate.DataSource = ListSurchargeRate;
                    this.GridSurchargeRate.DataBind();
                    this.UpdGridSurchargeRate.Update();
                }
                else
                {
                    this.lblError.Text = Resources.Errors.InternalError;
                    this.lblError.Visible = true;
                }

                // The dialog is closed and the stored id is reset whether or not the delete ran.
                this.dlgConfirmDelete.Visible = false;
                this.dlgConfirmDelete.VisibleOnLoad = false;
                this.UpdDelete.Update();

                this.hdnIdSurchargeRateDelete.Value = "-1";
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }
        protected void BtnCancelDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.dlgConfirmDelete.Visible = false;
                this.dlgConfirmDelete.VisibleOnLoad = false;
                this.UpdDelete.Update();

                this.hdnIdSurchargeRateDelete.Value = "-1";
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }
        /// <summary>
        /// The grid keeps no data of its own between postbacks, so each page change queries again.
        /// PageIndex is set before DataBind so the new page is the one rendered.
        /// </summary>
        protected void GridSurchargeRate_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                IList<TasaRecargos> ListSurchargeRate = new List<TasaRecargos>();
                ListSurchargeRate = this.getListSurchargeRate();
                this.GridSurchargeRate.DataSource = ListSurchargeRate;

                this.GridSurchargeRate.PageIndex = e.NewPageIndex;

                this.GridSurchargeRate.DataBind();
                this.UpdGridSurchargeRate.Update();
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }
        /// <summary>
        /// Rebinds from a fresh query with the chosen edit row, so the rate column shows its edit
        /// template.
        /// </summary>
        protected void GridSurchargeRate_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                IList<TasaRecargos> ListSurchargeRate = new List<TasaRecargos>();
                ListSurchargeRate = this.getListSurchargeRate();
                this.GridSurchargeRate.DataSource = ListSurchargeRate;
                this.GridSurchargeRate.EditIndex = e.NewEditIndex;
                this.GridSurchargeRate.DataBind();
                this.UpdGridSurchargeRate.Update();
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }
        /// <summary>
        /// Leaves edit mode by rebinding with EditIndex -1.
        /// </summary>
        protected void GridSurchargeRate_RowCancelingEditing(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                IList<TasaRecargos> ListSurchargeRate = new List<TasaRecargos>();
                ListSurchargeRate = this.getListSurchargeRate();
                this.GridSurchargeRate.DataSource = ListSurchargeRate;
                this.GridSurchargeRate.EditIndex = -1;
                this.GridSurchargeRate.DataBind();
                this.UpdGridSurchargeRate.Update();
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }
        /// <summary>
        /// Rebuilds the record from the edited row. The id comes from the first data key, year and
        /// month from labels in the cells picked by the enum, and the rate from txtRate.
        /// Convert.ToDecimal uses the current culture and throws on text such as "abc"; the catch
        /// shows the message and the row stays in edit mode.
        /// </summary>
        protected void GridSurchargeRate_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                TasaRecargos objTO = new TasaRecargos();

                objTO.IdTasaRecargos = Convert.ToInt32(this.GridSurchargeRate.DataKeys[e.RowIndex].Values[0]);
                objTO.Year = Convert.ToInt32(((Label)this.GridSurchargeRate.Rows[e.RowIndex].Cells[(int)grdSurchargeRate.Año].FindControl("lblYear")).Text);
                objTO.Month = Convert.ToInt32(((Label)this.GridSurchargeRate.Rows[e.RowIndex].Cells[(int)grdSurchargeRate.NumeroMes].FindControl("lblMonthNumber")).Text);
                objTO.Tasa = Convert.ToDecimal(((TextBox)this.GridSurchargeRate.Rows[e.RowIndex].Cells[(int)grdSurchargeRate.Tasa].FindControl("txtRate")).Text);
                ObjTasaRecargosBLL.UpdateTasaRecargos(objTO);

                IList<TasaRecargos> ListSurchargeRate = new List<TasaRecargos>();
                ListSurchargeRate = this.getListSurchargeRate();
                this.GridSurchargeRate.DataSource = ListSurchargeRate;
                // Leaves edit mode once the update has succeeded.
                this.GridSurchargeRate.EditIndex = -1;
                this.GridSurchargeRate.DataBind();
                this.UpdGridSurchargeRate.Update();
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                this.lblError.Visible = true;
            }
        }

        #endregion

        #region Métodos Privados
        /// <summary>
        /// Empties the inputs, reloads the month list, hides the grid and resets all three hidden
        /// fields to -1. A later grid requery before a new search or insert therefore asks for Year
        /// -1 and Month -1.
        /// </summary>
        private void LimpiarCampos()
        {
            this.lblError.Text = string.Empty;

            this.txtYear.Text = string.Empty;
            this.txtRateValue.Text = string.Empty;

            this.LoadDDLMonths();
            this.LoadGridSurchargeRate();

            this.UpdControls.Update();

            this.hdnIdSurchargeRateDelete.Value = "-1";
            this.hdnYear.Value = "-1";
            this.hdnMonth.Value = "-1";
        }
        /// <summary>
        /// Binding one empty TasaRecargos makes the grid create a row. That row and the grid are
        /// then hidden, and Rows[0] exists only because of this placeholder.
        /// </summary>
        private void LoadGridSurchargeRate()
        {
            IList<TasaRecargos> ListSurchargeRate = new List<TasaRecargos>();
            ListSurchargeRate.Add(new TasaRecargos());

            this.GridSurchargeRate.DataSource = null;
            this.GridSurchargeRate.DataSource = ListSurchargeRate;
            this.GridSurchargeRate.DataBind();
            this.GridSurchargeRate.Visible = false;
            this.GridSurchargeRate.Rows[0].Visible = false;

            this.UpdGridSurchargeRate.Update();
        }
        /// <summary>
        /// Fills the month list from the catalog in the user's culture, ordered by its value field.
        /// </summary>
        private void LoadDDLMonths()
        {
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(this.Li);
            IList<Catalogo> ListMonths = new List<Catalogo>();
            ListMonths = objCatalogoBLL.SelectMonths(Li.Culture.ToString());

            this.ddlMonths.Items.Clear();
            // Clears items and any pending selection first so the rebind does not try to reselect
            // a value from a previous load.
            this.ddlMonths.SelectedIndex = -1;
            this.ddlMonths.SelectedValue = null;
            this.ddlMonths.ClearSelection();
            this.ddlMonths.DataSource = ListMonths.OrderBy(item => item.StringVar1);
            this.ddlMonths.DataTextField = "Nombre";
            this.ddlMonths.DataValueField = "StringVar1";
            this.ddlMonths.DataBind();
            // Adds the placeholder "(---)" with value -1 and selects it, so ReadControls gives
            // Month -1 until a month is chosen.
            this.ddlMonths.Items.Insert(0, "(---)");
            this.ddlMonths.Items[0].Value = "-1";
            this.ddlMonths.SelectedValue = "-1";
        }
        /// <summary>
        /// Search mode turns off the month compare validator and the required-field validators so a
        /// search can run with partial input. It also hides the rate field and Apply.
        /// </summary>
        private void ModoBusqueda()
        {
            //Enlace
            this.btnNewPage.Visible = true;
            this.btnSearchPage.Visible = false;
            this.btnClearFields.Visible = true;
            this.UdpTitle.Update();

            //Control
            this.cvddlMonths.Enabled = false;
            this.rfvtxtYear.Enabled = false;
            this.rfvtxtRateValue.Enabled = false;
            this.ddlMonths.CssClass = "";
            this.txtYear.CssClass = "";
            this.txtRateValue.CssClass = "";
            this.btnApply.Visible = false;
            this.btnApply.CausesValidation = true;
            this.btnSearch.Visible = true;
            this.txtRateValue.Visible = false;
            this.lblRateValue.Visible = false;
            this.UpdControls.Update();

            // GridSurchargeRate
            this.lblError.Text = string.Empty;
            this.hdnIdSurchargeRateDelete.Value = "-1";
            this.hdnYear.Value = "-1";
            this.hdnMonth.Value = "-1";
        }
        /// <summary>
        /// Creation mode turns on the validators, marks the three inputs with RequiredField and
        /// shows Apply in place of Search.
        /// </summary>
        private void ModoCreacion()
        {
            //Enlace
            this.btnNewPage.Visible = false;
            this.btnSearchPage.Visible = true;
            this.btnClearFields.Visible = true;
            this.UdpTitle.Update();

            //Control
            this.cvddlMonths.Enabled = true;
            this.rfvtxtYear.Enabled = true;
            this.rfvtxtRateValue.Enabled = true;
            this.ddlMonths.CssClass = "RequiredField";
            this.txtYear.CssClass = "RequiredField";
            this.txtRateValue.CssClass = "RequiredField";
            this.btnApply.Visible = true;
            this.btnApply.CausesValidation = true;
            this.btnSearch.Visible = false;
            this.txtRateValue.Visible = true;
            this.lblRateValue.Visible = true;
            this.UpdControls.Update();

            // GridSurchargeRate
            this.lblError.Text = string.Empty;
            this.hdnIdSurchargeRateDelete.Value = "-1";
            this.hdnYear.Value = "-1";
            this.hdnMonth.Value = "-1";
        }

        /// <summary>
        /// Queries with the stored filter, not the visible inputs, and never returns null: an empty
        /// or null result becomes an empty list plus the NullSearch message.
        /// </summary>
        private IList<TasaRecargos> getListSurchargeRate()
        {
            TasaRecargos objTO = new TasaRecargos();
            IList<TasaRecargos> ListSurchargeRate = new List<TasaRecargos>();

            objTO = this.ReadHiddenControls();
            ListSurchargeRate = ObjTasaRecargosBLL.SelectTasaRecargos(objTO);
            if (ListSurchargeRate == null || ListSurchargeRate.Count == 0)
            {
                ListSurchargeRate = new List<TasaRecargos>();
                this.lblError.Text = Resources.SupplyTrack.NullSearch;
                this.lblError.Visible = true;
            }
            return ListSurchargeRate;
        }
        /// <summary>
        /// Each field falls back to -1 when parsing fails, so empty year text or the "(---)" month
        /// both give -1. decimal.TryParse reads the rate in the current culture.
        /// </summary>
        private TasaRecargos ReadControls()
        {
            TasaRecargos objTO = new TasaRecargos();
            int intUtilityPercent = -1;
            int intMonth = -1;
            decimal dclTasa = -1.0M;

            objTO.Year = int.TryParse(this.txtYear.Text, out intUtilityPercent) ? intUtilityPercent : -1;
            objTO.Month = int.TryParse(this.ddlMonths.SelectedValue, out intMonth) ? intMonth : -1;
            objTO.Tasa = decimal.TryParse(this.txtRateValue.Text, out dclTasa) ? dclTasa : -1.0M;

            return objTO;
        }
        /// <summary>
        /// Reads only the stored year and month; Tasa keeps whatever value a new TasaRecargos has.
        /// </summary>
        private TasaRecargos ReadHiddenControls()
        {
            TasaRecargos objTO = new TasaRecargos();
            int intUtilityPercent = -1;
            int intMonth = -1;
            objTO.Year = int.TryParse(this.hdnYear.Value, out intUtilityPercent) ? intUtilityPercent : -1;
            objTO.Month = int.TryParse(this.hdnMonth.Value, out intMonth) ? intMonth : -1;
            return objTO;
        }
        #endregion
    }
}
