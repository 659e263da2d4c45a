/*
 * Code-behind for a pop-up page that edits a partial shipment. It keeps a grid of seals tied to
 * container registers, checks merchandise detail selections against transport information, and
 * runs the send and ITN request steps through MAINX30BLL. Seal edits round-trip through the grid
 * itself: getListSealsXContainer rebuilds the list from the rendered rows, a handler changes it,
 * rebinds grdSeals and hides rows whose container label differs from hdnRegistroContenedor.
 * actualizarEstatus reads the stored ITN status into Status, and mostrarBotones uses it with
 * COMPRA to decide which controls are shown. Most workflow handlers call actualizarEstatus before
 * acting and again after changing anything.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    public partial class Pop_PartialShipments : SupplyTrackPage
    {
        #region Events

        /// <summary>
        /// Handles the RowDeleting event of the grdSeals control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="GridViewDeleteEventArgs"/> instance containing the event data.</param>
        protected void grdSeals_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // Counts the rows left visible for the current container register; the count sizes the
            // dialog at the end.
            int rows = 0;
            // Clears any error text left in the seals dialog by an earlier postback. The script
            // key "cleanError1" differs from "cleanError2" in addNewSealXContainer, so both
            // scripts can register in the same request.
            string lsJs = "dlgErrorText('');";
            //clear the error text
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError1", lsJs, true);
            //cleaning the dialog

            IList<SealXContainer> newListSealXContainer = getListSealsXContainer();
            // Seals added while the container had no id carry IdSealXContainer -1 (see
            // addNewSealXContainer), so only seals with a real id are deleted from the database.
            // The row leaves the in-memory list either way.
            int iDeleteSealContainer = System.Convert.ToInt32(e.Keys["IdSealXContainer"]);
            if (iDeleteSealContainer != -1)//delete the seal in the database
            {
                ContainerBLL bllContainer = new ContainerBLL(getLoginInfo());
                bllContainer.DeleteSealXContainerById(iDeleteSealContainer);

            }
            // Guards RemoveAt so that an empty list does not throw.
            if (newListSealXContainer.Count > 0)//delete in the list
            {
                newListSealXContainer.RemoveAt(e.RowIndex);
            }
            //delete the grid seals

            if (newListSealXContainer.Count == 0)
            {
                // When no seals remain, a blank SealXContainer is bound and its row hidden, so the
                // grid still renders and the footer with the new-seal textbox and Add button stays
                // available. The blank row has an empty seal label, so getListSealsXContainer
                // skips it on the next postback.
                SealXContainer sealXcontainerE = new SealXContainer();
                newListSealXContainer.Add(sealXcontainerE);
                grdSeals.DataSource = newListSealXContainer;
                grdSeals.DataBind();
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                grdSeals.DataSource = null;
                grdSeals.DataSource = newListSealXContainer;
                grdSeals.DataBind();
                udpSeals.Update();
            }
            // The grid holds the seals of every container register. Only rows whose container
            // label equals hdnRegistroContenedor stay visible. For example, 3 matching rows give a
            // dialog height of 150 + 3 * 20 = 210.
            string RegSealXContainer = hdnRegistroContenedor.Value;
            Label lblDeletedContainer;
            foreach (GridViewRow grd in this.grdSeals.Rows)
            {
                lblDeletedContainer = (Label)grd.Cells[2].FindControl("grdSealLabelContainer");
                if (lblDeletedContainer.Text != RegSealXContainer) grd.Visible = false;
                else
                {
                    grd.Visible = true;
                    rows++;
                }

            }
            dlgSeals.Height = 150 + (rows * 20);
        }
        /// <summary>
        /// Handles the OnClick event of the btnApplySeal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnApplySeal_Click(object sender, EventArgs e)
        {
            // Adds the footer seal and closes the dialog. btnAddSeal_Click below adds the seal the
            // same way but keeps the dialog open for more entries.
            addNewSealXContainer();
            dlgSeals.VisibleOnLoad = false;
        }
        protected void btnAddSeal_Click(object sender, EventArgs e)
        {
            addNewSealXContainer();
            dlgSeals.VisibleOnLoad = true;
        }
        protected void btnSeals_Click(object sender, EventArgs e)
        {
            // Opens the seals dialog and copies btnApply's enabled state onto the Add and Delete
            // buttons. A shipment whose Apply button is disabled (for example by activaBotones)
            // therefore cannot have its seals changed here.
            dlgSeals.VisibleOnLoad = true;
            Button addSeal = (Button)grdSeals.FooterRow.FindControl("btnAddSeal");
            addSeal.Enabled = this.btnApply.Enabled;
            foreach (GridViewRow item in grdSeals.Rows)
            {
                // Only data rows hold a delete button; header and footer rows are skipped.
                if (item.RowType == DataControlRowType.DataRow)
                {
                    Button deleteSeal = item.FindControl("btnDeleteSeal") as Button;
                    if (deleteSeal != null)
                    {
                        deleteSeal.Enabled = this.btnApply.Enabled;
                    }
                }
            }
        }
        /// <summary>
        /// Validates the footer textbox, stores the seal when the container already has an id,
        /// appends it to the list rebuilt from the grid, rebinds, and filters the rows to the
        /// current register. On empty or duplicate input it only registers a client error message.
        /// </summary>
        public void addNewSealXContainer()
        {
            int rows = 0;
            string lsJs = "dlgErrorText('');";
            //clear the error text
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", lsJs, true);

            //cleaning the dialog
            LoginInfo oLoginInfo = getLoginInfo();
            ContainerBLL bllContainer = new ContainerBLL(oLoginInfo);
            IList<SealXContainer> newListSealXContainer = getListSealsXContainer();
            SealXContainer sealXcontainer = new SealXContainer();
            // hdnRegistroContenedor must hold an integer, otherwise int.Parse throws before any
            // validation.
            int idRegSealXContainer = int.Parse((hdnRegistroContenedor.Value));
            int idSealXContainerT = -1;
            string sealT = string.Empty;
            bool Repeated = false;
            //Validate repeated seals in the grid
            TextBox txtSeal = (TextBox)grdSeals.FooterRow.FindControl("grdtxtSeal");
            // The duplicate check compares the trimmed input with seals of the same register only,
            // and the comparison is exact and case-sensitive. The same seal text under another
            // register is accepted.
            foreach (GridViewRow grd in grdSeals.Rows)
            {
                sealT = ((Label)grd.FindControl("grdlblSeal")).Text;
                idSealXContainerT = System.Convert.ToInt32(((Label)grd.FindControl("grdSealLabelContainer")).Text);
                if (idSealXContainerT == idRegSealXContainer)
                {
                    if (sealT == txtSeal.Text.Trim())
                    {
                        Repeated = true;
                        break;
                    }
                }
            }

            // An input that is blank after trimming, or that repeats a seal of this register, goes
            // to the error branch.
            if (txtSeal.Text.Trim() != "" && !Repeated)
            {
                // If hdnIdContainer is -1, the seal exists only in the grid, with IdSealXContainer
                // -1. Otherwise the id returned by InsertSealXContainer is kept, and RowDeleting
                // later uses it to delete the seal from the database. The stored Seal is the raw
                // text, although the checks used the trimmed text.
                int idContainer = int.Parse(hdnIdContainer.Value);
                sealXcontainer.IdSealXContainer = -1;
                sealXcontainer.IdContainer = idContainer;
                sealXcontainer.Seal = txtSeal.Text;
                sealXcontainer.RegisterContainer = idRegSealXContainer;

                if (idContainer != -1)
                {
                    sealXcontainer.IdSealXContainer = bllContainer.InsertSealXContainer(sealXcontainer);
                }
                newListSealXContainer.Add(sealXcontainer);


                if (newListSealXContainer.Count > 0)
                {
                    grdSeals.DataSource = newListSealXContainer;
                    grdSeals.DataBind();
                    dlgSeals.Height = 150 + (newListSealXContainer.Count * 20);
                    udpSeals.Update();

                }
                else
                {
                    SealXContainer sealxcontainerE = new SealXContainer();
                    newListSealXContainer.Add(sealxcontainerE);
                    grdSeals.DataSource = newListSealXContainer;
                    grdSeals.DataBind();
                    grdSeals.Visible = true;
                    grdSeals.Rows[0].Visible = false;
                    udpSeals.Update();
                }
                //Filter the list to show the actual seals
                string RegSealXContainer = hdnRegistroContenedor.Value;
                Label lblDeletedContainer;
                foreach (GridViewRow grd in this.grdSeals.Rows)
                {
                    lblDeletedContainer = (Label)grd.Cells[2].FindControl("grdSealLabelContainer");
                    if (lblDeletedContainer.Text != RegSealXContainer) grd.Visible = false;
                    else
                    {
                        grd.Visible = true;
                        rows++;
                    }
                }
                dlgSeals.Height = 150 + (rows * 20);
            }
            else
            {
                lsJs = string.Empty;
                // Repeated is tested first, so a duplicate reports SealAlreadyExists; otherwise
                // the input was empty and CannotAddEmptySeal is shown.
                if (Repeated) lsJs = "dlgErrorText('" + Resources.SupplyTrack.SealAlreadyExists + "');";
                else lsJs = "dlgErrorText('" + Resources.SupplyTrack.CannotAddEmptySeal + "');";

                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", lsJs, true);
            }
        }
        /// <summary>
        /// Rebuilds the seal list from every grid row, hidden rows of other registers included, so
        /// no register's seals are lost on rebind. Rows with an empty seal label, such as the
        /// hidden placeholder, are skipped. IdContainer is not restored and keeps its default.
        /// </summary>
        public IList<SealXContainer> getListSealsXContainer()
        {
            IList<SealXContainer> lstSealsXContainer = new List<SealXContainer>();

            string chido = string.Empty;
            foreach (GridViewRow grd in this.grdSeals.Rows)
            {
                chido = ((Label)grd.FindControl("grdlblSeal")).Text;
                if (chido != "")
                {
                    SealXContainer seal = new SealXContainer();
                    // The first data key value of the row is the seal's id, which is -1 for seals
                    // not yet stored.
                    seal.IdSealXContainer = System.Convert.ToInt32(grdSeals.DataKeys[grd.RowIndex].Values[0]);
                    seal.Seal = chido;
                    seal.RegisterContainer = System.Convert.ToInt32(((Label)grd.FindControl("grdSealLabelContainer")).Text);
                    lstSealsXContainer.Add(seal);
                }
            }
            return lstSealsXContainer;
        }

        /// <summary>
        /// Handles the SelectIndexChanged event of the txtGALDARIONumberValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void txtGALDARIONumberValue_SelectIndexChanged(object sender, EventArgs e)
        {

            // A new selection first clears the controls, then UpdateForm reloads the form from the
            // selected value.
            LimpiarControlesSinPedimento();

            UpdateForm();
        }

        protected void UpdateForm()
        {
            // Reloads the form in a fixed order: status and button visibility first, then the
            // transport dropdown, the merchandise grid and the seals table, and only then
            // guardarDetallesTemporal, after the merchandise grid is loaded.
            actualizarEstatus();

            LoadDropDownTrasportDlg();

            loadGridMerchandises();

            LoadTableSalesXContainer();
            guardarDetallesTemporal();
            LoadDropDownCountryOrigin("-1");

        }

        /// <summary>
        /// Activas the botones.
        /// </summary>
        /// <param name="objPedimento">The obj pedimento.</param>
        /// <param name="lstINTProcess">The LST int process.</param>
        /// <returns></returns>
        public bool activaBotones(Pedimento objPedimento, IList<ITNProcess> lstINTProcess)
        {
            // An authorized or closed pedimento disables Apply and the seal Apply button and
            // returns false. The other branch enables only btnApply and leaves btnApplySeal as it
            // was.
            if (objPedimento.Autorizado || objPedimento.Cerrado)
            {
                btnApply.Enabled = false;
                btnApplySeal.Enabled = false;
                return false;
            }
            else
            {
                btnApply.Enabled = true;

                return true;
            }
        }

        /// <summary>
        /// Handles the OnCheckedChanged event of the chk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void chk_OnCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox chk = (CheckBox)sender;
                this.dlgSeals.VisibleOnLoad = false;
                // While chkHeader holds a value, the row checkbox is set to that value and the
                // handler returns without per-row validation. bool.Parse throws on anything but
                // "true" or "false", and the catch below shows that error.
                if (!string.IsNullOrEmpty(chkHeader.Value))
                {
                    bool isHeaderChecked = bool.Parse(chkHeader.Value);
                    chk.Checked = isHeaderChecked;
                    return;
                }
                // Unchecking a row needs no validation.
                if (chk != null && !chk.Checked)
                {
                    return;
                }

                lblError.Text = string.Empty;
                // The checkbox sits in a cell inside the row, so Parent.Parent is the GridViewRow.
                // The second data key value is the invoice detail id passed to checarDatos.
                GridViewRow row = (GridViewRow)chk.Parent.Parent;
                int idDetalle = int.Parse(grdMerchandise.DataKeys[row.RowIndex].Values[1].ToString());
                Console.WriteLine(idDetalle.ToString());
                // The selection is saved before validation, and saved again after a rejected box
                // is unchecked, so the stored selection always matches the checkboxes.
                guardarDetallesTemporal();
                if (!checarDatos(idDetalle))
                {
                    lblError.Text = Resources.LogMessages.DetailNotMatchShipment;
                    chk.Checked = false;
                    guardarDetallesTemporal();
                    udpMerchandises.Update();
                }

                udpForm.Update();
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                udpForm.Update();
            }

        }

        /// <summary>
        /// Each check returns true, false or null, and the first non-null answer decides.
        /// Instruction transport info is checked first, then cargo release info when COMPRA is set,
        /// or shipping notice info otherwise. If every check returns null, the detail is accepted.
        /// For example, instructions null, COMPRA true and cargo release false give false.
        /// </summary>
        protected bool checarDatos(int idDetalle)
        {
            bool? check = CheckForInstructionsTransportInfo(idDetalle);
            if (check != null && check.Value) { return true; }
            else if (check != null && !check.Value) { return false; }
            if (COMPRA)
            {
                check = CheckForCargoReleaseTransportInfo(idDetalle);
                if (check != null && check.Value) { return true; }
                else if (check != null && !check.Value) { return false; }
            }
            else
            {
                check = CheckForShippingNoticeTransportInfo(idDetalle);
                if (check != null && check.Value) { return true; }
                else if (check != null && !check.Value) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Handles the OnCheckedChanged event of the chkAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void chkAll_OnCheckedChanged(object sender, EventArgs e)
        {
            this.dlgSeals.VisibleOnLoad = false;
            lblError.Text = string.Empty;
            CheckBox chk = sender as CheckBox;
            // Rebuilds listadoDetalles from every row of the merchandise grid, checked or not, and
            // reads quantities and the active flag from the row controls. double.Parse and
            // int.Parse require numeric text in those cells.
            listadoDetalles.Clear();
            var listDetails = new List<PartialShipmentDetail>();
            foreach (GridViewRow row in grdMerchandise.Rows)
            {
                PartialShipmentDetail detail = new PartialShipmentDetail();
                detail.IdPartialShipment = IdPartialShipment;
                detail.IdPartialShipmentDetail = Convert.ToInt32(grdMerchandise.DataKeys[row.RowIndex].Values[0]);
                detail.IdDetalleFactura = Convert.ToInt32(grdMerchandise.DataKeys[row.RowIndex].Values[1]);
                Label lblDescripcion = (Label)row.FindControl("grdlblDescripcion");
                detail.Descripcion = lblDescripcion.Text;
                Label lblItem = (Label)row.FindControl("grdlblItem");
                detail.Item = int.Parse(lblItem.Text);
                TextBox txtQuantityUMT = (TextBox)row.FindControl("grdtxtTUMQuantity");
                detail.CantidadUMT = double.Parse(txtQuantityUMT.Text);
                TextBox txtQuantityCMU = (TextBox)row.FindControl("grdtxtCMUQuantity");
                detail.CantidadUMC = double.Parse(txtQuantityCMU.Text);
                CheckBox chkDetail = (CheckBox)row.FindControl("grdchkActive");
                detail.Active = chkDetail.Checked;
                listDetails.Add(detail);
            }
            listadoDetalles = listDetails;
            guardarDetallesTemporal();
            try
            {
                // Only checking all is validated; unchecking all is accepted as is.
                if (chk.Checked)
                {

                    // On failure the header box and chkHeader are reset to false, the stored
                    // selection is saved again, and the client script checkClick(null) is
                    // registered.
                    if (!checarAllDatos())
                    {
                        lblError.Text = Resources.Errors.UnableToSelectAll;
                        chk.Checked = false;
                        chkHeader.Value = "false";
                        guardarDetallesTemporal();
                        udpMerchandises.Update();
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "chkAll", "checkClick(null);", true);
                    }
                    udpForm.Update();
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                udpForm.Update();
            }
        }

        /// <summary>
        /// Checkes the datos seleccionados.
        /// </summary>
        /// <returns></returns>
        protected bool checarAllDatos()
        {
            // Collects the distinct invoice detail ids of the selected details in ascending order
            // and stops at the first one checarDatos rejects. For example, selected ids 7, 3, 7
            // are checked as 3 and then 7.
            IList<PartialShipmentDetail> detallesSelected = detallesSeleccionados();
            var detalles = (from x in detallesSelected group x by x.IdDetalleFactura into o orderby o.Key select o.Key);
            bool listo = true;
            foreach (var iddetalle in detalles)
            {
                if (!checarDatos(iddetalle))
                {
                    listo = false;
                    break;
                }
            }

            return listo;
        }
        /// <summary>
        /// Updates the used entry number.
        /// </summary>
        /// <param name="idEntryNumber">The id entry number.</param>
        /// <param name="bandUsed">if set to <c>true</c> [band used].</param>
        public void updateUsedEntryNumber(int idEntryNumber, bool bandUsed)
        {
            // Only positive ids are handled: the entry number is loaded, its Used flag set to
            // bandUsed and saved back.
            LoginInfo loginInfo = getLoginInfo();
            EntryNumberBLL bllEntryNumber = new EntryNumberBLL(loginInfo);
            if (idEntryNumber > 0)
            {
                clsEntryNumber entryNumber = bllEntryNumber.Select(idEntryNumber);
                entryNumber.Used = bandUsed;
                bllEntryNumber.Update(entryNumber);
            }
        }

        /// <summary>
        /// Creates the USA shipment.
        /// </summary>
        /// <param name="idPartialShipment">The id partial shipment.</param>
        public void createUSAShipment(int idPartialShipment)
        {
            USAShipmentBLL bll = new USAShipmentBLL(getLoginInfo());


            // Builds the USA shipment from BLL defaults and sets IdPartialShipment explicitly
            // before the insert.
            USAShipment objUsa = bll.GenerateWithDefaults(idPartialShipment);
            objUsa.IdPartialShipment = idPartialShipment;
            bll.Insert(objUsa);
        }

        public void actualizarEstatus()
        {
            LoginInfo loginInfo = getLoginInfo();
            PartialShipmentBLL bllpartialShipment = new PartialShipmentBLL(loginInfo);
            PartialShipment itn = new PartialShipment();
            // An IdPartialShipment of -1 means no stored shipment, so Status is forced to 4 and
            // the ITN fields are blanked. mostrarBotones then runs with that value. Status values
            // outside 1 to 4 leave the status label unchanged.
            if (IdPartialShipment != -1)
            {
                itn = bllpartialShipment.Select(IdPartialShipment);
                Status = itn.ITNStatus;
                txtITNValue.Text = itn.ITN;
                switch (Status)
                {
                    case 1:
                        lblITNStatusValue.Text = Resources.SupplyTrack.ITNAcquired;
                        break;
                    case 2:
                        lblITNStatusValue.Text = Resources.SupplyTrack.Searching;
                        break;
                    case 3:
                        lblITNStatusValue.Text = Resources.SupplyTrack.ShipmentSent;
                        break;
                    case 4:
                        lblITNStatusValue.Text = Resources.SupplyTrack.ShipmentNotSent;
                        break;
                }
                udpForm.Update();
            }
            else
            {
                Status = 4;
                txtITNValue.Text = string.Empty;
                lblITNStatusValue.Text = string.Empty;
            }
            mostrarBotones();
        }
        public void mostrarBotones()
        {
            // Hides and disables every workflow control first, so each branch below only turns on
            // what its mode and status allow.
            txtEntryNumber.Visible = false;
            btnSearchEntryNumber.Visible = false;
            txtEntryNumber.Enabled = false;
            btnSearchEntryNumber.Enabled = false;
            txtITNValue.Enabled = false;
            btnSendToBroker.Visible = false;
            btnUSAShipment.Visible = false;
            lnkEditEntryNumber.Visible = false;
            btnRequestITN.Visible = false;
            btnOpenShipment.Visible = false;
            btnITNLog.Visible = false;
            dlgITNLog.VisibleOnLoad = false;
            dlgSendShipment.VisibleOnLoad = false;

            txtITNValue.Visible = false;
            lblITN.Visible = false;
            lblEntryNumber.Visible = false;


            int idEntryNumber = -1;

            if (!string.IsNullOrEmpty(hdnIdEntryNumber.Value))
                idEntryNumber = int.Parse(hdnIdEntryNumber.Value);
            int idPartialShipment = IdPartialShipment;
            int compra = 1;
            // COMPRA maps to mode 1, which uses the ITN field, and any other case maps to mode 2,
            // which uses the entry number. The same 1/2 mapping is sent as TipoOperacion in
            // btnSendToBroker_OnClick.
            compra = COMPRA ? 1 : 2;
            switch (compra)
            {
                // Entry number mode: the entry number stays editable until both a stored shipment
                // and an entry number exist. After that it is locked, and status picks the
                // actions: 4 allows editing the entry number and sending to the broker, and below
                // 4 allows the log and, for users in role "1634", reopening the shipment.
                case 2:
                    txtEntryNumber.Visible = true;
                    lblEntryNumber.Visible = true;
                    btnSearchEntryNumber.Visible = true;
                    txtEntryNumber.Enabled = true;
                    btnSearchEntryNumber.Enabled = true;
                    if (idPartialShipment != -1)
                    {
                        if (idEntryNumber != -1)
                        {
                            btnSearchEntryNumber.Visible = false;
                            btnSearchEntryNumber.Enabled = false;
                            txtEntryNumber.Enabled = false;
                            btnUSAShipment.Visible = true;
                            if (Status == 4)
                            {
                                lnkEditEntryNumber.Visible = true;
                            }
                            if (Status == 4)
                            {
                                btnSendToBroker.Visible = true;
                                btnSendToBroker.Enabled = true;
                            }
                            if (Status < 4)
                            {
                                if (new SecurityBLL(getLoginInfo()).IsInRole("1634"))
                                {
                                    btnOpenShipment.Visible = true;
                                }
                                btnITNLog.Visible = true;
                            }
                        }
                    }
                    break;
                // ITN mode: with a stored shipment, status 4 allows sending to the broker, status
                // 2 or 3 shows the ITN request button, and any status below 4 shows the log and,
                // for role "1634", the reopen button.
                case 1:
                    txtITNValue.Visible = true;
                    lblITN.Visible = true;
                    if (idPartialShipment != -1)
                    {
                        btnUSAShipment.Visible = true;
                        if (Status == 4)
                        {
                            btnSendToBroker.Visible = true;
                            btnSendToBroker.Enabled = true;
                        }
                        if (Status == 3 || Status == 2)
                            btnRequestITN.Visible = true;
                        if (Status < 4)
                        {
                            btnITNLog.Visible = true;
                            if (new SecurityBLL(getLoginInfo()).IsInRole("1634"))
                            {
                                btnOpenShipment.Visible = true;
                            }
                        }
                    }
                    break;
            }
            // Enables the ITN textbox for any status above 1 in both modes, although only ITN mode
            // makes it visible.
            if (Status > 1)
            {
                txtITNValue.Enabled = true;
            }
        }

        /// <summary>
        /// If the entry number has not been sent and Status is 4, the entry number controls are
        /// unlocked, hdnIdEntryNumber is reset to -1 and the BLL edit is called. If it has been
        /// sent, the confirmation dialog opens instead, and its Accept button cancels the entry
        /// number. Because the hidden id is now -1, the final actualizarEstatus keeps the search
        /// controls visible.
        /// </summary>
        protected void lnkEditEntryNumber_OnClick(object sender, EventArgs e)
        {
            if (!IsEntryNumberSent())
            {
                this.actualizarEstatus();
                if (Status == 4)
                {
                    lnkEditEntryNumber.Visible = false;
                    btnSearchEntryNumber.Visible = true;
                    btnSearchEntryNumber.Enabled = true;
                    txtEntryNumber.Enabled = true;
                    hdnIdEntryNumber.Value = "-1";
                    txtEntryNumber.Text = string.Empty;
                    PartialShipmentBLL partialShpBll = new PartialShipmentBLL(getLoginInfo());
                    partialShpBll.EditEntryNumberFromShipment(IdPartialShipment);
                }

            }
            else
            {
                dlgEditEntryNumber.VisibleOnLoad = true;
                udpEditEntryNumber.Update();
            }
            this.actualizarEstatus();
        }

        /// <summary>
        /// Handles the OnClick event of the btnRequestITN control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnRequestITN_OnClick(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = "";
                // Status is re-read first, so the response is only searched when the stored status
                // is 3. Status is refreshed afterward to show the result.
                this.actualizarEstatus();
                if (Status == 3)
                {
                    LoginInfo loginInfo = getLoginInfo();
                    MAINX30BLL msgBll = new MAINX30BLL(loginInfo);
                    bool esCompra = COMPRA;
                    msgBll.SearchForResponse(this.IdPartialShipment, esCompra);
                    actualizarEstatus();
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                udpForm.Update();
            }
        }

        /// <summary>
        /// Handles the OnClick event of the btnOpenShipment control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void btnOpenShipment_Click(object sender, System.EventArgs e)
        {
            // Reopening is allowed only while Status is below 4; Apply and Delete are then
            // re-enabled.
            actualizarEstatus();
            if (Status < 4)
            {
                MAINX30BLL bll = new MAINX30BLL(getLoginInfo());
                bll.OpenShipment(this.IdPartialShipment);
                actualizarEstatus();
                btnApply.Enabled = true;
                btnDelete.Enabled = true;
            }
            PedimentoBLL bllPedimento = new PedimentoBLL(getLoginInfo());
            Pedimento pedimento = bllPedimento.Select(int.Parse(this.hdnIdPrepedimento.Value));
            ITNProcessBLL bllITNProcess = new ITNProcessBLL(getLoginInfo());
            IList<ITNProcess> listITNProcess = bllITNProcess.Select(new ITNProcess() { IdPartialShipment = this.IdPartialShipment });
            // If ITN process records still exist for the shipment, Apply, Delete and seal Apply
            // end up disabled, overriding the re-enable above.
            if (listITNProcess.Count > 0)
            {
                this.btnApplySeal.Enabled = false; //desabilita en boton opciones de Sellos
                this.btnApply.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the OnClick event of the btnSendToBroker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSendToBroker_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Loads the broker list, then, only when Status is 4, builds the MAINX30 records
                // for this shipment and shows the send dialog listing any missing fields.
                LoadDropDownCustomBrokers("-1");
                lblError.Text = string.Empty;
                this.actualizarEstatus();

                //chekar si ya se envio el pedimento
                //buscar si el pedimento ya tiene un itnproceso
                if (Status == 4)
                {
                    LoginInfo loginInfo = getLoginInfo();
                    MAINX30BLL bll = new MAINX30BLL(loginInfo);
                    MAINX30 objX30 = new MAINX30();
                    int idPartialShipment = this.IdPartialShipment;
                    objX30.IdCompany = loginInfo.IdCompany;
                    objX30.TipoOperacion = COMPRA ? 1 : 2;
                    objX30.IdPartialShipment = idPartialShipment;
                    var registrosMAINX30 = bll.GenerateMainX30(objX30);

                    showDialogSend(registrosMAINX30);
                }

            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                actualizarEstatus();
            }
        }

        /// <summary>
        /// Keeps one record per distinct pair of RecordIdType and MissingFields, writes one "Record
        /// ..." line per kept record, and sizes the dialog larger when there is something to list.
        /// For example, two type-A records with the same missing fields and one type-B record give
        /// two lines.
        /// </summary>
        public void showDialogSend(List<MAINX30> lstRegistrosMAINX30)
        {
            LoginInfo loginInfo = getLoginInfo();
            MAINX30BLL mainX30BLL = new MAINX30BLL(loginInfo);
            string camposfaltantesCadena = "";

            List<MAINX30> camposFaltantes = new List<MAINX30>();
            System.Text.StringBuilder sbCamposFaltantes = new System.Text.StringBuilder();
            bool yaexisteRecord = false;
            foreach (MAINX30 registro in lstRegistrosMAINX30)
            {
                MAINX30 t = registro;
                if (t != null && !string.IsNullOrEmpty(t.MissingFields))
                {
                    yaexisteRecord = false;
                    foreach (MAINX30 record in camposFaltantes)
                    {
                        if (t.RecordIdType == record.RecordIdType && t.MissingFields == record.MissingFields)
                        {
                            yaexisteRecord = true;
                            break;
                        }
                    }
                    if (!yaexisteRecord)
                        camposFaltantes.Add(t);
                }
            }

            foreach (MAINX30 x in camposFaltantes)
            {
                MAINX30 t = x;
                camposfaltantesCadena = t.MissingFields;
                // MissingFields is non-empty here because empty values were filtered out above, so
                // Last() always has an element.
                if (camposfaltantesCadena.Last() == ',')
                    camposfaltantesCadena = camposfaltantesCadena.Remove(camposfaltantesCadena.Length - 1);
                sbCamposFaltantes.Append("Record " + t.RecordIdType + ": " + mainX30BLL.GetMissingFields(t) + "\n");
            }

            if (!string.IsNullOrEmpty(sbCamposFaltantes.ToString()))
            {
                this.lblMissigFields.Visible = true;
                this.txtDatosFaltantes.Visible = true;
                txtDatosFaltantes.Text = sbCamposFaltantes.ToString();
                this.dlgSendShipment.Height = 300;
                this.dlgSendShipment.Width = 380;
            }
            else
            {
                this.txtDatosFaltantes.Visible = false;
                this.lblMissigFields.Visible = false;
                this.dlgSendShipment.Height = 125;
                this.dlgSendShipment.Width = 250;
            }
            this.UdpSendShipment.Update();
            this.dlgSendShipment.VisibleOnLoad = true;
        }
        protected void btnAcceptSend_OnClick(object sender, EventArgs e)
        {
            try
            {
                dlgSendShipment.VisibleOnLoad = false;
                lblError.Text = string.Empty;
                this.actualizarEstatus();

                //chekar si ya se envio el pedimento
                //buscar si el pedimento ya tiene un itnprocess
                if (Status == 4)
                {
                    LoginInfo loginInfo = getLoginInfo();
                    PartialShipmentBLL shipmentBLL = new PartialShipmentBLL(loginInfo);
                    MAINX30BLL bll = new MAINX30BLL(loginInfo);
                    bool esCompra = COMPRA;
                    int idCustomBroker = int.Parse(ddlCustomBrokers.SelectedValue);
                    shipmentBLL.UpdateShipmentCustomBroker(IdPartialShipment, idCustomBroker);
                    //Send File
                    bll.SendMAINX30File(IdPartialShipment, esCompra);
                    actualizarEstatus();
                    //Deshabilitar controles del pedimento
                    this.btnApply.Enabled = false;
                    this.btnDelete.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                actualizarEstatus();
            }
        }

        protected void btnCancelSend_OnClick(object sender, EventArgs e)
        {
            dlgSendShipment.VisibleOnLoad = false;
            ITNProcessBLL itnProccesBLL = new ITNProcessBLL(getLoginInfo());
            // Removes the most recent ITN process record of the shipment, then refreshes the
            // status and buttons.
            ITNProcess itnProcess = itnProccesBLL.Select(new ITNProcess() { IdPartialShipment = this.IdPartialShipment }).LastOrDefault();
            itnProccesBLL.PhysicalDelete(itnProcess);
            actualizarEstatus();
        }

        protected void btnAcceptEdit_OnClick(object sender, EventArgs e)
        {
            int idEntryNumber;
            // Cancels the entry number only when the hidden field parses as an integer, then
            // clears the hidden id and the textbox.
            if (int.TryParse(this.hdnIdEntryNumber.Value.ToString(), out idEntryNumber))
            {
                new EntryNumberBLL(getLoginInfo()).CancelEntynumber(idEntryNumber);
                hdnIdEntryNumber.Value = "-1";
                txtEntryNumber.Text = string.Empty;
            }
            this.actualizarEstatus();
            this.dlgEditEntryNumber.VisibleOnLoad = false;
        }
        protected void btnCancelEdit_OnClick(object sender, EventArgs e)
        {
            this.dlgEditEntryNumber.VisibleOnLoad = false;
            this.actualizarEstatus();
        }

        /// <summary>
        /// Handles the OnClick event of the btnITNLog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnITNLog_OnClick(object sender, System.EventArgs e)
        {
            // Asks the BLL to check for a log file first, then shows the response log of the
            // latest ITN process record. The log stays empty when there is no such record.
            LoginInfo loginInfo = getLoginInfo();
            try
            {
                lblError.Text = "";
                this.udpForm.Update();
                this.txtITNLog.Text = "";
                //Chekar aqui si tiene ITN
                MAINX30BLL msgBll = new MAINX30BLL(loginInfo);
                ITNProcessBLL itnBll = new ITNProcessBLL(loginInfo);
                bool esCompra = COMPRA;
                msgBll.CheckForLogFile(this.IdPartialShipment, esCompra);
                ITNProcess criteria = new ITNProcess();
                criteria.IdPartialShipment = IdPartialShipment;
                criteria = itnBll.Select(criteria).LastOrDefault();
                if (criteria != null)
                {
                    this.txtITNLog.Text = criteria.ITNResponseLog;
                }
                actualizarEstatus();
                this.dlgITNLog.VisibleOnLoad = true;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                this.udpForm.Update();
            }
        }

        /// <summary>
        /// A page method callable from client script with session access. It parses the JSON
        /// argument as an integer and answers "true" only for a positive id: "5" gives "true", "0"
        /// gives "false", and text that is not an integer throws.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static string IsValidToPrintParteII(string param)
        {
            int partialShipmentId = Newtonsoft.Json.JsonConvert.DeserializeObject<int>(param);
            if (partialShipmentId > 0) { return "true"; }

            return "false";
        }

        #endregion Events
    }
}
