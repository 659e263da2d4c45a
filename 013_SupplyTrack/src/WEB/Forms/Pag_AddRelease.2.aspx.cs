/*
 * Builds a new release from the one on screen, validates its events and confirmation grids, loads
 * the filter, carrier and cause lists, and runs the final confirmation of selected confirmations.
 * The methods share page properties such as ReleaseEvents, FirmEvents, ForecastEvents,
 * PreviousReleaseEvents, the accumulated totals and the release identifiers, and they read and
 * overwrite them in place. preparePageForNewRelease saves the current identifiers, number and
 * event snapshots before clearing them, then regenerates the events that carry forward. In
 * confirmReleaseFinal, GetSelectedConfirmations must run first, because it writes the Selected
 * flags onto FirmEvents that are then cloned and sent to ReleaseBLL.AcceptFinal.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using Brimelor.Logic.Client;

    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using System.Globalization;
    using obout_Window_NET;
    using System.Data.SqlClient;
    using obout_EasyMenu_Pro;
    using obout_Calendar2_Net;

    using Supplytrack.ExcelClass;

    public partial class Pag_AddRelease : SupplyTrackPage
    {
        /// <summary>
        /// Calcula la variación del total de eventos a programar
        /// a la fecha de entrega con respecto a lo programado en el release anterior
        /// </summary>
        /// <param name="date"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        private decimal calculateVariation(DateTime date, decimal quantity)
        {
            // findEventByDate can return null when the previous release has no event on this date.
            ReleaseDetail previousEvent = findEventByDate(this.PreviousReleaseEvents, date);

            // A missing previous event counts as zero. For example, a quantity of 500 against a
            // previous 300 gives a variation of 200, and with no previous event on that date it
            // gives 500.
            return quantity - (previousEvent != null ? previousEvent.Quantity : 0m);
        }

        /// <summary>
        /// Prepara la página para insertar un nuevo release
        /// </summary>
        private void preparePageForNewRelease()
        {
            // The Apply button is both shown and enabled only when UserCanApply is true.
            btnApply.Visible = this.btnApply.Enabled = this.UserCanApply;
            // The current number moves into the previous-release label and is then cleared, so the
            // new release starts without a number.
            this.lblPreviousReleaseNumber.Text = this.ReleaseNumber;
            this.ReleaseNumber = string.Empty;
            this.lblDate.Text = DateTime.Now.ToString(Resources.SupplyTrack.DateFormat);
            // The new release's starting accumulation is taken from the previous release's final
            // accumulation.
            this.InitialAccumulated = this.FinalAccumulated;
            // These snapshots are taken from the current lists before generateEventsForNextRelease
            // runs, and their confirmation lists are emptied on the copies.
            this.PreviousFirmEvents = this.getEventsWithoutConfirmations(this.FirmEvents);
            this.PreviousForecastEvents = this.getEventsWithoutConfirmations(this.ForecastEvents);
            this.HiddenStatusClosed.Value = "0";
            // The style ends with an empty display value, so this rule does not hide the load
            // layout table.
            tableLoadLayout.Attributes.Add("style", "width: 100%; margin-left: auto; margin-right: auto; text-align: left; padding-left: 4px; display:");
            // The current IdRelease is saved as the previous release before being set to -1. -1 is
            // the same value the regenerated events receive for their identifiers, and both
            // identifiers are cleared here.
            this.IdPreviousRelease = this.IdRelease;
            this.IdNextRelease = -1;
            this.IdRelease = -1;
            this.Status = "N";
            this.generateEventsForNextRelease();

            // The quantity to ship is the first regenerated firm event's quantity, or zero when no
            // firm event carried forward.
            if (this.FirmEvents.Count > 0)
                this.QuantityToShip = this.FirmEvents[0].Quantity;
            else
                this.QuantityToShip = 0m;

            this.ShippedQuantity = 0.0m;

            this.showShipmentComparisons(false);

            // Se muestra el botón de 'Anterior'
            this.btnPreviousRelease.Visible = true;

            // Se desactivan los controles para evitar modificación
            this.disableControls(false);
            this.disableReleaseHeader(true);

            // Se ocultan los botones de la barra de herramientas
            this.showToolBarButtons(false);

            // Se muestran los controles para añadir los eventos
            this.showAddReleaseEventControls(true);
            this.hidePreviousReleaseEvents(false);

            // Se setean los atributos de los botones del calendario para modificar el header
            this.setButtonsAttributes();

            // Se actualiza el link en el header de la página
            this.updateViewChangeConfigurationLink();

            // Binding happens after regeneration, so both the new and the previous-event grids
            // show the lists just built.
            this.bindEventsGrids();
            this.bindPreviousEventsGrids();

            // Se asigna un valor de default a la fecha de entrega
            if (this.ReleaseEvents.Count > 0)
            {
                // The default delivery time is the date part of the last release event plus the
                // span from the current configuration. For example, a last event at 14:30 with an
                // 8-hour span gives 08:00 on that same day. Date must have a value or .Value
                // throws.
                tzcDate.CompanyDateTime = this.ReleaseEvents[this.ReleaseEvents.Count - 1].Date.Value.Date
                    + this.getReleaseConfigurationTimeSpan(this.CurrentReleaseConfiguration);
            }

            // This rebinds the firm events grid to an empty list, which replaces the rows that
            // bindEventsGrids just bound to it.
            hideDetailsOutOfDate();

            // The filter row is shown only when at least one firm or forecast event exists.
            if (this.FirmEvents.Count > 0 || this.ForecastEvents.Count > 0)
            {
                this.trFilters.Visible = true;
            }
            else
            {
                this.trFilters.Visible = false;
            }
        }

        /// <summary>
        /// Binds a new empty list to the firm events grid and leaves the grid visible with no rows.
        /// The FirmEvents property itself is not changed.
        /// </summary>
        private void hideDetailsOutOfDate()
        {
            this.grdFirmEvents.Visible = false;
            IList<ReleaseDetail> firmEvents= new List<ReleaseDetail>();

            this.grdFirmEvents.DataSource = firmEvents;
            this.grdFirmEvents.DataBind();
            this.grdFirmEvents.Visible = true;
        }

        /// <summary>
        /// Resetea la información de los eventos para ser añadidos en un nuevo release
        /// </summary>
        private void resetEventsInformation()
        {
            // The loop changes the ReleaseEvents objects in place rather than copies of them. Each
            // identifier is set to -1 and the received quantity goes back to zero.
            List<ReleaseDetail> eventsReference = this.ReleaseEvents;

            foreach (ReleaseDetail currentEvent in eventsReference)
            {
                currentEvent.IdReleaseDetail = -1;
                currentEvent.IdRelease = -1;
                currentEvent.IdReleaseDetailP = -1;
                currentEvent.ReceivedQuantity = 0.0m;
                // Variation is recomputed against the previous release's event on the same date,
                // so Date must have a value.
                currentEvent.Variation = this.calculateVariation(currentEvent.Date.Value, currentEvent.Quantity);
            }
        }

        private void showShipmentComparisons(bool show)
        {
            this.trQuantityToShip.Visible = show;
            this.trOvershipment.Visible = show;

            // Each summary label and its value cell are toggled together so a caption never
            // appears without its number.
            this.tdSummaryQuantityToShipText.Visible = this.tdSummaryQuantityToShip.Visible = show;
            this.tdSummaryShippedQuantityText.Visible = this.tdSummaryShippedQuantity.Visible = show;
            this.tdSummaryOvershipmentText.Visible = this.tdSummaryOvershipment.Visible = show;
            this.tdSummaryUndershipmentText.Visible = this.tdSummaryUndershipment.Visible = show;
        }

        /// <summary>
        /// Función que clona a profundidad (deep copy) todas las confirmaciones que se reciben en una lista
        /// de eventos
        /// </summary>
        /// <param name="list">Lista con confirmaciones</param>
        /// <returns></returns>
        private List<ReleaseDetail> cloneEventList(IList<ReleaseDetail> list)
        {
            // Each element is replaced by the result of its own Clone, so the returned list is a
            // new list. How deep the copy goes depends on ReleaseDetail.Clone. An empty input
            // gives an empty list.
            List<ReleaseDetail> returnList = new List<ReleaseDetail>();
            foreach (ReleaseDetail currentEvent in list)
                returnList.Add((ReleaseDetail)currentEvent.Clone());

            return returnList;
        }

        /// <summary>
        /// Actualiza las confirmaciones editadas y valida los datos de entrada
        /// </summary>
        /// <param name="lstConfirmations"></param>
        /// <returns></returns>
        private List<ReleaseDetail> updateAndValidateEventConfirmations(List<ReleaseDetail> lstConfirmations, int editingIndex)
        {
            TextBox txtConfirmedQuantity, txtConfirmedDate, txtConfirmedTime, txtConfirmedDate2, txtConfirmedTime2, txtDockCloseTime, txtDockCloseTime2;
            // Edits are written into this cloned list, which is what the method returns after
            // sorting.
            List<ReleaseDetail> reference = this.cloneEventList(lstConfirmations);
            List<DateTime> Dates = new List<DateTime>();
            DateTime confirmedDate, dockCloseTime;
            GridView grdConfirmedValues, grdFinalConfirmedValues;
            GridViewRow grdEventRow, grdConfirmationRow;
            // Firm rows come first and forecast rows follow, giving one index across both grids,
            // and editingIndex uses the same numbering. For example, with 3 firm rows and 2
            // forecast rows, index 4 is forecast row 1.
            int numberOfEvents = this.grdFirmEvents.Rows.Count + this.grdForecastEvents.Rows.Count;
            // The running total starts at InitialAccumulated and adds every confirmation in every
            // event, both edited and read from labels.
            decimal totalConfirmedQty = this.InitialAccumulated;
            decimal confirmedQuantity;

            try
            {
                // Ciclo para recorrer cada evento para validarlo e ingresarlos
                for (int index = 0; index < numberOfEvents; index++)
                {
                    grdEventRow = index < this.grdFirmEvents.Rows.Count ? this.grdFirmEvents.Rows[index] : this.grdForecastEvents.Rows[index - this.grdFirmEvents.Rows.Count];
                    grdConfirmedValues = grdEventRow.FindControl("grdConfirmedValues") as GridView;
                    // bool.Parse throws FormatException when the hidden field is not "True" or
                    // "False". The catch below handles only SupplyTrackValidationException, so
                    // that exception is not caught here.
                    bool editingThisEvent = bool.Parse((grdEventRow.FindControl("hdnEditingConfirmation") as HiddenField).Value);
                    HiddenField hidden = grdEventRow.FindControl("hdnEditingFinalConfirmation") as HiddenField;
                    bool editingFinalConfirmationn = hidden != null ? bool.Parse(hidden.Value) : false;


                    for (int index2 = 0; index2 < grdConfirmedValues.Rows.Count; index2++)
                    {
                        grdConfirmationRow = grdConfirmedValues.Rows[index2];

                        // Si el control indica que está en edición, se recogen los valores de los controles
                        if (editingIndex == index && editingThisEvent)
                        {
                            ReleaseDetail detail = reference[index2];
                            txtConfirmedQuantity = grdConfirmationRow.FindControl("txtConfirmedQuantity") as TextBox;
                            txtConfirmedDate = grdConfirmationRow.FindControl("txtConfirmedDate") as TextBox;
                            txtConfirmedTime = grdConfirmationRow.FindControl("txtConfirmedTime") as TextBox;

                            // Date and time text are joined and parsed with the current culture.
                            // Bad input throws FormatException, which is not caught here.
                            confirmedDate = DateTime.Parse(txtConfirmedDate.Text + " " + txtConfirmedTime.Text);
                            confirmedQuantity = decimal.Parse(txtConfirmedQuantity.Text);

                            // The edited values overwrite both the planned and the confirmed
                            // fields of the detail.
                            detail.Quantity = detail.ConfirmedQuantity = confirmedQuantity;
                            detail.ConfirmedDate = detail.Date = confirmedDate;
                        }
                        else
                        {
                            confirmedDate = DateTime.Parse((grdConfirmationRow.FindControl("lblConfirmedDate") as Label).Text);
                            confirmedQuantity = decimal.Parse((grdConfirmationRow.FindControl("lblConfirmedQuantity") as Label).Text);
                        }

                        totalConfirmedQty += confirmedQuantity;

                        // The limit is checked after each addition, so the first confirmation that
                        // crosses it stops the whole loop. For example, initial 100 plus
                        // confirmations of 300 and 250 against a total of 600 gives 400 and then
                        // 650, and 650 throws BLL285.
                        if (totalConfirmedQty > this.TotalQuantityToSchedule)
                            throw new SupplyTrackValidationException("BLL285");

                        Dates.Add(confirmedDate);
                    }


                    // MODIFICATO FINAL CONFIRMATION


                    grdFinalConfirmedValues = grdEventRow.FindControl("grdFinalConfirmedValues") as GridView;

                    // Rows may have no final confirmation grid, and in that case only the regular
                    // confirmations are processed.
                    if (grdFinalConfirmedValues != null)
                    {

                        for (int index3 = 0; index3 < grdFinalConfirmedValues.Rows.Count; index3++)
                        {
                            grdConfirmationRow = grdFinalConfirmedValues.Rows[index3];
                            CheckBox chkSelect = (CheckBox)grdConfirmationRow.FindControl("chkSelect");
                            // For the edited event, the inner loop writes each final confirmation
                            // row's values into every element of reference. When several rows
                            // qualify, each element ends with the values of the last one.
                            if (editingIndex == index)
                            {
                                for (int index5 = 0; index5 < reference.Count; index5++)
                                {
                                    ReleaseDetail detail = reference[index5];
                                    txtConfirmedQuantity = grdConfirmationRow.FindControl("txtConfirmedQuantity") as TextBox;
                                    txtConfirmedDate = grdConfirmationRow.FindControl("txtConfirmedDate") as TextBox;
                                    txtConfirmedTime = grdConfirmationRow.FindControl("txtConfirmedTime") as TextBox;
                                    txtDockCloseTime = grdConfirmationRow.FindControl("txtDockCloseTime") as TextBox;
                                    // A row is applied only when it is checked and its quantity,
                                    // date and time boxes are all non-empty.
                                    if (chkSelect.Checked && !String.IsNullOrEmpty(txtConfirmedQuantity.Text) && !String.IsNullOrEmpty(txtConfirmedDate.Text) && !String.IsNullOrEmpty(txtConfirmedTime.Text))
                                    {
                                        confirmedDate = DateTime.Parse(txtConfirmedDate.Text + " " + txtConfirmedTime.Text);
                                        confirmedQuantity = decimal.Parse(txtConfirmedQuantity.Text);
                                        // When the dock close text does not parse, TryParse leaves
                                        // dockCloseTime at DateTime.MinValue, and that value is
                                        // stored.
                                        DateTime.TryParse(txtConfirmedDate.Text + " " + txtDockCloseTime.Text, out dockCloseTime);
                                        // Only a detail with no earlier confirmed date also takes
                                        // the final values as its planned and confirmed values.
                                        // Otherwise only the final fields change.
                                        if (detail.ConfirmedDate == null || detail.ConfirmedDate == DateTime.MinValue)
                                        {
                                            detail.Quantity = detail.ConfirmedQuantity = confirmedQuantity;
                                            detail.ConfirmedDate = detail.Date = confirmedDate;
                                        }
                                        detail.FinalConfirmedQuantity = confirmedQuantity;
                                        detail.FinalConfirmedDate = confirmedDate;
                                        detail.DockCloseTime = dockCloseTime;
                                    }
                                }
                            }
                            else
                            {
                                Label dato = (grdConfirmationRow.FindControl("lblConfirmedDate") as Label);
                                if (!String.IsNullOrEmpty(dato.Text))
                                {
                                    confirmedDate = DateTime.Parse(dato.Text);
                                    confirmedQuantity = decimal.Parse((grdConfirmationRow.FindControl("lblConfirmedQuantity") as Label).Text);
                                }
                            }

                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // The error code is translated and shown, and the method still sorts and returns
                // the list with the edits made before the failure.
                this.lblErrors.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

            reference.Sort(new ReleaseDetailDateComparer());

            return reference;
        }

        private void generateEventsForNextRelease()
        {
            // The events in ReleaseEvents are changed in place. Their identifiers and those of
            // their counted confirmations are set to -1.
            List<ReleaseDetail> currentEvents = this.ReleaseEvents;
            List<ReleaseDetail> returnFirmEvents = new List<ReleaseDetail>();
            List<ReleaseDetail> returnForecastEvents = new List<ReleaseDetail>();
            decimal billetAccumulated = this.FinalAccumulated - this.InitialAccumulated;
            decimal remainingQuantity = 0.0m, receivedQuantity = 0.0m;

            foreach (ReleaseDetail currentEvent in currentEvents)
            {
                currentEvent.IdRelease = -1;
                currentEvent.IdReleaseDetail = -1;
                currentEvent.IdReleaseDetailP = -1;
                remainingQuantity = 0.0m;
                receivedQuantity = 0.0m;

                foreach (ReleaseDetail currentConfirmation in currentEvent.LstConfirmedDetails)
                {
                    // Confirmations with status "S" are left out of both sums and keep their
                    // identifiers.
                    if (currentConfirmation.Status != "S")
                    {
                        // The final confirmed quantity counts once a final authorization date
                        // exists, and the confirmed quantity counts before that. For example,
                        // confirmations of 100 with 40 received and 50 with 0 received give
                        // remaining 110 and received 40.
                        decimal confirmedQuantity = currentConfirmation.FinalAuthorizationDate.HasValue ? currentConfirmation.FinalConfirmedQuantity : currentConfirmation.ConfirmedQuantity;
                        remainingQuantity += (confirmedQuantity - currentConfirmation.ReceivedQuantity);
                        receivedQuantity += currentConfirmation.ReceivedQuantity;
                        currentConfirmation.IdRelease = -1;
                        currentConfirmation.IdReleaseDetail = -1;
                        currentConfirmation.IdReleaseDetailP = -1;
                    }
                }

                // Eventos cuyas confirmaciones anteriores no tenían embarques
                if (receivedQuantity == 0.0m && remainingQuantity > 0.0m)
                {
                    currentEvent.Variation = this.calculateVariation(currentEvent.Date.Value, currentEvent.Quantity);
                    returnFirmEvents.Add(currentEvent);
                }

                // Eventos cuyos eventos anteriores estaban parcialmente embarcados
                if (remainingQuantity > 0.0m && receivedQuantity > 0.0m)
                {
                    // The new event and its single confirmation copy the same date and remaining
                    // quantity, and both get status "N".
                    ReleaseDetail mainEvent = new ReleaseDetail();
                    mainEvent.Date = mainEvent.ConfirmedDate = currentEvent.Date;
                    mainEvent.Quantity = mainEvent.ConfirmedQuantity = remainingQuantity;
                    mainEvent.Status = "N";

                    ReleaseDetail confirmation = new ReleaseDetail();
                    confirmation.Date = mainEvent.Date;
                    confirmation.ConfirmedDate = mainEvent.ConfirmedDate;
                    confirmation.Quantity = mainEvent.Quantity;
                    confirmation.ConfirmedQuantity = mainEvent.ConfirmedQuantity;
                    confirmation.Status = "N";

                    mainEvent.LstConfirmedDetails = new List<ReleaseDetail>();
                    mainEvent.LstConfirmedDetails.Add(confirmation);

                    returnFirmEvents.Add(mainEvent);

                    currentEvent.Variation = this.calculateVariation(currentEvent.Date.Value, currentEvent.Quantity);
                }
            }

            // The carried-forward firm events are sorted with ReleaseDetailDateComparer before
            // they are handed to reassignEventsAcordingToConfiguration.
            returnFirmEvents.Sort(new ReleaseDetailDateComparer());

            this.reassignEventsAcordingToConfiguration(returnFirmEvents);
        }

        private List<ReleaseDetail> getEventsWithoutConfirmations(List<ReleaseDetail> lstEvents)
        {
            // The confirmation lists are emptied on the clones rather than on the items passed in.
            List<ReleaseDetail> events = this.cloneEventList(lstEvents);
            foreach (ReleaseDetail currentEvent in events)
                currentEvent.LstConfirmedDetails = new List<ReleaseDetail>();

            return events;
        }

        /// <summary>
        /// Método que valida al release en el cual se está trabajando con la regla de negocio de la entidad
        /// asociada al cliente.
        /// </summary>
        /// <param name="message">Referencia a la variable que guardará el mensaje a mostrar a mostrar al usuario en caso de error</param>
        /// <returns>True si no hay errores, False en caso contrario</returns>
        private bool validateEvents(out string message)
        {
            List<ReleaseDetail> upToDateLstEvents = this.ReleaseEvents;
            ReleaseConfiguration releaseConfiguration = this.CurrentReleaseConfiguration;
            message = string.Empty;

            try
            {
                // Revisar que no haya eventos con cero cantidades
                if (!new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("AllowInsertEmptyRelease").BoolResult)
                {
                    if (upToDateLstEvents.Count == 0)
                    {
                        message = "BLL264";
                        return false;
                    }

                    if (upToDateLstEvents[upToDateLstEvents.Count - 1].Accumulated > this.TotalQuantityToSchedule)
                    {
                        message = "BLL263";
                        return false;
                    }
                }
                // Si el release se hizo con alguna configuración se valida con base en el número de eventos máximo
                if (releaseConfiguration != null && (releaseConfiguration.NumberForecastEvents != null && releaseConfiguration.NumberFirmEvents != 0))
                {
                    if (upToDateLstEvents.Count > (releaseConfiguration.NumberFirmEvents + releaseConfiguration.NumberForecastEvents))
                    {
                        message = "BLL283";
                        return false;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // The message returned is a code such as "BLL264", not translated text. Elsewhere
                // on this page, getSupplyTrackErrorMessage turns a code into text.
                message = ex.Message;
                return false;
            }

            return true;
        }

        private DateTime DateFilter()
        {
            // DateTime.MinValue is returned whenever the "all" box is checked.
            DateTime date = DateTime.MinValue;
            if (!this.chkEventFilterAll.Checked)
            {
                // The year and month values build a string ending in "/1", parsed with the current
                // culture, which gives the first day of the selected month.
                date = DateTime.Parse(this.cmbEventFilterYear.SelectedValue + "/" + this.cmbEventFilterMonth.SelectedValue + "/1");
                return date;
            }
            else
            {
                return date;
            }
        }

        /// <summary>
        /// Función para cargar los items necesarios a los combobox de fecha
        /// </summary>
        private void loadDateFilters()
        {
            // Session["culture"] must be present, or ToString throws NullReferenceException. An
            // empty value falls back to the current culture for month names.
            string culture = Session["culture"].ToString();
            int thisYear = DateTime.Today.Year;
            int initialYear = thisYear + 5;

            // The years run downward from five years ahead to four years back, ten items in all.
            // For example, year Y lists Y+5 through Y+1 here and then Y through Y-4 below. Items
            // are appended, so loading twice doubles the list.
            for (int year = initialYear; year > thisYear; year--)
            {
                this.cmbEventFilterYear.Items.Add(new ListItem(year.ToString()
                    , year.ToString()));
            }

            for (int year = thisYear; year >= (thisYear - 4); year--)
            {
                this.cmbEventFilterYear.Items.Add(new ListItem(year.ToString()
                    , year.ToString()));
            }
            this.cmbEventFilterYear.SelectedValue = thisYear.ToString();

            // The fixed base string has day and month both 01, so it parses to January whatever
            // the culture's order. It is used only to produce month names.
            DateTime tempDate = DateTime.Parse("01/01/2013");
            for (int index = 1; index <= 12; index++)
            {
                if (!String.IsNullOrEmpty(culture))
                {
                    // Each month name is shown in the session culture, and its value is the month
                    // number from 1 to 12, which DateFilter puts into the parsed date.
                    this.cmbEventFilterMonth.Items.Add(new ListItem(tempDate.ToString("MMMM", new CultureInfo(culture))
                        , index.ToString() ) );
                }
                else
                {
                    this.cmbEventFilterMonth.Items.Add(new ListItem(tempDate.ToString("MMMM")
                        , index.ToString()) );
                }

                tempDate = tempDate.AddMonths(1);
            }

            this.cmbEventFilterMonth.SelectedValue = DateTime.Today.Month.ToString();
        }

        private void loadCarrier()
        {            

            // Carriers are limited to the logged-in company, showing RazonSocial with IdEntidad as
            // the value.
            LoginInfo info = getLoginInfo();
            TransportistaBLL carrierBLL = new TransportistaBLL(info);
            EntidadFinder eFinder = new EntidadFinder();
            eFinder.IdCompania = info.IdCompany;
            IList<Transportista> carriers = carrierBLL.Select(eFinder);
            this.ddlCarrier.DataSource = carriers;
            this.ddlCarrier.DataTextField = "RazonSocial";
            this.ddlCarrier.DataValueField = "IdEntidad";
            this.ddlCarrier.DataBind();

        }

        private void loadCauses()
        {
            try
            {
                LoginInfo info = getLoginInfo();
                CausaBLL causaBLL = new CausaBLL(info);
                Causa causa = new Causa();
                causaBLL.Culture = info.Culture;
                string culture = getLoginInfo().Culture;

                // Any culture starting with "es" loads causes in "es-MX", and every other culture
                // loads "en-US".
                if (culture.StartsWith("es"))
                {
                    culture = culture + "-MX";
                    causa.Culture = "es-MX" ;
                }
                else
                    causa.Culture = "en-US" ;



                causa.IdModule = "RC";
                IList<Causa> causas = causaBLL.GetAllCausasLng(causa);

                ddlCausa.DataSource = causas;
                ddlCausa.DataTextField = "description";
                ddlCausa.DataValueField = "IdCausa";
                ddlCausa.DataBind();
               
                // The "all" item is added after binding, so it appears last, with value "-1" and
                // selected by default.
                ddlCausa.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                ddlCausa.SelectedValue = "-1";
                 

                ReleaseBLL releaseBLL = new ReleaseBLL(getLoginInfo());
                // An IsCritical result of 0 or 1 disables both cause lists, and any other value
                // leaves them enabled.
                int critical =  releaseBLL.IsCritical(this.IdRelease);

                if (critical == 0 || critical == 1)
                {
                    ddlCausa.Enabled = false;
                    DropDownCauseFactor.Enabled = false;
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnAddForum_Click(object sender, EventArgs e)
        {
            // The create dialog opens on the next render, and the causes are reloaded on each
            // click so the lists match the current release.
            dlgForumCreate.VisibleOnLoad = true;
            loadCauses();
        }

        protected string GetSuppliers()
        {
            string suppliers = string.Empty;
            string employeeLogin = string.Empty;
            IList<User> users = new List<User>();
            ReleaseBLL releaseBLL = new ReleaseBLL(getLoginInfo());

            // The result is each returned row's Login followed by "|". For example, rows "a" and
            // "b" give "a|b|". No table or no rows gives an empty string.
            DataTable dt = releaseBLL.GetUserMailActors(this.IdRelease, "Critical");

            if (dt != null)
             {
                 if (dt.Rows.Count > 0)
                 {
                     for (int i = 0; i < dt.Rows.Count; i++)
                     {
                        User user = new User();
                        user.Login = dt.Rows[i]["Login"].ToString();                      
                       users.Add(user);                                 
                     } 
                        for (int i= 0; i  < users.Count; i++)
                        {          
                            employeeLogin = employeeLogin + users[i].Login + "|";                                               
                        }
                 }
             }

            return employeeLogin;


        }

        protected void btnFinalConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // ViewState["Edition"] is unboxed directly, so it must hold a bool. While editing,
                // only an alert is raised and nothing is confirmed.
                if ((bool)ViewState["Edition"])
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.ExitEditMode + "');", true);
                }
                else
                {
                    this.confirmReleaseFinal(true);
                    this.bindEventsGrids();
                }

                // The toolbar buttons are shown again on both branches.
                showToolBarButtons(true);
                
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnCancelShip_Click(object sender, EventArgs e)
        {
            try
            {
                ReleaseBLL releaseBLL = new ReleaseBLL(getLoginInfo());
                // cancelEventFinal runs only when ReleaseBLL reports events for final
                // cancellation, and the toolbar is restored either way.
                bool eventsForDelete = releaseBLL.HasEventsForFinalCancelation(this.IdRelease);

                if (eventsForDelete)
                    this.cancelEventFinal();
                showToolBarButtons(true);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

          

            
        }


        protected void VariationCalculated()
        {

            LoginInfo info = new LoginInfo();
            ReleaseDetailBLL detailBLL = new ReleaseDetailBLL(info);
            ReleaseDetailFinder detailFinder = new ReleaseDetailFinder();
            detailFinder.IdRelease = this.IdRelease;
            IList<ReleaseDetail> Details = detailBLL.SelectAllFromRelease(detailFinder);

            // Details are matched to grid rows by position, so row N shows the backlog of the Nth
            // detail returned for the release.
            foreach (GridViewRow thisRow in grdFirmEvents.Rows)
            {
                if (Details.Count > 0)
                {
                    if (Details.Count > thisRow.RowIndex)
                    {
                        //No se deberá calcular variation sino Backlog, la cantidad que falta por confimar
                        grdFirmEvents.Rows[thisRow.RowIndex].Cells[6].Text = Convert.ToString(Details[thisRow.RowIndex].Quantity - Details[thisRow.RowIndex].ConfirmedQuantity);
                       // The text is parsed back with the same current culture Convert.ToString
                       // used to write it.
                       decimal var = decimal.Parse(grdFirmEvents.Rows[thisRow.RowIndex].Cells[6].Text);
                       if(var>0)
                       {
                           grdFirmEvents.Rows[thisRow.RowIndex].Cells[6].ForeColor = System.Drawing.Color.Red;
                       }
                    }
                }
            }
        }

        protected bool ValidateReleaseNumber()
        {
            bool isNew = true;

            LoginInfo info = new LoginInfo();
            ReleaseBLL releaseBLL = new ReleaseBLL(info);
            IList<Release> releases = releaseBLL.SelectAllRelease();
            // Release numbers are compared with ordinal, case-sensitive equality against the text
            // box. The loop keeps going after a match, and the result is false if any release
            // matches.
            foreach (Release rel in releases)
            {
                if (rel.Number == txtReleaseNumber.Text)
                {
                    isNew = false;
                }
            }
            return isNew;
        }

        private bool GetSelectedConfirmations()
        {
            LoginInfo loginInfo = getLoginInfo();
            ReleaseBLL bll = new ReleaseBLL(loginInfo);
            Release release = new Release();
            bool auth = false;

            foreach (GridViewRow firmEventRow in grdFirmEvents.Rows)
            {
                GridView grdConfirmedValues2 = (GridView)firmEventRow.FindControl("grdFinalConfirmedValues");

                // Each grid row is matched to its firm event through the DataKeys IdEvent. If no
                // event matches, Find returns null and the next line throws.
                ReleaseDetail firmEvent = this.FirmEvents.Find(detail => detail.IdEvent == (int)this.grdFirmEvents.DataKeys[firmEventRow.RowIndex].Value);

                IList<ReleaseDetail> confirmations = firmEvent.LstConfirmedDetails;
                foreach (GridViewRow confirmedetailto in grdConfirmedValues2.Rows)
                {

                    int ConfrmIdDetails = (int)grdConfirmedValues2.DataKeys[confirmedetailto.RowIndex].Value;

                    foreach (ReleaseDetail confirmation in confirmations)
                    {
                        if (confirmation.IdReleaseDetail == ConfrmIdDetails)
                        {
                            // A confirmation counts as selected only when its box is both checked
                            // and enabled. Confirmations with no matching row keep their previous
                            // Selected value.
                            confirmation.Selected = ((CheckBox)confirmedetailto.FindControl("chkSelect")).Checked && ((CheckBox)confirmedetailto.FindControl("chkSelect")).Enabled;
                            if (confirmation.Selected == true)
                                auth = true;
                        }
                    }
                }
                              
            }
            return auth;
        }

        private bool UncheckAll()
        {
            LoginInfo loginInfo = getLoginInfo();
            ReleaseBLL bll = new ReleaseBLL(loginInfo);
            Release release = new Release();
            bool auth = false;

            // Only the check boxes in the final confirmation grids are cleared. Selected flags on
            // the events are not touched, and false is always returned.
            foreach (GridViewRow firmEventRow in grdFirmEvents.Rows)
            {
                GridView grdConfirmedValues2 = (GridView)firmEventRow.FindControl("grdFinalConfirmedValues");

                ReleaseDetail firmEvent = this.FirmEvents.Find(detail => detail.IdEvent == (int)this.grdFirmEvents.DataKeys[firmEventRow.RowIndex].Value);

                IList<ReleaseDetail> confirmations = firmEvent.LstConfirmedDetails;
                foreach (GridViewRow confirmedetailto in grdConfirmedValues2.Rows)
                {
                    ((CheckBox)confirmedetailto.FindControl("chkSelect")).Checked = false;

                }

            }
            return auth;
        }

        private void  confirmReleaseFinal(bool validateDates)
        {
            LoginInfo loginInfo = getLoginInfo();
            ReleaseBLL bll = new ReleaseBLL(loginInfo);
            Release release = new Release();

            try
            {
                // This call is both the gate and the step that writes the Selected flags onto
                // FirmEvents before they are cloned below.
                if (GetSelectedConfirmations()==true)
                {
                    release.IdRelease = IdRelease;
                    release.Type = ReleaseType;
                    release.LstFirmDetails = this.cloneEventList(this.FirmEvents);
                    release.LstForeCastDetails = this.cloneEventList(this.ForecastEvents);

                    foreach (ReleaseDetail confirmation in release.LstFirmDetails)
                    {
                        if (confirmation.LstConfirmedDetails.Count > 0)
                        {
                            // The first confirmation is moved out of the cloned list, and its
                            // final values and Selected flag are copied onto the event, with
                            // FinalAuthorizationDate cleared. For example, an event with 3
                            // confirmations carries the first itself and keeps 2 in its list.
                            confirmation.LstConfirmedDetails = this.cloneEventList(confirmation.LstConfirmedDetails);
                            ReleaseDetail confirmedDetail = confirmation.LstConfirmedDetails[0];
                            confirmation.LstConfirmedDetails.RemoveAt(0);
                            confirmation.FinalConfirmedQuantity = confirmedDetail.FinalConfirmedQuantity;
                            confirmation.FinalConfirmedDate = confirmedDetail.FinalConfirmedDate;
                            confirmation.DockCloseTime = confirmedDetail.DockCloseTime;
                            confirmation.Selected = confirmedDetail.Selected;
                            confirmation.FinalAuthorizationDate = null;

                        }
                    }
                    decimal? IdRelPlan = null;
                    DateTime? newdate = null;

                    // AcceptFinal receives a null plan identifier and a null date, and it returns
                    // the events whose dates it rejects.
                    List<ReleaseDetail> lstInvalidDates = bll.AcceptFinal(release, IdRelPlan, validateDates, false, newdate);

                    GeneralContentBLL gBLL = new GeneralContentBLL(loginInfo);

                    // Any text left in MessageExeption is shown, but processing continues.
                    if (gBLL.MessageExeption != string.Empty)
                    {
                        this.lblErrors.Text = gBLL.MessageExeption;
                    }
                    // Rejected dates are listed in a window, and nothing is copied back to
                    // FirmEvents in that case.
                    if (lstInvalidDates.Count > 0)
                    {
                        this.grdDatesFinal.DataSource = lstInvalidDates;
                        this.grdDatesFinal.DataBind();
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "wdwInvalidFinalDates.Open();", true);
                    }
                    else
                    {

                        // Results are copied back by position, which lines up because
                        // LstFirmDetails was cloned from FirmEvents in the same order. Each firm
                        // event needs at least one confirmation here, since index 0 is written.
                        for (int index = 0; index < release.LstFirmDetails.Count; index++)
                        {
                            this.FirmEvents[index].LstConfirmedDetails[0].Status = this.FirmEvents[index].Status = release.LstFirmDetails[index].Status;
                            this.FirmEvents[index].LstConfirmedDetails[0].FinalConfirmationDate = this.FirmEvents[index].FinalConfirmationDate = release.LstFirmDetails[index].FinalConfirmationDate;
                            this.FirmEvents[index].LstConfirmedDetails[0].FinalConfirmedDate = this.FirmEvents[index].FinalConfirmedDate = release.LstFirmDetails[index].FinalConfirmedDate;
                            this.FirmEvents[index].LstConfirmedDetails[0].Selected = this.FirmEvents[index].Selected = release.LstFirmDetails[index].Selected;

                            // The remaining confirmations go back to positions starting at 1,
                            // offset by one because the first was removed before AcceptFinal.
                            for (int index2 = 1; index2 <= release.LstFirmDetails[index].LstConfirmedDetails.Count; index2++)
                                this.FirmEvents[index].LstConfirmedDetails[index2] = release.LstFirmDetails[index].LstConfirmedDetails[index2 - 1];
                        }
     

                        // The notification is sent before automatic authorization is checked, and
                        // PendingAuthorizations is cloned only after both steps.
                        this.sendNotificationFinal("Aceptar", release, true);

                        if (bll.AutomaticAuthorizationFinal(release))
                        {
                            this.authorizeReleaseFinal(true, string.Empty, true);
                        }

                        this.PendingAuthorizations = this.cloneEventList(this.FirmEvents);

                    }   
                }
                else
                {
                    // No selected and enabled confirmation means only an alert is raised.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.NoEventsSelected + "');", true);
                }
               
            }            
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

            // The dates panel is refreshed in every case, including after a validation error.
            this.udpDates.Update();

        }


    }
}
