/*
 * Searches customer inventory records and shows them in a paged grid. Page_Load turns away users
 * outside a given role and sets the thread culture from the session. The search button first
 * checks the format of the date boxes with ValidateDates, then their order with ComparateDates,
 * and only then calls Consultar. Consultar turns the text boxes, autocomplete fields and status
 * radios into a finder and asks the inventory business layer for matching views. Paging and search
 * both call Consultar, which reads the controls as they stand at that postback. The clear button
 * returns every filter to its empty state and hides the grid.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;
using System.Globalization;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CostumerInventorySearch : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every load by Cultura from the resource base name held in the AppStrings app
        /// setting.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Funciones

        #region FuncionesPublicas

			#region Load

			protected void Page_Load(object sender, EventArgs e)
			{
			    SecurityBLL securityBll = new SecurityBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
				
			    if (!securityBll.IsInRole("1791"))
				{
				    // Response.Redirect with only a URL ends the response, so Cultura does not run
				    // for a user without the role.
				    Response.Redirect("~/Formas/noacceso.aspx");
				}

			    this.Cultura();
			}

			#endregion

            private void Cultura()
            {
                try
                {
                    // For the session value "es", CurrentCulture and CurrentUICulture both become
                    // "es"; for "en", the check below replaces CurrentCulture with "en-US", while
                    // the UI culture stays the neutral "en".
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                    if (Session["culture"].ToString() == "en")
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString() + "-US");
                    else
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString());
                    LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblSearchError.Text = ex.Message;
                }
            }

		#endregion

		#region EventosControles

			#region Busqueda

			protected void btnSearch_Click(object sender, EventArgs e)
			{
				// Se ocultan mensajes de error
                lblIssueDateError.Visible = false;
                lblSearchError.Text = "";
                lblIssueDateError.Text = "";
                lblSearchError.Visible = false;

				// Se deshabilita la tabla de resultados.
				tblResult.Visible = false;
				// The grid stays hidden unless both date checks pass; a failed check shows its own
				// message in lblIssueDateError instead.
				try
                {
					// Validar y comparar fechas.
					if (ValidateDates())
					{
						if (ComparateDates())
						{
							// Se consulta usando los parámetros ingresados.
							tblResult.DataSource = Consultar();
							tblResult.DataBind();
							// Se habilita de nuevo la tabla.
							tblResult.Visible = true;
						}
						else
						{
							lblIssueDateError.Text = Resources.SupplyTrack.RangoFechasInvalido;
							lblIssueDateError.Visible = true;
						}
					}
					else
					{
                        lblIssueDateError.Text = Resources.SupplyTrack.IncorrectDateFormat;
						lblIssueDateError.Visible = true;
					}
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblSearchError.Text = ex.Message;
                }
			}

            private IList<CustomerInventoryView> Consultar()
            {
                CustomerInventoryFinder finder = new CustomerInventoryFinder();

                // DateTime.Parse uses the thread culture set in Cultura, so dates are read in the
                // session's format.
                if (txtIssueDateEnd.Text != string.Empty)
                    finder.IssueDateEnd = DateTime.Parse(txtIssueDateEnd.Text);

                if (txtIssueDateStart.Text != string.Empty)
                    finder.IssueDateStart = DateTime.Parse(txtIssueDateStart.Text);

                finder.ContainsNumber = txtNumber.Text;

                // A valueID that is neither null nor "0" means an entry was picked from the
                // autocomplete, so the search filters by its id; otherwise it falls back to a
                // contains match on the typed text. btnClear writes "0" to mark that nothing is
                // picked.
                if (txtCustomer.valueID != null && txtCustomer.valueID != "0")
                {
                    finder.IdCustomer = int.Parse(txtCustomer.valueID);
                }
                else
                {
                    finder.IdCustomer = null;
                    finder.ContainsCustomer = txtCustomer.Text;
                }

                if (txtModel.valueID != null && txtModel.valueID != "0")
                {
                    finder.IdModel = null;
                    finder.IdModel = int.Parse(txtModel.valueID);
                }
                else
                {
                    finder.ContainsModel = txtModel.Text;
                }

                // The three radios map to a tri-state filter: All gives null (no filter), Closed
                // gives true, and anything else (Open) gives false.
                if(rdbStatusAll.Checked)
                    finder.Closed = null;
                else if(rdbStatusClosed.Checked)
                    finder.Closed = true;                
                else
                    finder.Closed = false;

                CustomerInventoryBLL customerInventoryBll = new CustomerInventoryBLL(Pag_CostumerInventorySearch.getLoginInfo());
                
                IList<CustomerInventoryView> inventories = customerInventoryBll.SelectInventoryViews(finder);

                // An empty result still returns the empty list, so the caller binds it and shows
                // the grid together with the "no records" message.
                if (inventories.Count == 0)
                {
                    this.lblSearchError.Text = Resources.SupplyTrack.NoRecords;
                    this.lblSearchError.Visible = true;
                }

                return inventories;
            }

			/// <summary>
			/// If both boxes parse, the end must be strictly after the start, so equal dates give
			/// false. If only the end parses, the result is true just when the start box is empty.
			/// If the end does not parse, the result is true when either box is empty and false
			/// otherwise.
			/// </summary>
			private bool ComparateDates()
			{
				DateTime dateEnd, dateStart;
				if (DateTime.TryParse(txtIssueDateEnd.Text, out dateEnd))
				{
					if (DateTime.TryParse(txtIssueDateStart.Text, out dateStart))
					{
						if (dateEnd > dateStart)
						{
							return true;
						}
						else
							return false;
					}
					else
						return string.IsNullOrEmpty(txtIssueDateStart.Text);
				}
				else if (string.IsNullOrEmpty(txtIssueDateStart.Text) || string.IsNullOrEmpty(txtIssueDateEnd.Text))
				{
					return true;
				}
				else
					return false;
			}

			/// <summary>
			/// Format is checked only when both boxes are filled; if either one is empty this
			/// returns true without parsing the other. The variable inicio only receives the parse
			/// output and is overwritten by the second parse.
			/// </summary>
			private bool ValidateDates()
			{
				if (string.IsNullOrEmpty(txtIssueDateStart.Text) || string.IsNullOrEmpty(txtIssueDateEnd.Text))
					return true;
				DateTime inicio;
				return DateTime.TryParse(txtIssueDateStart.Text, out inicio) && DateTime.TryParse(txtIssueDateEnd.Text, out inicio);
			}

			#endregion

            #region NuevoCliente


            protected void btnNueva_Click(object sender, EventArgs e)
            {
                Response.Redirect(Urls.CustomerInventory_New());
            }

            #endregion

			#region LimpiarFormulario

			protected void btnClear_Click(object sender, EventArgs e)
			{
				// Se limpian los textboxes y dropdownlist.                
				txtCustomer.Text = "";
                // Setting valueID to "0" is what Consultar treats as no selected customer or
                // model.
                txtCustomer.valueID = "0";
				txtModel.Text = "";
                txtModel.valueID = "0";
				txtNumber.Text = "";
                calFechaInicial.SelectedDate = DateTime.MinValue;
                calFechaFinal.SelectedDate = DateTime.MinValue;

				// Se limpian los textboxes para las fechas.
				txtIssueDateEnd.Text = string.Empty;
				txtIssueDateStart.Text = string.Empty;

				// Se limpian los mensajes de error.
                lblSearchError.Text = string.Empty;
				lblIssueDateError.Text = string.Empty;

				#region RadioButtons de Status

				rdbStatusAll.Checked = true;
                rdbStatusOpen.Checked = false;
                rdbStatusClosed.Checked = false;
				#endregion

				// Se limpia la tabla de resultados.
				tblResult.DataSource = null;
				tblResult.DataBind();
				tblResult.Visible = false;
				// Forces the results UpdatePanel to re-render, so the emptied, hidden grid reaches
				// the browser on a partial postback.
				upResult1.Update();
			}

			#endregion

			protected void OnPageIndexChanging_tblResult(Object sender, GridViewPageEventArgs e)
			{
			    tblResult.PageIndex = e.NewPageIndex;
			    // Re-runs the query from the current control values, not those of the last search,
			    // then shows the requested page.
			    tblResult.DataSource = Consultar();
			    tblResult.DataBind();
			}

		#endregion
        #endregion
    }
}
