/*
 * Shows and saves the dispatch dates of one shipment traffic record, whose id is kept in view
 * state together with the id of its dispatch row. Page_Load wires the document-attachment buttons.
 * For a positive id it also refreshes the read-only derived dates through ActualizaFechas.
 * LoadTraficoPDADespacho, which is public and also runs after each save, fills eight date text
 * boxes and calendars from the stored row. btnApply_Click turns the text boxes into an object
 * through LlenaShipmentTraficoPDADespacho, then updates or inserts depending on whether
 * IdShipmentTraficoPDADesp is positive, and reloads. The role check in pAplicar gates both the
 * buttons and saving.
 */
using System;

namespace SupplyTrack.WEB.Controls
{
    public partial class ShipmentTraficoPDADespacho : System.Web.UI.UserControl
    {
        protected System.Resources.ResourceManager LocRM;
        #region Properties
        /// <summary>
        /// Id of the traffic record, kept in view state so it survives postbacks; it reads -1 until
        /// set, and the cast requires that only an int is ever stored under this key.
        /// </summary>
        public int IdShipmentTrafico
        {
            get
            {
                if (this.ViewState["IdShipmentTrafico"] == null)
                    return -1;
                else
                    return (int)this.ViewState["IdShipmentTrafico"];
            }
            set { ViewState["IdShipmentTrafico"] = value; }
        }

        /// <summary>
        /// Id of the dispatch row for the traffic record, or -1 when none has been loaded or saved.
        /// btnApply_Click inserts when this is not positive and updates otherwise, so it must hold
        /// the loaded row's id for a save to update that row.
        /// </summary>
        public int IdShipmentTraficoPDADesp
        {
            get
            {
                if (this.ViewState["IdShipmentTraficoPDADesp"] == null)
                    return -1;
                else
                    return (int)this.ViewState["IdShipmentTraficoPDADesp"];
            }
            set { ViewState["IdShipmentTraficoPDADesp"] = value; }
        }


        /// <summary>
        /// Zonde dede estar hubicado el archivo WService
        /// </summary>
        public string URLWShipmentTraficValidation
        {
            get
            {
                // Base address of the traffic web service: the configured site address plus the
                // asmx path, ending in a slash so a method name can be appended directly.
                return SupplyTrack.Tools.ApplicationSettings.SiteAddress + "/Servicios/ShipmentTrafico.asmx/";
            }
        }

        public bool pAplicar
        {
            get
            {
                // Evaluated afresh on every read by building a new SecurityBLL for the current
                // login and asking about role "1788". Page_Load and btnApply_Click each read it,
                // so a change in roles takes effect on the next request.
                return new SupplyTrack.BLL.SecurityBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).IsInRole("1788");
            }
        }



        #endregion
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Tests the raw view state entry rather than IdShipmentTrafico > 0, so the attachment
            // buttons appear whenever an id was assigned, even a non-positive one. Each button
            // opens Pag_AttachFile.aspx in a popup for document type TRA, with its own attachment
            // type and this record's id.
            if (ViewState["IdShipmentTrafico"] != null)
            {
                //dibuja los botones de consulta de documentos
                btnImagenBL.Visible = true;
                btnImagenBL.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=RevBL&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                btnSolPrevio.Visible = true;
                btnSolPrevio.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=PrevRequest&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                btnPrevio.Visible = true;
                btnPrevio.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=Prev&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                btnSolAnt.Visible = true;
                btnSolAnt.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=AdvRequest&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                btnDesconsolidacion.Visible = true;
                btnDesconsolidacion.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=Decons&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                btnGlosaExpediente.Visible = true;
                btnGlosaExpediente.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=DocGlosa&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                btnCitaDespacho.Visible = true;
                btnCitaDespacho.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=DispatchAppoiment&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                btnRequerimientoTransporte.Visible = true;
                btnRequerimientoTransporte.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=TransReq&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
            }

