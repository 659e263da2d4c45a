/*
 * Maintains consumer price index records (country, month and year, value, surcharge and an
 * optional extension) through one form. The form switches between search, new and edit modes by
 * toggling button visibility and the required flags on the inputs. The record being edited is kept
 * in ViewState["IdConsumerPriceIndex"], which action_edit sets and action_apply and action_delete
 * read. Both save paths first search by country, month and year so that no two records share that
 * key, then call show_results, which searches with every filled field and rebinds the grid. Errors
 * from the actions are caught and shown in lblErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Collections;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ConsumerPriceIndex : SupplyTrackPage
    {
        /// <summary>
        /// On first load, fills the country list from the catalog in the session culture, sorted by
        /// name, and starts in search mode with no required fields.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                DataView view2 = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true,Session["culture"].ToString()).Tables[0].DefaultView;
                view2.Sort = " nombre asc ";
                LlenarCombo(cmbCountry, view2, "Nombre", "IdCatalogo");

                required_fields(false);
            }

            // A delete is requested through the posted event argument rather than a button event,
            // so it runs during Page_Load.
            if (Request.Form[postEventArgumentID] == "action_delete")
            {
                action_delete();
            }

            // Clears a message kept from the previous request; click handlers run after Page_Load
            // and can set a new one.
            if (lblErrorMessage.Text.Length > 0 && lblErrorMessage.Visible == true)
            {
                lblErrorMessage.Text = string.Empty;
                lblErrorMessage.Visible = false;
            }
        }

        /// <summary>
        /// New mode clears the form, makes month and year, value and surcharge required, shows
        /// btnApply2, btnGoSearch and btnClear, and hides the update, search, delete and new
        /// buttons and the results panel.
        /// </summary>
        protected void action_go_new(object sender, EventArgs e)
        {
            clear_fields();            
            required_fields(true);
            btnApply2.Visible = btnGoSearch.Visible = btnClear.Visible = true;
            btnApply.Visible = btnSearch.Visible = btnDelete.Visible = btnNew.Visible = false;
            pnlResults.Visible = false;
        }

        /// <summary>
        /// Search mode marks nothing as required, so partial filters are accepted; only the search,
        /// new and clear buttons are shown.
        /// </summary>
        protected void action_go_search(object sender, EventArgs e)
        {
            required_fields(false);
            btnSearch.Visible = btnNew.Visible = btnClear.Visible = true;
            btnApply.Visible = btnApply2.Visible = btnDelete.Visible = btnGoSearch.Visible = false;
            pnlResults.Visible = false;
        }

        /// <summary>
        /// In search mode the old results are hidden too, since they no longer match the cleared
        /// filters; in other modes the grid stays.
        /// </summary>
        protected void action_clear(object sender, EventArgs e)
        {
            clear_fields();

            if (btnSearch.Visible == true)
            {
                pnlResults.Visible = false;
            }
        }

        protected void action_search(object sender, EventArgs e)
        {
            show_results();
            pnlResults.Visible = true;
        }

        /// <summary>
        /// Saves changes to the record whose id is in ViewState; with no id stored, the unboxing
        /// cast throws and the catch shows the message.
        /// </summary>
        protected void action_apply(object sender, EventArgs e)
        {
            try
            {
                int IdConsumerPriceIndex = (int)ViewState["IdConsumerPriceIndex"];
                ConsumerPriceIndexBLL blConsumerPriceIndex = new ConsumerPriceIndexBLL(LoginInfo.CurrentLoginInfo);

                ConsumerPriceIndex objData = blConsumerPriceIndex.Select(IdConsumerPriceIndex);
                if (objData == null) throw new SupplyTrackValidationException(Resources.SupplyTrack.ConsumerPriceIndexDoesntExist);

                /*-------PROCESAMOS LOS DATOS PARA QUE NO SE REPITA LA LLAVE SECUNDARIA */
                ConsumerPriceIndexFinder objFilter = new ConsumerPriceIndexFinder();

                objFilter.Culture = LoginInfo.CurrentLoginInfo.Culture;
                // "0" is the placeholder item that means no country, so IdCountry stays unset.
                if (!cmbCountry.SelectedValue.Equals("0"))
                    objFilter.IdCountry = int.Parse(cmbCountry.SelectedValue.ToString());

                objFilter.Month = ctlMonthYear.MonthValue;
                objFilter.Year = ctlMonthYear.YearValue;
                
                // Finds the records that already use the chosen country, month and year.
                IList<ConsumerPriceIndexView> list = blConsumerPriceIndex.Search(objFilter);

                bool si_existe = false;

                /* En esta seccion nos desplazamos por el resultado de busqueda,
                 * y nos preguntamos si el objeto que estamos actualizando es identico a alguno
                 * que ya este registrado, de ser asi el boole 'si_existe' se pondra como true
                */
                if (list.Count > 0)
                {
                    // The update goes ahead only when that key is free or already belongs to this
                    // record; editing id 7 with results {7} updates, while results {9} shows the
                    // duplicate-key message and leaves the record unchanged.
                    foreach (ConsumerPriceIndexView objeto in list)
                    {
                        if (objeto.IdConsumerPriceIndex == IdConsumerPriceIndex)
                        {                           
                            si_existe = true;
                        }
                    }

                    /* de ser verdadero el booleano encontrado se actualizara el objeto,
                     * de ser false se desplegara un letrero encima del grid y un mensaje de error
                    */
                    if (si_existe == true)
                    {
                        update_object(objData);
                        blConsumerPriceIndex.Update(objData);
                    }
                    else
                    {
                        lblErrorMessage.Text = Resources.SupplyTrack.ConsumerPriceIndexDuplicateUniqueKey;
                        lblErrorMessage.Visible = true;
                    }
                }
                else
                {
                    update_object(objData);
                    blConsumerPriceIndex.Update(objData);
                }
                // The grid is refreshed in every branch that does not throw, including after a
                // rejected duplicate.
                show_results();                                
                pnlResults.Visible = true;
            }
            catch (Exception ex)
            {
                lblErrorMessage.Text = "Error: " + ex.Message;
                lblErrorMessage.Visible = true;
            }
        }

        /// <summary>
        /// Inserts a new record only when no record has the same country, month and year; a single
        /// match blocks the insert with the duplicate-key message.
        /// </summary>
        protected void action_apply2(object sender, EventArgs e)
        {
            try
            {

                int IdConsumerPriceIndex;
                ConsumerPriceIndexBLL blConsumerPriceIndex = new ConsumerPriceIndexBLL(LoginInfo.CurrentLoginInfo);

                ConsumerPriceIndex objData = new ConsumerPriceIndex();
                /*-------PROCESAMOS LOS DATOS PARA QUE NO SE REPITA LA LLAVE SECUNDARIA */
                ConsumerPriceIndexFinder objFilter = new ConsumerPriceIndexFinder();

                objFilter.Culture = LoginInfo.CurrentLoginInfo.Culture;
                if (!cmbCountry.SelectedValue.Equals("0"))
                    objFilter.IdCountry = int.Parse(cmbCountry.SelectedValue.ToString());

                objFilter.Month = ctlMonthYear.MonthValue;
                objFilter.Year = ctlMonthYear.YearValue;

                IList<ConsumerPriceIndexView> list = blConsumerPriceIndex.Search(objFilter);

                /* Si al consultar los objetos, el resultado de busqueda es positivo,
                * significa que ya existe un objeto identico y no lo guardara, de ser asi
                * desplegara un mensaje de error.
               */
                if (list.Count > 0)
                {
                    lblErrorMessage.Text = Resources.SupplyTrack.ConsumerPriceIndexDuplicateUniqueKey;
                    lblErrorMessage.Visible = true;
                }

                else
                {
                    update_object(objData);
                    IdConsumerPriceIndex = blConsumerPriceIndex.Insert(objData);
                    // Loads the new record so the form moves to edit mode with its id stored in
                    // ViewState.
                    action_edit(IdConsumerPriceIndex);
                }

                show_results();
                pnlResults.Visible = true;

            }
            catch (Exception ex)
            {
                lblErrorMessage.Text = "Error: " + ex.Message;
                lblErrorMessage.Visible = true;
            }
        }

        /// <summary>
        /// The edit command's argument is the record id as text.
        /// </summary>
        protected void grdResults_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "action_edit")
            {
                action_edit(int.Parse(e.CommandArgument.ToString()));
            }
        }

        /// <summary>
        /// Deletes the record held in ViewState, then clears the stored id so later updates cannot
        /// target it, hides the delete button and refreshes the grid; with no stored id it reports
        /// that the record does not exist.
        /// </summary>
        private void action_delete()
        {
            try
            {
                int? IdConsumerPriceIndex = (int?)ViewState["IdConsumerPriceIndex"];
                if (!IdConsumerPriceIndex.HasValue) throw new SupplyTrackValidationException(Resources.SupplyTrack.ConsumerPriceIndexDoesntExist);

                ConsumerPriceIndexBLL blConsumerPriceIndex = new ConsumerPriceIndexBLL(LoginInfo.CurrentLoginInfo);
                blConsumerPriceIndex.Delete(new ConsumerPriceIndex { IdConsumerPriceIndex = IdConsumerPriceIndex.Value });
                ViewState["IdConsumerPriceIndex"] = null;
                btnDelete.Visible = false;
                show_results();
            }
            catch (Exception ex)
            {
                lblErrorMessage.Text = "Error: " + ex.Message;
                lblErrorMessage.Visible = true;
            }
        }

        /// <summary>
        /// Fills the form from the stored record, remembers its id in ViewState and switches to
        /// edit mode; a missing record raises the does-not-exist message.
        /// </summary>
        private void action_edit(int IdConsumerPriceIndex)
        {
            try
            {
                ConsumerPriceIndexBLL blConsumerPriceIndex = new ConsumerPriceIndexBLL(LoginInfo.CurrentLoginInfo);
                ConsumerPriceIndex objData = blConsumerPriceIndex.Select(IdConsumerPriceIndex);
                if (objData == null) throw new SupplyTrackValidationException(Resources.SupplyTrack.ConsumerPriceIndexDoesntExist);
                // Selects the item whose value matches the record's country; setting iRow to Count
                // ends the loop after the first match, and with no match the previous selection
                // stays.
                for (int iRow = 0; iRow < cmbCountry.Items.Count; iRow++)
                {
                    if (cmbCountry.Items[iRow].Value.Equals(objData.IdCountry.ToString()))
                    {
                        cmbCountry.SelectedIndex = iRow;
                        iRow = cmbCountry.Items.Count;
                    }
                }
                ctlMonthYear.MonthValue = objData.Month;
                ctlMonthYear.YearValue = objData.Year;
                ctlSurcharge.DecimalValue = objData.Surcharge;
                ctlValue.DecimalValue = objData.Value;
                ctlExtension.DecimalValue = objData.Extension;
                ViewState.Add("IdConsumerPriceIndex", objData.IdConsumerPriceIndex);
               
                btnApply2.Visible = btnSearch.Visible = btnClear.Visible = false;
                btnApply.Visible = btnDelete.Visible = btnNew.Visible = btnGoSearch.Visible = true;
                required_fields(true);
            }
            catch (Exception ex)
            {
                lblErrorMessage.Text = "Error: " + ex.Message;
                lblErrorMessage.Visible = true;
            }
        }

        /// <summary>
        /// Resets the country to the first item, the "(---)" placeholder added in LlenarCombo, and
        /// empties the other inputs.
        /// </summary>
        private void clear_fields()
        {
            cmbCountry.SelectedIndex = 0;
            ctlMonthYear.Clear();
            ctlValue.Clear();
            ctlSurcharge.Clear();
            ctlExtension.Clear();
        }

        /// <summary>
        /// Extension is never marked required, which matches update_object, where it is the only
        /// field copied without .Value.
        /// </summary>
        private void required_fields(bool required)
        {
            ctlMonthYear.Required = required;            
            ctlSurcharge.Required = required;
            ctlValue.Required = required;
        }

        /// <summary>
        /// Copies the form into the record. Month, year, value and surcharge use .Value and throw
        /// when left empty, which the callers' catch blocks report, while a blank extension is
        /// stored as null.
        /// </summary>
        private void update_object(ConsumerPriceIndex objData)
        {
             objData.IdCountry = int.Parse(cmbCountry.SelectedValue);
             objData.Month = ctlMonthYear.MonthValue.Value;
             objData.Year = ctlMonthYear.YearValue.Value;
             objData.Value = ctlValue.DecimalValue.Value;
             objData.Surcharge = ctlSurcharge.DecimalValue.Value;
             objData.Extension = ctlExtension.DecimalValue;
        }

        /// <summary>
        /// Searches with every filled field as a filter, leaving unset values null, then binds the
        /// grid and writes the localized results label followed by the count.
        /// </summary>
        private void show_results()
        {
            ConsumerPriceIndexBLL blConsumerPriceIndex = new ConsumerPriceIndexBLL(LoginInfo.CurrentLoginInfo);
            ConsumerPriceIndexFinder objFilter = new ConsumerPriceIndexFinder();
            objFilter.Culture = LoginInfo.CurrentLoginInfo.Culture;
            if (!cmbCountry.SelectedValue.Equals("0"))
                objFilter.IdCountry = int.Parse(cmbCountry.SelectedValue.ToString());

            objFilter.Month = ctlMonthYear.MonthValue;
            objFilter.Year = ctlMonthYear.YearValue;
            objFilter.Value = ctlValue.DecimalValue;
            objFilter.Surcharge = ctlSurcharge.DecimalValue;
            objFilter.Extension = ctlExtension.DecimalValue;

            IList<ConsumerPriceIndexView> result = blConsumerPriceIndex.Search(objFilter);

            grdResults.DataSource = result;
            grdResults.DataBind();

            lblResultsCount.Text = Resources.SupplyTrack.ResultsFound + ": " + result.Count.ToString();
        }

        /// <summary>
        /// Binds the list to the given view, then puts a "(---)" item with value "0" at the top of
        /// cmbCountry, which the filters read as no country.
        /// </summary>
        private void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor)
        {
            try
            {
                cbo.DataTextField = strTexto;
                cbo.DataValueField = strValor;
                cbo.DataSource = dv;
                cbo.DataBind();

                ListItem item = new ListItem("(---)", "0");
                cmbCountry.Items.Insert(0, item);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = ex.Message;
                lblErrorMessage.Visible = true;
            }
        }
    }
}
