/*
 * Code-behind for a popup page that creates, edits and deletes a partial shipment along with its
 * merchandise lines, containers and seals. Merchandise rows sit in a paged grid, so each row's
 * checkbox and quantities are kept across postbacks in the ViewState list listadoDetalles:
 * guardarDetallesTemporal copies the visible rows into it, and establecerDatosGridView pushes it
 * back onto rows after a rebind. On Apply, containers are checked first, the form is copied onto a
 * PartialShipment, active lines are merged and validated, and the shipment is then inserted or
 * updated with its containers and details. Delete is blocked while ITN process records exist
 * unless Status is 4. Otherwise it removes the shipment, releases its entry number and redirects
 * to the search page. Lines are matched by a different key depending on CreateBy and
 * IdRemesaSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.Services;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using TalmeRo.eHub.Adapters.SupplyTrack;
using TalmeRo.eHub.Adapters.SupplyTrack.WSBindings;
using System.Xml.Serialization;
using System.ServiceModel.Channels;
using System.ServiceModel;


using Ionic.Zip;

namespace SupplyTrack.WEB.Forms
{	
	public partial class Pop_PartialShipments : SupplyTrackPage 
	{

        /// <summary>
        /// Puts the form back in its empty state for a new shipment. Text boxes are cleared and
        /// hidden ids are reset to the "-1" sentinel that the rest of the page reads as "nothing
        /// selected or not yet saved". The container and seal grids are reloaded and their dialogs
        /// hidden. The pending merchandise edits held in ViewState are dropped.
        /// </summary>
        public void LimpiarControles()
        {
            // hdnIdPrepedimento is reset only when the query string has no IdPrepedimento, so a
            // prepedimento passed in the URL survives the clear.
            if (string.IsNullOrEmpty(Request["IdPrepedimento"]))
            {
                hdnIdPrepedimento.Value = "-1";
            }
            txtPlateNumber.Text = "";
            txtSerieNo.Text = "";
            txtPartIINumber.Text = "";
            txtVehicleModel.Text = "";
            txtDatosVehiculo.Text = "";
            LoadTableContainers();
            UpdContainers.Update();
            dlgContainer.VisibleOnLoad = false;
            hdnIdContainer.Value = "-1";
            hdnRegistroContenedor.Value = "-1";
            hdnIdPartialShipment.Value = "-1";
            LoadTableSalesXContainer();
            udpSeals.Update();
            dlgSeals.VisibleOnLoad = false;
            lblError.Text = "";
            txtCarrier.Text = string.Empty;
            // Setting the ViewState entry to null makes the listadoDetalles getter return a fresh
            // empty list, so any ticked or edited rows not yet saved are forgotten.
            this.ViewState["listadoDetalles"] = null;
            txtEntryNumber.Text = string.Empty;
            hdnIdEntryNumber.Value = "-1";
            btnApply.Enabled = true;
            txtTransportID.Text = "";
            actualizarEstatus();
            lblEntityCarrier.Text = "";
            lblAddressEntityCarrier.Text = "";
            txtInvoiceNumber.Text = string.Empty;
            // A SelectedIndex of -1 clears the country selection instead of choosing the first
            // item.
            ddlCountryOrigin.SelectedIndex = -1;

            //EXPORTACION
            LoadControlesEmailXML();
        }

        /// <summary>
        /// Same reset as LimpiarControles, minus some steps: it leaves hdnIdPrepedimento,
        /// txtDatosVehiculo, the invoice number, the country of origin and the email/XML controls
        /// as they are. The delete handler calls it just before redirecting away.
        /// </summary>
        public void LimpiarControlesSinPedimento()
        {
            txtPlateNumber.Text = "";
            txtSerieNo.Text = "";
            txtPartIINumber.Text = "";
            txtVehicleModel.Text = "";
            LoadTableContainers();
            UpdContainers.Update();
            dlgContainer.VisibleOnLoad = false;
            hdnIdContainer.Value = "-1";
            hdnRegistroContenedor.Value = "-1";
            hdnIdPartialShipment.Value = "-1";
            LoadTableSalesXContainer();
            udpSeals.Update();
            dlgSeals.VisibleOnLoad = false;
            lblError.Text = "";
            txtCarrier.Text = string.Empty;
            this.ViewState["listadoDetalles"] = null;
            txtEntryNumber.Text = string.Empty;
            hdnIdEntryNumber.Value = "-1";
            btnApply.Enabled = true;
            txtTransportID.Text = "";
            actualizarEstatus();
            lblEntityCarrier.Text = "";
            lblAddressEntityCarrier.Text = "";
        }

        /// <summary>
        /// Copies the form's values onto an existing PartialShipment rather than building a new
        /// one. On the update path the caller first loads the stored record, so fields that the
        /// form does not cover keep their database values.
        /// </summary>
        public void obtenerObjetoDeFormulario(ref PartialShipment objPartialShipment)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            objPartialShipment.CreatedBy = CreateBy;
            objPartialShipment.PlateNumber = txtPlateNumber.Text;
            objPartialShipment.VehicleModel = txtVehicleModel.Text;
            objPartialShipment.SerialNumber = txtSerieNo.Text;
            objPartialShipment.DatosVehiculo = txtDatosVehiculo.Text;
            isNumeric(txtPartIINumber.Text);
            // An empty box becomes null rather than 0, so "no number entered" stays
            // distinguishable from zero. For example, "" gives null and "12" gives 12. Non-empty
            // text goes straight to Convert.ToInt64, which throws FormatException if the text is
            // not a whole number.
            if (txtPartIINumber.Text == string.Empty)
            {
                objPartialShipment.ShipmentNumber = null;
            }
            else
            {
                objPartialShipment.ShipmentNumber = Convert.ToInt64(txtPartIINumber.Text);
            }

            objPartialShipment.Comentario = txtBoxComentarios.Text;
            isNumeric(Txttotalbulks.Text);
            if (Txttotalbulks.Text == string.Empty)
            {
                objPartialShipment.Bultos = null;
            }
            else
            {
                objPartialShipment.Bultos = Convert.ToInt64(Txttotalbulks.Text);
            }
            objPartialShipment.Login = loginInfo.Login;
            // A carrier picked from the lookup has a valueID that is neither empty nor "0". In
            // that case its numeric id and the details held in the hidden fields are stored, and
            // the free-text name is set to null. Otherwise the typed text becomes the carrier
            // name, the ids are set to -1 and the detail fields are set to null.
            if (!txtCarrier.valueID.Equals(string.Empty) && txtCarrier.valueID != "0")
            {
                objPartialShipment.IdTransportista = int.Parse((txtCarrier.valueID.Equals(string.Empty) ? "-1" : txtCarrier.valueID));
                objPartialShipment.NombreTransportista = null;

                objPartialShipment.TransportistaCAAT = hdfTransportistaCAAT.Value;
                objPartialShipment.TransportistaCurp = hdfTransportistaCurp.Value;
                objPartialShipment.TransportistaDireccion = hdfTransportistaDireccion.Value;
                // City and state ids are assigned only when their hidden fields hold text. When a
                // field is empty, the value already on the object stays unchanged.
                if (hdfTransportistaIdCiudad.Value != "" && hdfTransportistaIdCiudad.Value != null) objPartialShipment.TransportistaIdCiudad = Convert.ToInt32(hdfTransportistaIdCiudad.Value);
                if (hdfTransportistaIdEstado.Value != "" && hdfTransportistaIdEstado.Value != null) objPartialShipment.TransportistaIdEstado = Convert.ToInt32( hdfTransportistaIdEstado.Value);
                objPartialShipment.TransportistaRazonSocial = hdfTransportistaRazonSocial.Value;
                objPartialShipment.TransportistaRFC = hdfTransportistaRFC.Value;
            }
            else
            {
                objPartialShipment.NombreTransportista = txtCarrier.Text;
                objPartialShipment.IdTransportista = -1;
                objPartialShipment.TransportistaCAAT = null;
                objPartialShipment.TransportistaCurp = null;
                objPartialShipment.TransportistaDireccion = null;
                objPartialShipment.TransportistaIdCiudad = -1;
                objPartialShipment.TransportistaIdEstado = -1;
                objPartialShipment.TransportistaRazonSocial = null;
                objPartialShipment.TransportistaRFC = null;
            }
            // int.Parse needs hdnIdEntryNumber to hold an integer. The cleared state "-1" parses
            // to -1, which later makes the delete path skip the entry-number lookup.
            objPartialShipment.IdEntryNumber = int.Parse(hdnIdEntryNumber.Value);
            objPartialShipment.ITN = txtITNValue.Text;
            objPartialShipment.IdentificadorTransporte = txtTransportID.Text;
            objPartialShipment.IdCountry = Convert.ToInt32(ddlCountryOrigin.SelectedValue);
            objPartialShipment.IdCompania = loginInfo.IdCompany;

            //EXPORTACION
            objPartialShipment.Compra = COMPRA;
        }

        /// <summary>
        /// Handles the Click event of the btnApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            // Save handler. Incomplete containers block the whole save and are listed in lblError.
            // Otherwise the visible grid rows are written into ViewState, and the insert or update
            // branch is chosen by whether hdnIdPartialShipment still holds "-1". After a
            // successful save on the update path, the grid, the seals and the status are
            // refreshed. A successful insert redirects before reaching that refresh.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            PartialShipmentBLL objShipmentBLL = new PartialShipmentBLL(loginInfo);
            PartialShipmentDetailBLL objPartialShipmentDetailBLL = new PartialShipmentDetailBLL(loginInfo);
            PartialShipment objPartialShipment = new PartialShipment();
            IList<PartialShipmentDetail> selectedDetails = null;
            lblError.Text = "";

            IList<Container> lstContenedorIncompletos = new List<Container>();
            // The empty list created on the previous line is replaced here by the result of
            // ValidarContenedoresCompletos. Only an empty result lets the save continue.
            lstContenedorIncompletos = ValidarContenedoresCompletos();

            if (lstContenedorIncompletos.Count < 1)
            { 

                // This must run before validarReglas, because detallesSeleccionados reads the
                // ViewState list and not the grid. Without it, edits made on the current grid page
                // would not be saved.
                guardarDetallesTemporal();
                if (hdnIdPartialShipment.Value == "-1")
                {
                
                    obtenerObjetoDeFormulario(ref objPartialShipment);
                    if (validarReglas(objPartialShipment, ref selectedDetails))
                    {
                        // Insert returns the new shipment id. The containers and detail lines are
                        // attached to that id, and the record is then read back so the hidden
                        // field and createUSAShipment use the stored id.
                        int idPartialShipmen = objShipmentBLL.Insert(objPartialShipment);
                        addNewContainer(idPartialShipmen);
                        addPartialShipmenDetail(selectedDetails, idPartialShipmen);
                        objPartialShipment = objShipmentBLL.Select(idPartialShipmen);
                        hdnIdPartialShipment.Value = objPartialShipment.IdPartialShipment.ToString();
                        createUSAShipment(objPartialShipment.IdPartialShipment);

                        // The entry number chosen for the new shipment is flagged as used (true).
                        // The delete handler passes false for the same id to release it.
                        int idEntrynumber = int.Parse(hdnIdEntryNumber.Value);
                        updateUsedEntryNumber(idEntrynumber, true);

                        //PARA MOSTRAR EL SHIPMENT CREADO
                        Response.Redirect("~/Web/Forms/Pop_PartialShipments.aspx?IdPartialShipment=" + idPartialShipmen + (COMPRA ? "&Compra=1" : string.Empty), true);
                    }
                }
                else
                {
                    // The stored record is loaded before the form is copied onto it, so the update
                    // writes a complete object rather than only the fields on the form.
                    objPartialShipment = objShipmentBLL.Select(System.Convert.ToInt32(hdnIdPartialShipment.Value));
                    obtenerObjetoDeFormulario(ref objPartialShipment);
                    // Stored lines that the user unticked are physically deleted here, before
                    // validarReglas runs. That deletion therefore happens whether or not
                    // validation then passes.
                    eliminarDetalles();
                    if (validarReglas(objPartialShipment, ref selectedDetails))
                    {
                        objShipmentBLL.Update(objPartialShipment);
                        UpdateContainer(objPartialShipment.IdPartialShipment);
                        addPartialShipmenDetail(selectedDetails, objPartialShipment.IdPartialShipment);
                    }
                }

                // validarReglas leaves lblError empty only when the rules pass. In that case the
                // grid goes back to page 0 and is rebound, and the ViewState list is rebuilt from
                // the fresh rows so it matches what was saved.
                if (lblError.Text == "")
                {
                    grdMerchandise.PageIndex = 0;
                    loadGridMerchandises();
                    LoadTableSalesXContainer();
                    this.ViewState["listadoDetalles"] = null;
                    guardarDetallesTemporal();
                }
                udpForm.Update();
                udpMerchandises.Update();
                actualizarEstatus();
                // Empties LstInvoiceDetailsAvailablesToShip before the grid is rebound once more.
                // loadGridMerchandises appends whatever that list holds to the grid's data source.
                if (LstInvoiceDetailsAvailablesToShip != null)
                {
                    LstInvoiceDetailsAvailablesToShip.Clear();
                }
                loadGridMerchandises();
            }
            else {
                // The message is built from the TheContainerNumbers resource, then each incomplete
                // container number preceded by a space, with ", " after every number except the
                // last, then the NotOfficialAnnex22 resource.
                lblError.Visible = true;
                //Los numeros de contenedores que no están en Anexo 22 oficial, no es posible guardar: 
                lblError.Text = Resources.SupplyTrack.TheContainerNumbers;
                for (int i = 0; i < lstContenedorIncompletos.Count; i++)
                {
                    lblError.Text += " " + lstContenedorIncompletos[i].container;
                    if (i < lstContenedorIncompletos.Count - 1)
                    {
                        lblError.Text += ", ";
                    }
                }
                lblError.Text += Resources.SupplyTrack.NotOfficialAnnex22;
                udpForm.Update();            
            }
            // Runs on both branches: the seal and container panels are refreshed and both dialogs
            // stay closed on the next load.
            udpSeals.Update();
            UpdContainers.Update();
            dlgSeals.VisibleOnLoad = false;
            dlgContainer.VisibleOnLoad = false;
        }

        /// <summary>
        /// Deletion is refused when any ITN process record exists for this shipment and Status is
        /// anything other than 4. In that case the ITN dialog is shown and Apply and the seal
        /// button are disabled. Otherwise the shipment is deleted, its entry number is released
        /// (and cancelled if it was sent to the broker), and the user is redirected to the search
        /// page.
        /// </summary>
        protected void btnDelete_OnClick(object sender, EventArgs e)
        {
            dlgITNProcess.VisibleOnLoad = false;
            ITNProcessBLL itnProcessBLL = new ITNProcessBLL(SupplyTrackPage.getLoginInfo());
            IList<ITNProcess> itnProcess = itnProcessBLL.Select(new ITNProcess() { IdPartialShipment = this.IdPartialShipment });
            // actualizarEstatus runs before this.Status is tested in the condition below.
            actualizarEstatus();
            if (itnProcess.Count > 0 && this.Status != 4)
            {
                dlgITNProcess.VisibleOnLoad = true;
                btnApply.Enabled = false;
                btnApplySeal.Enabled = false;
            }
            else
            {
                btnApply.Enabled = true;
                btnApplySeal.Enabled = true;
                PartialShipmentBLL objShipmentBLL = new PartialShipmentBLL(SupplyTrackPage.getLoginInfo());
                PartialShipment objPartialShipment;
                objPartialShipment = objShipmentBLL.Select(this.IdPartialShipment);
                // The record is read before it is deleted, so its IdEntryNumber is still available
                // for the release and cancel steps that follow.
                objShipmentBLL.DeletePartialShipment(objPartialShipment);

                int idEntrynumber = objPartialShipment.IdEntryNumber;
                updateUsedEntryNumber(idEntrynumber, false);
                EntryNumberBLL entryNumberBLL = new EntryNumberBLL(SupplyTrackPage.getLoginInfo());
                // Ids of zero or below, including the "-1" sentinel, skip the entry-number lookup.
                if (idEntrynumber > 0)
                {
                    clsEntryNumber entryNumber = entryNumberBLL.Select(idEntrynumber);
                    // Only an entry number already sent to the broker is cancelled.
                    // EditEntryNumberFromShipment is then called with the id of the shipment just
                    // deleted.
                    if (entryNumber.SentToBroker)
                    {
                        entryNumberBLL.CancelEntynumber(idEntrynumber);
                        PartialShipmentBLL objpartialShipmentBLL = new PartialShipmentBLL(SupplyTrackPage.getLoginInfo());
                        objpartialShipmentBLL.EditEntryNumberFromShipment(this.IdPartialShipment);
                    }
                }
                // The reset and rebind below run, but Response.Redirect with endResponse set to
                // true ends the request, so the user always ends up on the search page.
                LimpiarControlesSinPedimento();
                loadGridMerchandises();
                UpdateForm();
                udpForm.Update();
                udpMerchandises.Update();
                LoadDropDownCountryOrigin("-1");
                Response.Redirect("~/Web/Forms/Pag_SearchShipment.aspx" + (COMPRA ? "?Compra=1" : string.Empty), true);
            }
        }

        /// <summary>
        /// Returns false and fills lblError when no active line is selected. It also returns false
        /// when CreateBy is not "P" and the BLL reports invalid quantities. lblError is cleared
        /// first so a stale message cannot make btnApply_OnClick skip its refresh. The merged lines
        /// go back to the caller through selectedDetails, which saves them only if this returns
        /// true.
        /// </summary>
        public bool validarReglas(PartialShipment objPartialShipment, ref IList<PartialShipmentDetail> selectedDetails)
        {
            bool cumpleReglas = true;
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            PartialShipmentBLL objShipmentBLL = new PartialShipmentBLL(loginInfo);
            PartialShipmentDetailBLL objPartialShipmentDetailBLL = new PartialShipmentDetailBLL(loginInfo);
            lblError.Text = "";
            selectedDetails = detallesSeleccionados();
            if (selectedDetails.Count > 0)
            {

                if (this.CreateBy != "P")
                {
                    // Only the first invalid line is reported: its Item replaces {0} and its
                    // Descripcion replaces {1} in the InvalidQuantitys resource text.
                    IList<PartialShipmentDetail> invalidPartialShipmentDetails = objPartialShipmentDetailBLL.InvalidSelectedDetails(selectedDetails);
                    if (invalidPartialShipmentDetails.Count > 0)
                    {
                        lblError.Text = Resources.SupplyTrack.InvalidQuantitys.Replace("{0}", invalidPartialShipmentDetails[0].Item).Replace("{1}", invalidPartialShipmentDetails[0].Descripcion);
                        cumpleReglas = false;
                    }
                }
            }
            else
            {
                lblError.Text = Resources.SupplyTrack.ShipmentWithoutDetail;
                cumpleReglas = false;
            }
            return cumpleReglas;
        }

        /// <summary>
        /// Passes the id of the newly inserted shipment to InsertarContainer. UpdateContainer below
        /// does the same for the edit path through ActualizarContainer.
        /// </summary>
        public void addNewContainer(int idPartialShipmen)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            ContainerBLL objContainerBLL = new ContainerBLL(loginInfo);
            Container objContainer = new Container();
            InsertarContainer(idPartialShipmen);
        }
        public void UpdateContainer(int idPartialShipmen)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            ContainerBLL objContainerBLL = new ContainerBLL(loginInfo);
            Container objContainer = new Container();
            ActualizarContainer(idPartialShipmen);
        }

        /// <summary>
        /// Links every seal from getListSealsXContainer to the container id held in hdnIdContainer,
        /// which must parse as an integer. An IdSealXContainer of -1 marks a seal not yet stored,
        /// which is inserted. Any other value is treated as an existing row and updated.
        /// </summary>
        [Obsolete]
        public void AplicarSealsXContainer()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            ContainerBLL objCBLL = new ContainerBLL(loginInfo);

            int idContainer = int.Parse(this.hdnIdContainer.Value);

            foreach (SealXContainer pSealXContainer in getListSealsXContainer())
            {
                pSealXContainer.IdContainer = idContainer;
                if (pSealXContainer.IdSealXContainer != -1)
                {
                    //editar seal
                    objCBLL.UpdateSealXContainer(pSealXContainer);
                }
                else
                {
                    //insertar seal
                    objCBLL.InsertSealXContainer(pSealXContainer);
                }
            }
        }

        /// <summary>
        /// Physically deletes stored lines whose checkbox is now unticked. A line with
        /// IdPartialShipmentDetail of -1 exists only in ViewState, so there is nothing to delete
        /// for it. guardarDetallesTemporal keeps an unticked row in the list only if it was already
        /// there, so this handles lines that were once ticked or loaded.
        /// </summary>
        public void eliminarDetalles()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            PartialShipmentDetailBLL objDetailsBLL = new PartialShipmentDetailBLL(loginInfo);
            IList<PartialShipmentDetail> selectedDetails = detallesDeseleccionados();
            foreach (PartialShipmentDetail objDetail in selectedDetails)
            {
                if (objDetail.IdPartialShipmentDetail != -1)
                {
                    objDetailsBLL.PhysicalDelete(objDetail.IdPartialShipmentDetail);
                }
            }
        }

        /// <summary>
        /// After a page of grdMerchandise is rebound, copies each row's saved checkbox,
        /// description, item and quantities from ViewState back onto the row's controls. The key is
        /// built from DataKeys values 0 and 1 and matched through getIndexDetail. Rows with no
        /// saved entry keep the values they were bound with.
        /// </summary>
        public void establecerDatosGridView()
        {
            List<PartialShipmentDetail> listado = this.listadoDetalles;
            PartialShipmentDetail objD;
            int index = -1;
            foreach (GridViewRow r in grdMerchandise.Rows)
            {
                objD = new PartialShipmentDetail();
                objD.IdPartialShipment = IdPartialShipment;
                // DataKeys value 0 is IdPartialShipmentDetail and value 1 is IdDetalleFactura.
                // guardarDetallesTemporal also reads value 2 as IdDetallePrepedimento and value 3
                // as IdRemesaDetail.
                objD.IdPartialShipmentDetail = Convert.ToInt32(grdMerchandise.DataKeys[r.RowIndex].Values[0]);
                objD.IdDetalleFactura = Convert.ToInt32(grdMerchandise.DataKeys[r.RowIndex].Values[1]);
                index = getIndexDetail(objD);
                if (index != -1)
                {
                    CheckBox chkActive = (CheckBox)r.FindControl("grdchkActive");
                    chkActive.Checked = listado[index].Active;
                    Label lblDescripcion = (Label)r.FindControl("grdlblDescripcion");
                    lblDescripcion.Text = listado[index].Descripcion;
                    Label lblItem = (Label)r.FindControl("grdlblItem");
                    lblItem.Text = listado[index].Item.ToString();
                    TextBox txtTUMQuantity = (TextBox)r.FindControl("grdtxtTUMQuantity");
                    txtTUMQuantity.Text = listado[index].CantidadUMT.ToString();
                    TextBox txtCMUQuantity = (TextBox)r.FindControl("grdtxtCMUQuantity");
                    txtCMUQuantity.Text = listado[index].CantidadUMC.ToString();
                }
            }
        }

        /// <summary>
        /// Working copy of the merchandise lines, kept in ViewState as an array. A missing entry
        /// yields an empty list. Each get builds a new List, so an Add or an index assignment on
        /// the result persists only after it is assigned back through the setter, as
        /// guardarDetallesTemporal does at its end.
        /// </summary>
        protected List<PartialShipmentDetail> listadoDetalles
        {
            get
            {
                if (this.ViewState["listadoDetalles"] == null)
                {
                    return new List<PartialShipmentDetail>();
                }
                else
                {
                    PartialShipmentDetail[] arrayTemp = (PartialShipmentDetail[])this.ViewState["listadoDetalles"];
                    List<PartialShipmentDetail> arraylistTemp = new List<PartialShipmentDetail>(arrayTemp);
                    return arraylistTemp;
                }
            }
            set
            {
                this.ViewState["listadoDetalles"] = value.ToArray();
            }
        }

        /// <summary>
        /// Reads every row on the current grid page into a PartialShipmentDetail and merges it into
        /// the ViewState list. A row that matches an existing entry replaces it, whether ticked or
        /// not. A row with no match is appended only when ticked. For example, an untouched
        /// unticked row is never stored, while a stored row the user unticks stays with Active
        /// false, so eliminarDetalles can delete it.
        /// </summary>
        public void guardarDetallesTemporal()
        {
            List<PartialShipmentDetail> listado = this.listadoDetalles;
            PartialShipmentDetail objD;
            int index = -1;
            foreach (GridViewRow r in grdMerchandise.Rows)
            {
                objD = new PartialShipmentDetail();
                objD.IdPartialShipment = IdPartialShipment;
                objD.IdPartialShipmentDetail = Convert.ToInt32(grdMerchandise.DataKeys[r.RowIndex].Values[0]);
                // When CreateBy is "P", the prepedimento ids come from hdfAcIdPedimento and
                // DataKeys value 2, and the remesa ids are added when a remesa is selected. These
                // are the fields that getIndexDetail and detallesSeleccionados use as keys in that
                // mode.
                if (this.CreateBy == "P")
                {
                    objD.IdPrepedimento = int.Parse(hdfAcIdPedimento.Value);
                    objD.IdDetallePrepedimento = Convert.ToInt32(grdMerchandise.DataKeys[r.RowIndex].Values[2]);
                    if (this.IdRemesaSelected > 0)
                    {
                        objD.IdRemesa = this.IdRemesaSelected;
                        objD.IdRemesaDetail = Convert.ToInt32(grdMerchandise.DataKeys[r.RowIndex].Values[3]);
                    }
                }
                objD.IdDetalleFactura = Convert.ToInt32(grdMerchandise.DataKeys[r.RowIndex].Values[1]);
                Label lblDescripcion = (Label)r.FindControl("grdlblDescripcion");
                objD.Descripcion = lblDescripcion.Text;
                Label lblItem = (Label)r.FindControl("grdlblItem");
                // int.Parse and double.Parse throw on empty or non-numeric cell text, which aborts
                // the postback. double.Parse uses the current culture's decimal separator.
                objD.Item = int.Parse(lblItem.Text);
                TextBox txtTUMQuantity = (TextBox)r.FindControl("grdtxtTUMQuantity");
                objD.CantidadUMT = double.Parse(txtTUMQuantity.Text);
                TextBox txtCMUQuantity = (TextBox)r.FindControl("grdtxtCMUQuantity");
                objD.CantidadUMC = double.Parse(txtCMUQuantity.Text);
                CheckBox chkActive = (CheckBox)r.FindControl("grdchkActive");
                objD.Active = chkActive.Checked;
                index = getIndexDetail(objD);
                if (index != -1)
                {
                    listado[index] = objD;
                }
                else
                {
                    if (objD.Active)
                    {
                        listado.Add(objD);
                    }
                }
            }
            this.listadoDetalles = listado;
        }

        /// <summary>
        /// Linear search of the ViewState list that returns the first matching index, or -1. Every
        /// key includes IdPartialShipmentDetail. It is paired with IdRemesaDetail when CreateBy is
        /// "P" and a remesa is selected, with IdDetallePrepedimento when CreateBy is "P" without a
        /// remesa, and otherwise with IdDetalleFactura. For example, with entries (factura 10,
        /// detail -1) and (factura 11, detail -1), a probe for (factura 11, detail -1) returns 1.
        /// </summary>
        public int getIndexDetail(PartialShipmentDetail objPartialShipmentDetail)
        {
            int indexTemp = -1;
            List<PartialShipmentDetail> listado = this.listadoDetalles;
            int i = 0;
            foreach (PartialShipmentDetail objD in listado)
            {
                if (this.CreateBy == "P") //Es un shipment normal
                {
                    if (this.IdRemesaSelected > 0)
                    {
                        if (objD.IdRemesaDetail == objPartialShipmentDetail.IdRemesaDetail && objD.IdPartialShipmentDetail == objPartialShipmentDetail.IdPartialShipmentDetail)
                        {
                            indexTemp = i;
                            break;
                        }
                    }
                    else
                    {
                        if (objD.IdDetallePrepedimento == objPartialShipmentDetail.IdDetallePrepedimento && objD.IdPartialShipmentDetail == objPartialShipmentDetail.IdPartialShipmentDetail)
                        {
                            indexTemp = i;
                            break;
                        }
                    }
                }
                else //Es un shipmnet consolidado
                {
                    if (objD.IdDetalleFactura == objPartialShipmentDetail.IdDetalleFactura && objD.IdPartialShipmentDetail == objPartialShipmentDetail.IdPartialShipmentDetail)
                    {
                        indexTemp = i;
                        break;
                    }
                }
                i++;
            }
            return indexTemp;
        }

        /// <summary>
        /// Returns the active lines with duplicates merged by source key: IdRemesaDetail or
        /// IdDetallePrepedimento when CreateBy is "P", and IdDetalleFactura otherwise.
        /// IdPartialShipmentDetail is not part of this key, unlike in getIndexDetail. A later
        /// duplicate adds its quantities onto the first matching entry. For example, two active
        /// lines for factura detail 7 with CantidadUMC 3 and 5 become one line with 8.
        /// </summary>
        public IList<PartialShipmentDetail> detallesSeleccionados()
        {
            List<PartialShipmentDetail> listado = this.listadoDetalles;
            IList<PartialShipmentDetail> selectedList = new List<PartialShipmentDetail>();
            bool index = false;
            foreach (PartialShipmentDetail objD in listado)
            {
                if (objD.Active)
                {
                    index = false;
                    //Evalua si el detalle no ha sido agregado todavia 
                    for (int i = 0; i < selectedList.Count; i++)
                    {
                        if (this.CreateBy == "P") //Es un shipment normal
                        {
                            if (this.IdRemesaSelected > 0)
                            {
                                if (objD.IdRemesaDetail == selectedList[i].IdRemesaDetail)
                                {
                                    selectedList[i].CantidadUMC += objD.CantidadUMC;
                                    selectedList[i].CantidadUMT += objD.CantidadUMT;
                                    index = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (objD.IdDetallePrepedimento == selectedList[i].IdDetallePrepedimento)
                                {
                                    selectedList[i].CantidadUMC += objD.CantidadUMC;
                                    selectedList[i].CantidadUMT += objD.CantidadUMT;
                                    index = true;
                                    break;
                                }
                            }
                        }
                        else //Es un shipmnet consolidado
                        {
                            if (objD.IdDetalleFactura == selectedList[i].IdDetalleFactura)
                            {
                                selectedList[i].CantidadUMC += objD.CantidadUMC;
                                selectedList[i].CantidadUMT += objD.CantidadUMT;
                                index = true;
                                break;
                            }
                        }
                    }
                    if (!index) //No estaba agregado
                    {
                        selectedList.Add(objD);
                    }
                }
            }
            return selectedList;
        }
        /// <summary>
        /// Returns the entries whose Active flag is false, in list order. eliminarDetalles uses
        /// them to find stored lines to delete.
        /// </summary>
        public IList<PartialShipmentDetail> detallesDeseleccionados()
        {
            List<PartialShipmentDetail> listado = this.listadoDetalles;
            IList<PartialShipmentDetail> unselectedList = new List<PartialShipmentDetail>();
            foreach (PartialShipmentDetail objD in listado)
            {
                if (!objD.Active)
                {
                    unselectedList.Add(objD);
                }
            }
            return unselectedList;
        }

        /// <summary>
        /// Insert-or-update of each merged line under the given shipment id. The stored row is
        /// looked up by factura detail, shipment, prepedimento detail and remesa detail. If it
        /// exists, its ids are copied onto the line so Update targets that row. Otherwise the line
        /// is inserted.
        /// </summary>
        public void addPartialShipmenDetail(IList<PartialShipmentDetail> selectedDetails, int idPartialShipment)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            PartialShipmentDetailBLL objDetailsBLL = new PartialShipmentDetailBLL(loginInfo);
            PartialShipmentDetail detailTemp = null;

            PartialShipmentDetail primaryKey;
            foreach (PartialShipmentDetail objD in selectedDetails)
            {
                objD.IdPartialShipment = idPartialShipment;
                primaryKey = new PartialShipmentDetail();
                primaryKey.IdDetalleFactura = objD.IdDetalleFactura;
                primaryKey.IdPartialShipment = idPartialShipment;
                primaryKey.IdDetallePrepedimento = objD.IdDetallePrepedimento;
                primaryKey.IdRemesaDetail = objD.IdRemesaDetail;
                detailTemp = objDetailsBLL.SelectByKey(primaryKey);
                if (detailTemp != null)
                {
                    objD.IdPartialShipmentDetail = detailTemp.IdPartialShipmentDetail;
                    objD.IdPrepedimento = detailTemp.IdPrepedimento;
                    objD.IdDetallePrepedimento = detailTemp.IdDetallePrepedimento;
                    objD.IdRemesa = detailTemp.IdRemesa;
                    objD.IdRemesaDetail = detailTemp.IdRemesaDetail;
                    objDetailsBLL.Update(objD);
                }
                else
                {
                    objDetailsBLL.Insert(objD);
                }
            }
        }


        /// <summary>
        /// The order matters. The current page's edits are saved first, or they would be lost. The
        /// grid then moves to the new page and is rebound from the data source. Saved values are
        /// then pushed back onto the new rows, since binding alone shows stored values. A final
        /// save adds the new page's ticked rows to ViewState.
        /// </summary>
        protected void grdMerchandise_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            dlgITNProcess.VisibleOnLoad = false;
            guardarDetallesTemporal();
            grdMerchandise.PageIndex = e.NewPageIndex;
            loadGridMerchandises();
            establecerDatosGridView();
            guardarDetallesTemporal();
        }

        /// <summary>
        /// Builds the merchandise grid's data source. For an unsaved shipment with a pedimento, it
        /// loads lines not yet on any shipment: by pedimento when the pedimento is not consolidated
        /// or its real clave is virtual, and otherwise by the selected remesa. For a saved
        /// shipment, listaPedimento stays empty and only the shipment's stored lines are loaded.
        /// LstInvoiceDetailsAvailablesToShip is appended in both cases.
        /// </summary>
        public void loadGridMerchandises()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            PartialShipmentDetailBLL objDetailsBLL = new PartialShipmentDetailBLL(loginInfo);
            PartialShipmentDetail objDetailsFilter = new PartialShipmentDetail();
            //variables
            int IdPedimento = string.IsNullOrEmpty(this.hdfAcIdPedimento.Value) ? -1 : Convert.ToInt32(this.hdfAcIdPedimento.Value);
            //Pedimentos
            PedimentoBLL objPedimentosBLL = new PedimentoBLL(loginInfo);
            // An empty hidden field gives -1 here. The null check below covers Select returning
            // nothing.
            Pedimento objPedimento = objPedimentosBLL.Select(IdPedimento);
            IList<PartialShipmentDetail> listaPedimento = new List<PartialShipmentDetail>();

            //Verifica si la clave pedimento es virtual para cambiar el datasource del gridview
            if (objPedimento != null && hdnIdPartialShipment.Value == "-1")
            {
                IList<ClavePedimento> ListaClavesPedimento = new List<ClavePedimento>();
                // Only the first character of TipoOperacion's text is used as the operation type
                // filter. An empty string would throw IndexOutOfRangeException.
                ListaClavesPedimento = objPedimentosBLL.SelectClavesPedimento(new ClavePedimento() { IdClave = objPedimento.IdClavePedimentoReal, TipoOperacion = objPedimento.TipoOperacion.ToString().ToCharArray()[0] });
                bool isVisual = false;
                // The flag is true only when exactly one clave matches and it is marked Virtual.
                // Zero or several matches leave it false.
                if (ListaClavesPedimento.Count == 1 && ListaClavesPedimento[0].Virtual == true) { isVisual = true; }

                if (!objPedimento.Consolidated || isVisual == true)
                {
                    listaPedimento = objDetailsBLL.DetailsWithoutShipment(IdPedimento);
                }
                else
                {
                    listaPedimento = objDetailsBLL.DetailsWithoutShipmentConsolidated(this.IdRemesaSelected);
                }
            }
            //Si existe un Cargo/Shipment
            IList<PartialShipmentDetail> selectedDetails = new List<PartialShipmentDetail>();
            IList<PartialShipmentDetail> allDetails = new List<PartialShipmentDetail>();

            if (hdnIdPartialShipment.Value != "-1")
            {
                selectedDetails = objDetailsBLL.DetailsXShipment(int.Parse(hdnIdPartialShipment.Value));

                // allDetails is the same list object as selectedDetails, so the loop below appends
                // onto the shipment's own lines.
                allDetails = selectedDetails;
                foreach (PartialShipmentDetail item in listaPedimento)
                {
                    allDetails.Add(item);
                }
            }
            else
            {
                allDetails = listaPedimento;
            }

            List<PartialShipmentDetail> tempListagrinPedimento = new List<PartialShipmentDetail>();
            tempListagrinPedimento.AddRange(allDetails);
            if (LstInvoiceDetailsAvailablesToShip != null)
            {
                tempListagrinPedimento.AddRange(LstInvoiceDetailsAvailablesToShip);

            }
            // An empty source shows the no-merchandise label instead of the grid caption.
            if (tempListagrinPedimento.Count == 0)
            {
                lblNoMerchandise.Visible = true;
                lblMerchandise.Visible = false;
            }
            else
            {
                lblNoMerchandise.Visible = false;
                lblMerchandise.Visible = true;
            }
            grdMerchandise.DataSource = tempListagrinPedimento;
            grdMerchandise.DataBind();
            // Runs after DataBind, so it works on the freshly created rows.
            AllItemsCheked_grdMerchandise();
        }

        /// <summary>
        /// Fills the seals grid. For each container stored on the shipment whose number also
        /// appears in getListContainer, it loads that container's seals and stamps each with the
        /// matching entry's RegisterContainer. If a container number appears twice in
        /// getListContainer, its seals are added twice.
        /// </summary>
        protected void LoadTableSalesXContainer()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            Container pContainer = new Container();
            pContainer.IdPartialShipment = this.IdPartialShipment;
            pContainer.Culture = loginInfo.Culture;
            IList<Container> lstContainer = new List<Container>();
            ContainerBLL objCBLL = new ContainerBLL(SupplyTrackPage.getLoginInfo());
            IList<SealXContainer> lstSealsXContainer = new List<SealXContainer>();
            IList<SealXContainer> tempListSealsXContainer = new List<SealXContainer>();
            IList<Container> tempListContainer = new List<Container>();
            // Only a positive shipment id queries the database. An unsaved shipment leaves the
            // seal list empty.
            if (pContainer.IdPartialShipment > 0 && pContainer.IdPartialShipment != null)
            {
                lstContainer = objCBLL.SelectListContainerByIdPartialShippment(pContainer);
                tempListContainer = getListContainer();
                foreach (Container container in lstContainer)
                {
                    foreach (Container tempContainer in tempListContainer)
                    {
                        if (tempContainer.container == container.container)
                        {
                            tempListSealsXContainer = objCBLL.SelectSealsByIdContainer(container.IdContainer);

                            if (tempListSealsXContainer.Count > 0)
                            {
                                foreach (SealXContainer tempSeal in tempListSealsXContainer)
                                {
                                    tempSeal.RegisterContainer = tempContainer.RegisterContainer;
                                    lstSealsXContainer.Add(tempSeal);
                                }
                            }
                        }
                    }
                }
            }


            // A GridView bound to an empty source renders no rows at all. Here one blank
            // SealXContainer is bound instead and its row is hidden, so the grid still renders.
            if (lstSealsXContainer.Count == 0)
            {
                SealXContainer objSealsXContainer = new SealXContainer();
                lstSealsXContainer.Add(objSealsXContainer);
                grdSeals.DataSource = lstSealsXContainer;
                grdSeals.DataBind();
                grdSeals.Visible = true;
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                udpSeals.Update();
                grdSeals.DataSource = lstSealsXContainer;
                grdSeals.DataBind();
                grdSeals.Visible = true;
            }
            // The dialog height grows 20 pixels per bound row from a base of 150. For example, 3
            // seals give 210, and the empty case counts its hidden blank row, giving 170.
            dlgSeals.Height = 150 + (lstSealsXContainer.Count * 20);
        }

        /// <summary>
        /// Handles the PageIndexChanging event of the grdSeals control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void grdSeals_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index is set before rebinding, because the GridView does not keep its
            // data source across postbacks and shows the new page only after
            // LoadTableSalesXContainer binds again.
            grdSeals.PageIndex = e.NewPageIndex;
            LoadTableSalesXContainer();
        }
	}
}