            // Only a positive id refreshes the derived dates and allows saving; otherwise Apply
            // stays disabled.
            if (IdShipmentTrafico > 0)
            {
                hdnIdShipmentTrafico.Value = IdShipmentTrafico.ToString();
                ActualizaFechas();
                btnApply.Enabled = true;
            }
            else
            {
                btnApply.Enabled = false;
            }
            // Runs after the blocks above so that, without the role, it overrides them: every
            // attachment button is disabled and loses its onclick, and Apply is disabled even for
            // a positive id.
            if (!pAplicar)
            {
                btnSolAnt.Disabled = true;
                btnSolAnt.Attributes.Remove("onclick");
                btnDesconsolidacion.Disabled = true;
                btnDesconsolidacion.Attributes.Remove("onclick");
                btnImagenBL.Disabled = true;
                btnImagenBL.Attributes.Remove("onclick");
                btnSolPrevio.Disabled = true;
                btnSolPrevio.Attributes.Remove("onclick");
                btnPrevio.Disabled = true;
                btnPrevio.Attributes.Remove("onclick");
                btnGlosaExpediente.Disabled = true;
                btnGlosaExpediente.Attributes.Remove("onclick");
                btnCitaDespacho.Disabled = true;
                btnCitaDespacho.Attributes.Remove("onclick");
                btnRequerimientoTransporte.Disabled = true;
                btnRequerimientoTransporte.Attributes.Remove("onclick");
                btnApply.Enabled = false;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Looks up the dispatch row by traffic id. When one exists, it records the row's id for
        /// later updates, copies each of the eight nullable dates into a text box and its calendar,
        /// then refreshes the derived labels. When none exists, the id is reset to -1 so the next
        /// save inserts, and the controls are left as they were.
        /// </summary>
        public void LoadTraficoPDADespacho()
        {
            SupplyTrack.Objects.LoginInfo myLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            SupplyTrack.Objects.ShipmentTraficoPDADespacho objSTPDADesp = new SupplyTrack.Objects.ShipmentTraficoPDADespacho();
            SupplyTrack.BLL.ShipmentTraficoPDADespachoBLL objSTPDADespBLL = new SupplyTrack.BLL.ShipmentTraficoPDADespachoBLL(myLogin);

            if (objSTPDADespBLL.ExisteShipmentTraficoPDADespachoByIdTrafico( IdShipmentTrafico))
            {
                objSTPDADesp = objSTPDADespBLL.SelectShipmentTraficoPDADespachoByIdTrafico(IdShipmentTrafico);
                IdShipmentTraficoPDADesp = objSTPDADesp.IdShipmentTraficoPDADespacho;

                // Each date is written as the culture's short date plus 24-hour HH:mm, the same
                // text LlenaShipmentTraficoPDADespacho later hands to DateTime.Parse; a null date
                // leaves the box empty and the calendar unchanged.
                txtApplicationDatePrevio.Text = objSTPDADesp.ApplicationDatePrevio.HasValue ? objSTPDADesp.ApplicationDatePrevio.Value.ToShortDateString() + " " + objSTPDADesp.ApplicationDatePrevio.Value.ToString("HH:mm") : string.Empty;
                if (objSTPDADesp.ApplicationDatePrevio.HasValue) { calApplicationDatePrevio.SelectedDate = objSTPDADesp.ApplicationDatePrevio.Value; };
                txtApplicationDateAdvance.Text = objSTPDADesp.ApplicationDateAdvance.HasValue ? objSTPDADesp.ApplicationDateAdvance.Value.ToShortDateString() + " " + objSTPDADesp.ApplicationDateAdvance.Value.ToString("HH:mm") : string.Empty;
                if (objSTPDADesp.ApplicationDateAdvance.HasValue) { calApplicationDateAdvance.SelectedDate = objSTPDADesp.ApplicationDateAdvance.Value; };
                txtBLDate.Text = objSTPDADesp.BLDate.HasValue ? objSTPDADesp.BLDate.Value.ToShortDateString() + " " + objSTPDADesp.BLDate.Value.ToString("HH:mm") : string.Empty;
                if (objSTPDADesp.BLDate.HasValue) { calBLDate.SelectedDate = objSTPDADesp.BLDate.Value; };
                txtPrevioDate.Text = objSTPDADesp.PrevioDate.HasValue ? objSTPDADesp.PrevioDate.Value.ToShortDateString() + " " + objSTPDADesp.PrevioDate.Value.ToString("HH:mm") : string.Empty;
                if (objSTPDADesp.PrevioDate.HasValue) { calPrevioDate.SelectedDate = objSTPDADesp.PrevioDate.Value; };
                txtDesconsolidacion.Text = objSTPDADesp.DeconsolidationDate.HasValue ? objSTPDADesp.DeconsolidationDate.Value.ToShortDateString() + " " + objSTPDADesp.DeconsolidationDate.Value.ToString("HH:mm") : string.Empty;
                if (objSTPDADesp.DeconsolidationDate.HasValue) calDesconsolidacion.SelectedDate = objSTPDADesp.DeconsolidationDate.Value;
                txtGlosaExpediente.Text = objSTPDADesp.FileGLOSA.HasValue ? objSTPDADesp.FileGLOSA.Value.ToShortDateString() + " " + objSTPDADesp.FileGLOSA.Value.ToString("HH:mm") : string.Empty;
                if (objSTPDADesp.FileGLOSA.HasValue) calGlosaExpediente.SelectedDate = objSTPDADesp.FileGLOSA.Value;
                txtCitaDespacho.Text = objSTPDADesp.DispatchAppointment.HasValue ? objSTPDADesp.DispatchAppointment.Value.ToShortDateString() + " " + objSTPDADesp.DispatchAppointment.Value.ToString("HH:mm") : string.Empty;
                if (objSTPDADesp.DispatchAppointment.HasValue) calCitaDespacho.SelectedDate = objSTPDADesp.DispatchAppointment.Value;
                txtRequerimientoTransporte.Text = objSTPDADesp.TransportRequirement.HasValue ? objSTPDADesp.TransportRequirement.Value.ToShortDateString() + " " + objSTPDADesp.TransportRequirement.Value.ToString("HH:mm") : string.Empty;
                if (objSTPDADesp.TransportRequirement.HasValue) calRequerimientoTransporte.SelectedDate = objSTPDADesp.TransportRequirement.Value;

                this.ActualizaFechas();
            }
            else
            {
                IdShipmentTraficoPDADesp = -1;
            }

        }

        /// <summary>
        /// Empties all eight text boxes and sets each calendar's selection to tick zero, the same
        /// instant as DateTime.MinValue, so no date is preselected; IdShipmentTraficoPDADesp is not
        /// reset here.
        /// </summary>
        public void ClearPDADespacho()
        {
            txtApplicationDatePrevio.Text = string.Empty;
            txtApplicationDateAdvance.Text = string.Empty;
            txtBLDate.Text = string.Empty;
            txtPrevioDate.Text = string.Empty;
            txtDesconsolidacion.Text = string.Empty;
            txtGlosaExpediente.Text = string.Empty;
            txtCitaDespacho.Text = string.Empty;
            txtRequerimientoTransporte.Text = string.Empty;

            txtApplicationDateAdvance.Text = string.Empty;
            calApplicationDateAdvance.SelectedDate = new DateTime(0);
            txtDesconsolidacion.Text = string.Empty;
            calDesconsolidacion.SelectedDate = new DateTime(0);
            txtBLDate.Text = string.Empty;
            calBLDate.SelectedDate = new DateTime(0);
            txtPrevioDate.Text = string.Empty;
            calPrevioDate.SelectedDate = new DateTime(0);
            txtApplicationDatePrevio.Text = string.Empty;
            calApplicationDatePrevio.SelectedDate = new DateTime(0);
            txtGlosaExpediente.Text = string.Empty;
            calGlosaExpediente.SelectedDate = new DateTime(0);
            txtCitaDespacho.Text = string.Empty;
            calCitaDespacho.SelectedDate = new DateTime(0);
            txtRequerimientoTransporte.Text = string.Empty;
            calRequerimientoTransporte.SelectedDate = new DateTime(0);
        }

        /// <summary>
        /// Builds a dispatch object from the text boxes alone. An empty box yields null, and any
        /// other text goes through DateTime.Parse with the current culture, so text that is not a
        /// date throws FormatException out of the click handler. The ids are filled in by
        /// btnApply_Click.
        /// </summary>
        private SupplyTrack.Objects.ShipmentTraficoPDADespacho LlenaShipmentTraficoPDADespacho()
        {
            // CreationDate and ModifiedDate both take the server's local time at this moment, on
            // insert and on update alike.
            SupplyTrack.Objects.ShipmentTraficoPDADespacho objSTPDADesp = new SupplyTrack.Objects.ShipmentTraficoPDADespacho()
            {
                ApplicationDatePrevio = string.IsNullOrEmpty(txtApplicationDatePrevio.Text) ? null : (DateTime?)DateTime.Parse(txtApplicationDatePrevio.Text),
                ApplicationDateAdvance = string.IsNullOrEmpty(txtApplicationDateAdvance.Text) ? null : (DateTime?)DateTime.Parse(txtApplicationDateAdvance.Text),
                BLDate = string.IsNullOrEmpty(txtBLDate.Text) ? null :(DateTime?) DateTime.Parse(txtBLDate.Text),
                PrevioDate = string.IsNullOrEmpty(txtPrevioDate.Text) ? null : (DateTime?)DateTime.Parse(txtPrevioDate.Text),
                CreationDate = System.DateTime.Now,
                ModifiedDate = System.DateTime.Now,
                DeconsolidationDate = string.IsNullOrEmpty(txtDesconsolidacion.Text) ? null : (DateTime?)DateTime.Parse(txtDesconsolidacion.Text),
                FileGLOSA = string.IsNullOrEmpty(txtGlosaExpediente.Text) ? null : (DateTime?)DateTime.Parse(txtGlosaExpediente.Text),
                DispatchAppointment = string.IsNullOrEmpty(txtCitaDespacho.Text) ? null : (DateTime?)DateTime.Parse(txtCitaDespacho.Text),
                TransportRequirement = string.IsNullOrEmpty(txtRequerimientoTransporte.Text) ? null : (DateTime?)DateTime.Parse(txtRequerimientoTransporte.Text)
                
            };
            return objSTPDADesp;
        }

        protected void btnApply_Click(object sender, System.EventArgs e)
        {
            // Repeats the role check on the server side, so saving is refused for users without
            // the role even if the click event arrives.
            if (!pAplicar)
                return;
            // Page_Load has already run before this click handler, so the derived labels were
            // refreshed before the save and are refreshed again through LoadTraficoPDADespacho at
            // the end.
            if (IdShipmentTrafico > 0)
            {
                SupplyTrack.Objects.LoginInfo myLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                SupplyTrack.BLL.ShipmentTraficoPDADespachoBLL objSTPDADespBLL = new SupplyTrack.BLL.ShipmentTraficoPDADespachoBLL(myLogin);

                SupplyTrack.Objects.ShipmentTraficoPDADespacho objSTPDADesp = LlenaShipmentTraficoPDADespacho();
                objSTPDADesp.IdShipmentTrafico = IdShipmentTrafico;
                // A positive dispatch id means a row was loaded or inserted earlier, so the
                // existing row is updated under that id.
                if (IdShipmentTraficoPDADesp > 0)
                {
                    objSTPDADesp.IdShipmentTraficoPDADespacho = IdShipmentTraficoPDADesp;
                    objSTPDADespBLL.Update(objSTPDADesp);

                    // Nothing beyond setting the traffic id is called on these event objects, so
                    // any effect they have comes from their constructor, the id setter or Dispose;
                    // the assignment must stay inside the using block.
                    using (SupplyTrack.Events.PDADespachoModified ev = new SupplyTrack.Events.PDADespachoModified())
                    {
                        ev.IdShipmentTrafico = IdShipmentTrafico;
                    }
                    using (SupplyTrack.Events.ShipmentCreatedHeader evI = new SupplyTrack.Events.ShipmentCreatedHeader())
                    {
                        evI.IdShipmentTrafico = IdShipmentTrafico;
                    }
                }
                else
                {
                    // Insert returns the new row's id, which is stored so that later saves in this
                    // view update that row instead of inserting again.
                    IdShipmentTraficoPDADesp = objSTPDADespBLL.Insert(objSTPDADesp);
                    using (SupplyTrack.Events.PDADespachoCreated ev = new SupplyTrack.Events.PDADespachoCreated())
                    {
                        ev.IdShipmentTrafico = IdShipmentTrafico;
                    }
                    using (SupplyTrack.Events.ShipmentCreatedHeader evI = new SupplyTrack.Events.ShipmentCreatedHeader())
                    {
                        evI.IdShipmentTrafico = IdShipmentTrafico;
                    }
                }
                // Reloads from storage so the boxes show the dates as saved, in the same text
                // format the parser reads on the next save.
                LoadTraficoPDADespacho();
            }

        }

        /// <summary>
        /// Recomputes four read-only labels from other stores for the current traffic id, but only
        /// when a dispatch row exists; otherwise the labels keep their previous text. A source date
        /// that is null or DateTime.MinValue shows as an empty label.
        /// </summary>
        public void ActualizaFechas()
        {
            SupplyTrack.Objects.LoginInfo myLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            SupplyTrack.Objects.ShipmentTraficoPDADespacho objSTPDADesp = new SupplyTrack.Objects.ShipmentTraficoPDADespacho();
            SupplyTrack.BLL.ShipmentTraficoPDADespachoBLL objSTPDADespBLL = new SupplyTrack.BLL.ShipmentTraficoPDADespachoBLL(myLogin);
            if (objSTPDADespBLL.ExisteShipmentTraficoPDADespachoByIdTrafico(IdShipmentTrafico))
            {
                // Uses a month-first format when the session culture string contains "en" and a
                // day-first format otherwise; the session must hold a culture value, because a
                // missing entry makes ToString throw.
                string sFormattedDate = Session["culture"].ToString().Contains("en") ? "MM/dd/yyyy HH:mm" : "dd/MM/yyyy HH:mm";
                DateTime dtmDate = new SupplyTrack.BLL.AuditXDocumentTypeBLL(myLogin).SelectCreatedDateXShipmentTrafico(IdShipmentTrafico) ?? DateTime.MinValue;
                lblFullDocumentsDate.Text = dtmDate > DateTime.MinValue ? dtmDate.ToString(sFormattedDate) : string.Empty;

                SupplyTrack.Objects.AttachedFileFinder objtrafficFinder = new SupplyTrack.Objects.AttachedFileFinder();
                objtrafficFinder.documentType_String = "TRA";
                objtrafficFinder.DocumentID = IdShipmentTrafico;

                // Attachments of type TRA for this record, scanned below for their latest document
                // date.
                System.Collections.Generic.IList<SupplyTrack.Objects.AttachedFile> myAttachedFileList = new SupplyTrack.BLL.AttachedFileBLL(myLogin).SelecteDocumentDatexTrafico(objtrafficFinder);
                DateTime dtmAttachedFile = DateTime.MinValue;
                foreach (SupplyTrack.Objects.AttachedFile myAttacFile in myAttachedFileList)
                {
                    DateTime dtmEdocDate = myAttacFile.eDocumentDate ?? DateTime.MinValue;
                    DateTime dtmDigitalizeDate = myAttacFile.DigitalizationDate ?? DateTime.MinValue;
                    // Keeps the running maximum of three values. With a running value of day 5, an
                    // eDocument date of day 3 and a digitalization date of day 7, the test is true
                    // and the larger of the two, day 7, wins. With both below day 5, the running
                    // value stays.
                    dtmAttachedFile = dtmAttachedFile < dtmEdocDate || dtmAttachedFile < dtmDigitalizeDate ? dtmEdocDate > dtmDigitalizeDate ? dtmEdocDate : dtmDigitalizeDate : dtmAttachedFile;
                }
                DateTime dtmInvoiceDate = new SupplyTrack.BLL.ShipmentTraficoBLL(myLogin).SelectFechaeDocumentInvoiceXTrafico(IdShipmentTrafico) ?? DateTime.MinValue;
                // The invoice e-document date joins the same maximum, so the label shows the
                // latest of all attachment and invoice dates.
                if (dtmInvoiceDate > dtmAttachedFile) dtmAttachedFile = dtmInvoiceDate;

                lblLastCoveDate.Text = dtmAttachedFile > DateTime.MinValue ? dtmAttachedFile.ToString(sFormattedDate) : string.Empty;

                DateTime PedDetail = new SupplyTrack.BLL.ShipmentTraficoBLL(myLogin).SelectFechaPagoPedimentoDetalleXTrafico(IdShipmentTrafico);
                DateTime PedRemesa = new SupplyTrack.BLL.ShipmentTraficoBLL(myLogin).SelectFechaPagoPedimentoRemesaXTrafico(IdShipmentTrafico);
                // Shows the detail payment date when it is later than the remittance date;
                // otherwise the remittance date if it is set, else nothing. For example, detail
                // day 4 and remittance day 9 gives day 9, and both at MinValue gives an empty
                // label.
                lblPaidPedimentoDate.Text = PedDetail > PedRemesa ? PedDetail.ToString(sFormattedDate) : PedRemesa > DateTime.MinValue ? PedRemesa.ToString(sFormattedDate) : string.Empty;

                DateTime dtmModulationDate = new SupplyTrack.BLL.ShipmentTraficoBLL(myLogin).SelectFechaModulacionRemesaXTrafico(IdShipmentTrafico) ?? DateTime.MinValue;
                lblLastRemesaDate.Text = dtmModulationDate > DateTime.MinValue ? dtmModulationDate.ToString(sFormattedDate) : string.Empty;

                // Refreshes the panels holding the four labels so their new text reaches the
                // browser during a partial postback.
                updFullDocumentsDate.Update();
                updLastCoveDate.Update();
                updPaidPedimentoDate.Update();
                updLastRemesaDate.Update();
            }
        }
        #endregion
    }
}
