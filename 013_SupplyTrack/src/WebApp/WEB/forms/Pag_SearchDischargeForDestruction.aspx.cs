#region Directives

using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Collections.Generic;
using System;

#endregion

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Form to search a pallet discharge   
    /// </summary>
    public partial class Pag_SearchDischargeForDestruction : SupplyTrackPage
    {
        #region Events

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
            }
        }
        
        /// <summary>
        /// Redirige al formulario para registrar una nueva descarga para destrucción
        /// </summary>
        /// <param name="sender">objeto que ejecuta event</param>
        /// <param name="e">argumentos del event</param>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_DischargeForDestruction.aspx", false);
        }
        #endregion Events

        #region Funciones

        /// <summary>
        /// search a destruction by filters
        /// </summary>
        /// <param name="sender">object that executes event</param>
        /// <param name="e">event arguments</param>
        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            var Folio = txtFolio.Text.Trim();
            var InitialDate = txtInitialDate.Text;
            var EndDate = txtEndDate.Text;

            Destruction finder = new Destruction();

            if (!string.IsNullOrEmpty(Folio))
            {
                finder.Folio = Folio;
            }
            if (!string.IsNullOrEmpty(InitialDate))
            {
                finder.StartDate = DateTime.Parse(InitialDate);
            }
            if (!string.IsNullOrEmpty(EndDate))
            {
                finder.EndDate = DateTime.Parse(EndDate);
            }

            Fill_grdDischargeForDestruction(finder);
        }

        /// <summary>
        /// erases the parameters given
        /// </summary>
        /// <param name="sender">object that executes event</param>
        /// <param name="e">event arguments</param>
        protected void ClearFilters(object sender, System.EventArgs e)
        {
            txtFolio.Text = string.Empty;
            txtInitialDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            calInitialDate.SelectedDate = DateTime.MinValue;
            calEndDate.SelectedDate = DateTime.MinValue;
        }

        /// <summary>
        /// Fills the grdDischargeForDestruction grid view with records found.
        /// </summary>
        /// <param name="finder">Finder object that contains the filters to get a discharges for destruction</param>
        public void Fill_grdDischargeForDestruction(Destruction finder)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            var destructionBLL = new DestructionBLL(objLoginInfo);

            //recupero lista 
            IList<Destruction> _list = new List<Destruction>();
            _list = destructionBLL.Select(finder);

            //lleno el grid
            grdDischargeForDestruction.DataSource = _list;
            grdDischargeForDestruction.DataBind();
        }

        /// <summary>
        /// Handles the RowDataBound event of the grdDischargeForDestruction control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="GridViewRowEventArgs" /> instance containing the event data.</param>
        protected void grdDischargeForDestruction_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    var rowItem = e.Row.DataItem as Destruction;
                    if (rowItem != null)
                    {
                        var lblDate = e.Row.FindControl("lblDate") as Label;
                        if (lblDate != null)
                        {
                            lblDate.Text = rowItem.Date.ToString(Resources.SupplyTrack.DateFormat);
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Lkbs the select_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void lkbSelect_Click(object sender, EventArgs e)
        {
            var lkbSelect = sender as LinkButton;
            var ArgumentoComando = lkbSelect.CommandArgument;
            int IdDestruction;
            if (!int.TryParse(ArgumentoComando, out IdDestruction))
            {
                IdDestruction = -1;
            }

            if (IdDestruction > 0)
            {
                this.ResponseRedirect("Pag_DischargeForDestruction.aspx?IdDestruction=" + IdDestruction);
            }
        }

        #endregion Funciones
    }
}
