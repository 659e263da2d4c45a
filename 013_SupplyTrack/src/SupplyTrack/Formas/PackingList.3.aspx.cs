/*
 * Handles postbacks for the packing-list page: editing and saving extra charges, deleting
 * equipment and packing-list rows, sending notifications, accepting or rejecting a logistic route,
 * and applying a quote to equipment. The extra-charge grid runs an edit cycle in which EditCommand
 * switches a row into edit mode, rebinds it and restores its dropdowns from hidden cells.
 * UpdateCommand then validates the row, prices the charge by its surcharge type, converts the
 * currency and stores it, then reuses CancelCommand to leave edit mode and recalculate totals.
 * Handlers share state through hidden fields such as txtIdDocumento and txtUbicacionPagina, the
 * Session keys "Tipo" and "culture", and ViewState. A SupplyTrackValidationException is caught in
 * each handler and shown through the custError validator rather than rethrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Brimelor.Logic;
using MELTEMEX.SupplyTrack.Clases;
using System.Resources;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using System.Collections.Generic;
using SupplyTrack.Data;
using SupplyTrack.BLL;
using SupplyTrack.Data.Objects;

namespace SupplyTrack.Formas
{
    public partial class PackingList : SupplyTrack.SupplyTrackPage
    {
        /// <summary>
        /// Saves the edited or new extra-charge row; cell 0 holds its id, and int.MinValue is
        /// treated as a new charge at the checks further down.
        /// </summary>
        protected void grdCargosExtra_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            // Declared outside the inner try so recalcularMontoEquipo below can still use it after
            // a validation error has been caught.
            int IdEquipment = int.MinValue;

            try
            {
                // The inner catch lets the grid still leave edit mode and recalculate after a
                // validation error, while the outer catch covers errors from those follow-up
                // calls. The early returns below exit the whole method, so a missing selection
                // leaves the row in edit mode with custError shown.
                try
                {
                    if (!Page.IsValid) return; //if page is not valid, skip the process

                    // int.Parse throws FormatException on a non-numeric cell, and only
                    // SupplyTrackValidationException is caught here.
                    int idCargoExtra=int.Parse(e.Item.Cells[0].Text.Trim());
                    int idDocumento = int.Parse(txtIdDocumento.Value.Trim());
                    DropDownList ddlService = (DropDownList)e.Item.FindControl("ddlService");
                    int idService = Convert.ToInt32(ddlService.SelectedValue);
                    
                    // A value of -1 means the placeholder entry is still selected; the same -1
                    // placeholder is built by CargarAnexos and CurrentEquipment.
                    if(idService==-1)
                    {
                        custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + Resources.SupplyTrack.ServiceRequired + "</img>";
                        custError.IsValid = false;
                        return;
                    }
                    DropDownList ddlAnexo = (DropDownList)e.Item.FindControl("ddlAnexo");
                    int idAnnexe = Convert.ToInt32(ddlAnexo.SelectedValue);
                    
                    if (idAnnexe == -1)
                    {
                        custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + Resources.Errors.AnnexRequired + "</img>";
                        custError.IsValid = false;
                        return;
                    }
                    DropDownList cmbMoneda = (DropDownList)e.Item.FindControl("cmbMoneda");
                    int idCurrency = Convert.ToInt32(cmbMoneda.SelectedValue);
                    
                    if (idCurrency == -1)
                    {
                        custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("IndicaMoneda") + "</img>";
                        custError.IsValid = false;
                        return;
                    }
                    DropDownList cmbSurchargeType = (DropDownList)e.Item.FindControl("ddlSurchargeType");
                    // Only the first character of this key drives the pricing switch, so an empty
                    // SelectedValue would throw at TipoPago[0].
                    string TipoPago = cmbSurchargeType.SelectedValue;
                    DropDownList cmbEquipment = (DropDownList)e.Item.FindControl("ddlEquipment");
                    IdEquipment = Convert.ToInt32(cmbEquipment.SelectedValue);
                    
                    if (IdEquipment == -1)
                    {
                        custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("IndicaNumeroEquipo") + "</img>";
                        custError.IsValid = false;
                        return;
                    }

                    // The amount is parsed with float.Parse under the current culture, so the
                    // decimal separator follows the request's culture settings.
                    float MontoCargo = float.Parse(((TextBox)e.Item.FindControl("txtMontoCargo")).Text);
                    float TipoCambio = 1;
                    float Total = 0;
                    DataSet dstTipoCambio = new DataSet();

                    // Sets Total to the charge computed in the switch below, which leaves it at 0
                    // for 'R', 'S' or any unlisted key.
                    switch (TipoPago[0])
                    {
                        // Percentage charge, based on the matching equipment row: with equal
                        // currencies, an amount of 10 and cell 22 holding 2500, Total = 10 / 100 *
                        // 2500 = 250. If no visible row matches, Total stays 0.
                        case 'P':
                            foreach (DataGridItem item in grdEquipos.Items)
                            {
                                // Row visibility filter, identical to CurrentEquipment: Tipo "P"
                                // sees rows whose cell 16 is "P", and Tipo "C" sees "C" rows, plus
                                // "P" rows when the user has role "1092". Tipo "T" sees every row.
                                if ((Session["Tipo"].ToString() == "P" && item.Cells[16].Text.Trim() == "P") ||
                                    (Session["Tipo"].ToString() == "C" && item.Cells[16].Text.Trim() == "C") ||
                                    (Session["Tipo"].ToString() == "C" && item.Cells[16].Text.Trim() == "P" && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1092")) ||
                                    Session["Tipo"].ToString() == "T")
                                {
                                    if (item.Cells[1].Text.Trim() == IdEquipment.ToString())
                                    {
                                        // The charge currency is passed first and the BL currency
                                        // second here; the lookup further down passes them the
                                        // other way round.
                                        dstTipoCambio = clsCatalogos.ConsultarTipoCambio(ApplicationSettings.ConnectionString, idCurrency, int.Parse(ddlBLCurrency.SelectedValue), string.Empty, string.Empty, Session["culture"].ToString(), int.MinValue);

                                        // When the currencies are equal the amount is used as is;
                                        // otherwise it is multiplied by the first row's
                                        // TipoCambio, and a lookup with no rows raises
                                        // ConversionFactorNeeded.
                                        if (idCurrency == int.Parse(ddlBLCurrency.SelectedValue) || dstTipoCambio.Tables[0].Rows.Count > 0)
                                            Total = (((int.Parse(ddlBLCurrency.SelectedValue) == idCurrency) ? MontoCargo : MontoCargo * float.Parse(dstTipoCambio.Tables[0].Rows[0]["TipoCambio"].ToString())) / 100) * float.Parse(item.Cells[22].Text.Trim());
                                        else
                                            throw new SupplyTrackValidationException(Resources.Errors.ConversionFactorNeeded);
                                    }
                                }
                            }
                            break;
                        // Flat charges: the entered amount is the total.
                        case 'Q':
                        case 'T':
                            Total = MontoCargo;
                            break;
                        // Distance charge: Total = distance * amount, so a 120 distance at 1.5
                        // gives 180. The route's distance is used unless a selected equipment row
                        // has a value in cell 11, in which case the tabulator fetched by
                        // txtIdTabulador supplies it.
                        case 'C':
                            // Rows[0] assumes the route lookup returns at least one row; an empty
                            // result throws IndexOutOfRangeException.
                            DataRow drwRuta = clsRutasLogisticas.Consultar(ApplicationSettings.ConnectionString, int.Parse(this.txtIdRuta.Value), Session["culture"].ToString()).Tables[0].Rows[0];
                            float distancia = float.Parse(drwRuta["Distancia"].ToString());

                            if (this.grdEquipos.SelectedItem != null && this.grdEquipos.SelectedItem.Cells[11].Text != "&nbsp;")
                            {
                                int IdDetalleTabulador = int.Parse(this.grdEquipos.SelectedItem.Cells[11].Text);

                                DataRow drwTabulador = clsRutasLogisticas.ConsultarTabulador(ApplicationSettings.ConnectionString, int.Parse(this.txtIdTabulador.Value), Session["culture"].ToString()).Tables[0].Rows[0];
                                distancia = float.Parse(drwTabulador["Distancia"].ToString());
                            }
                            Total = distancia * MontoCargo;
                            break;
                        // 'R' and 'S' leave Total at 0.
                        case 'R':
                            break;
                        case 'S':
                            break;
                    }

                    // Both stay empty and 0 for an existing charge, because only a new charge
                    // copies them from its equipment row.
                    string tipoPagoFij = string.Empty;
                    float dblRate = 0;
                    
                    if (idCargoExtra == int.MinValue)
                    {
                        // The last equipment row whose id matches wins, and a cell 22 rendered as
                        // "&nbsp;" (empty) gives a rate of 0.
                        foreach (DataGridItem item in grdEquipos.Items)
                            if (int.Parse(item.Cells[1].Text.Trim()) == IdEquipment)
                            {
                                tipoPagoFij = item.Cells[16].Text;
                                dblRate = item.Cells[22].Text.Trim() == "&nbsp;" ? 0 : float.Parse(item.Cells[22].Text);
                            }
                    }

                    // The rate looked up here, from the BL currency against the charge currency,
                    // converts Total before it is stored.
                    dstTipoCambio = clsCatalogos.ConsultarTipoCambio(ApplicationSettings.ConnectionString, int.Parse(ddlBLCurrency.SelectedValue), idCurrency, string.Empty, string.Empty, Session["culture"].ToString(), int.MinValue);

                    if (int.Parse(ddlBLCurrency.SelectedValue) == idCurrency || dstTipoCambio.Tables[0].Rows.Count > 0)
                    {
                        // Example: Total 250 with a rate of 17.5 stores 4375 as the converted
                        // amount and 250 as the raw total (last argument); equal currencies give a
                        // factor of 1.
                        TipoCambio = int.Parse(ddlBLCurrency.SelectedValue) == idCurrency ? 1 : float.Parse(dstTipoCambio.Tables[0].Rows[0]["TipoCambio"].ToString());
                        
                        // A new percentage charge needs a nonzero value in cell 22 of its
                        // equipment row, or there is nothing to take the percentage of.
                        if (idCargoExtra == int.MinValue && TipoPago[0] == 'P' && dblRate == 0)
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.NotRegisteredFreight);

                        // idCargoExtra is passed unchanged, so int.MinValue reaches the data layer
                        // for a new charge.
                        clsDocumentoTransporte.AplicarCargosExtraXDocumento(ApplicationSettings.ConnectionString, idCargoExtra, idDocumento, idService, MontoCargo, idCurrency, tipoPagoFij, TipoPago, idAnnexe, Total * TipoCambio, IdEquipment, Total);
                        this.txtUbicacionPagina.Value = "DE";
                    }
                    else
                        throw new SupplyTrackValidationException(Resources.Errors.ConversionFactorNeeded);

                }
                catch (SupplyTrackValidationException ex)
                {
                    // Converts the exception message into the display text, so the page shows the
                    // error instead of failing.
                    custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                    custError.IsValid = false;
                }

                // Reuses the cancel handler to reset EditItemIndex to -1 and rebind, which also
                // sets txtUbicacionPagina to "DE".
                this.grdCargosExtra_CancelCommand(source, e);
                this.ConsultarCargosExtra();

                // Charges whose row type in cell 9 is "F", and which already exist, are
                // recalculated by id after saving.
                if (e.Item.Cells[9].Text.Trim() == "F" && int.Parse(e.Item.Cells[0].Text.Trim()) != int.MinValue)
                    recalcular_CargosExtras(int.Parse(e.Item.Cells[0].Text.Trim()));


                // Refreshes the equipment amount and then the page totals, so the new charge is
                // reflected in both.
                recalcularMontoEquipo(IdEquipment);
                CalcularTotales();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Puts the clicked row into edit mode, rebinds, and restores each dropdown from hidden
        /// cells: 6 service, 18 annex, 7 currency, 20 surcharge type and 19 equipment. Currency and
        /// equipment are always locked, "F" and "Q" rows also lock service and annex, and "Q" rows
        /// lock the surcharge type too.
        /// </summary>
        protected void grdCargosExtra_EditCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                this.grdCargosExtra.EditItemIndex = e.Item.ItemIndex;
                // Rebinding must come first so the edit-template dropdowns exist before they are
                // looked up.
                this.ConsultarCargosExtra();

                // Controls are read from Items[EditItemIndex] after the rebind, because e.Item is
                // the row from before binding and has no edit template.
                DropDownList cmbService = (DropDownList)grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[1].FindControl("ddlService");
                BuscarEnCombo(cmbService, this.grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[6].Text.Trim());

                if (e.Item.Cells[9].Text == "F" || e.Item.Cells[9].Text == "Q")
                    cmbService.Enabled = false;

                DropDownList cmbAnexo = (DropDownList)grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[2].FindControl("ddlAnexo");
                // The annex list depends on the service, so it is reloaded from the service just
                // selected before the stored annex is searched for.
                CargarAnexos(cmbAnexo, int.Parse(cmbService.SelectedValue), -1);
                BuscarEnCombo(cmbAnexo, this.grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[18].Text.Trim());

                if (e.Item.Cells[9].Text == "F" || e.Item.Cells[9].Text == "Q")
                    cmbAnexo.Enabled = false;

                DropDownList cmbMoney = (DropDownList)grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[5].FindControl("cmbMoneda");
                BuscarEnCombo(cmbMoney, this.grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[7].Text.Trim());
                cmbMoney.Enabled = false;

                DropDownList cmbSurchargeType = (DropDownList)grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[4].FindControl("ddlSurchargeType");
                BuscarEnCombo(cmbSurchargeType, this.grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[20].Text.Trim());

                if (e.Item.Cells[9].Text == "Q")
                    cmbSurchargeType.Enabled = false;

                DropDownList cmbEquipment = (DropDownList)grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[8].FindControl("ddlEquipment");
                BuscarEnCombo(cmbEquipment, this.grdCargosExtra.Items[this.grdCargosExtra.EditItemIndex].Cells[19].Text.Trim());
                cmbEquipment.Enabled = false;

                this.txtUbicacionPagina.Value = "DE";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Deletes nothing in this request. It registers a script that runs Cargar(), asks for
        /// confirmation and, if the user confirms, posts back with target 'EliminarCargoExtra' and
        /// the charge id from cell 0.
        /// </summary>
        protected void grdCargosExtra_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                this.ClientScript.RegisterStartupScript(this.GetType(), "me","<script>javascript:Cargar(); Respuesta=confirm('"+LocRM.GetString("AdvertenciaEliminar")+"');if (Respuesta==true)__doPostBack('EliminarCargoExtra','"+e.Item.Cells[0].Text.Trim()+"');</script>");
                this.txtUbicacionPagina.Value = "DE";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Leaves edit mode by clearing EditItemIndex and rebinding; UpdateCommand also calls it
        /// after saving.
        /// </summary>
        protected void grdCargosExtra_CancelCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                this.grdCargosExtra.EditItemIndex =-1;
                this.ConsultarCargosExtra();
                this.txtUbicacionPagina.Value = "DE";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// For each checked row (checkbox in cell 20), the id from cell 1 is written to
        /// txtIdPackingList just before EliminarPackingList, which takes no argument. The grids and
        /// totals are reloaded afterwards.
        /// </summary>
        protected void btnEliminarEquipos_Click(object sender, EventArgs e)
        {
            try
            {
                CheckBox cheEliminar;

                foreach (DataGridItem item in grdEquipos.Items)
                {
                    cheEliminar = (CheckBox)item.Cells[20].FindControl("chkEliminar");
                    
                    if (cheEliminar.Checked.Equals(true))
                    {
                        txtIdPackingList.Value = item.Cells[1].Text.Trim();
                        EliminarPackingList();
                    }
                }
                ConsultarGridEquipos();
                ConsultarCargosExtra();
                CalcularTotales();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Deletes each checked detail row (checkbox in cell 18) by the key "cell0,cell21". The
        /// MBOL flag is true only when cell 3 holds text other than "" or "&amp;nbsp;".
        /// </summary>
        protected void btnEliminarPL_Click(object sender, EventArgs e)
        {
            try
            {
                CheckBox cheEliminar;
                foreach (DataGridItem item in grdPackingList.Items)
                {
                    cheEliminar = (CheckBox)item.Cells[18].FindControl("chkEliminar");
                    
                    if (cheEliminar.Checked.Equals(true))
                    {
                        string stringKey=item.Cells[0].Text.ToString()+","+item.Cells[21].Text.ToString();
                        bool boolReferenceMBOL = item.Cells[3].Text != string.Empty && item.Cells[3].Text != "&nbsp;";
                        Eliminar_DetallePackingList(stringKey, boolReferenceMBOL);
                        this.txtUbicacionPagina.Value = "PL";
                    }
                }

                // Built from a default LoginInfo, unlike CargarAnexos, which fills company,
                // culture and login from Session.
                PackingListBLL objPackinglistBLL = new PackingListBLL(new LoginInfo());

                // Totals are updated for every equipment row, not only those touched, then the
                // three grids are reloaded.
                foreach (DataGridItem item in grdEquipos.Items)
                {
                    objPackinglistBLL.UpdateTotals(int.Parse(item.Cells[1].Text));
                }

                this.ConsultarEquipos(int.Parse(txtIdDocumento.Value));
                this.ConsultarCargosExtra();
                this.ConsultarGrid_DetallePackingList();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }
        /// <summary>
        /// The action defaults to "Generar", becomes "Modificar" when a document id is present, and
        /// "Cancelar" overrides both when cheActivo is unchecked.
        /// </summary>
        protected void btnEnviarNotificacion_Click(object sender, EventArgs e)
        {
            try
            {
                string strAcccion = "Generar";
                int id = int.MinValue;

                if (txtIdDocumento.Value.Trim() != string.Empty)
                {
                    id = int.Parse(txtIdDocumento.Value.Trim());
                    strAcccion = "Modificar";
                }

                if (!cheActivo.Checked)
                    strAcccion = "Cancelar";

                // The alert is registered only when EnviarNotificacion returns true, and its
                // localized text doubles as the script key.
                if (EnviarNotificacion(strAcccion, int.Parse(txtIdDocumento.Value)))
                    ClientScript.RegisterStartupScript(this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);

                // An authorization request ("Autorizar") follows only for a Tipo "P" session on a
                // document with payment type "C".
                bool EnviarNotificacionRuta = clsDocumentoTransporte.IsPackingListTipoPago(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), "C");

                if (Session["Tipo"].ToString().Equals("P") && EnviarNotificacionRuta)
                {
                    EnviarNotificacionAutorizacion(int.Parse(txtIdDocumento.Value), "Autorizar");
                }
                    
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Builds the popup URL from the document id, plus IdCargoRelease from the query string and
        /// IdPackingList from the selected equipment row when they are present, then opens it with
        /// a startup script.
        /// </summary>
        protected void btnLinkToCargoRelease_Click(object sender, EventArgs e)
        {
            try
            {
                int int_IdDocument;
                int int_IdCargoRelease = -1;
                int int_IdPackingList = -1;
                
                int_IdDocument = int.Parse(this.txtIdDocumento.Value.Trim());

                string str_AspxAddress = "../Web/Forms/Pop_SearchNotShippedMerchandise.aspx?idDocumentoTransporte=" + int_IdDocument;

                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    // Parsing the query value to int means only a numeric id is appended; any
                    // other value throws FormatException.
                    int_IdCargoRelease = int.Parse(Request.QueryString["IdCargoRelease"]);
                    str_AspxAddress = str_AspxAddress + "&IdCargoRelease=" + int_IdCargoRelease;
                }

                if (!this.grdEquipos.SelectedIndex.Equals(-1))
                {
                    int_IdPackingList = int.Parse(this.grdEquipos.SelectedItem.Cells[1].Text);
                    str_AspxAddress = str_AspxAddress + "&IdPackingList=" + int_IdPackingList;
                }

                this.ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:window.open('" + str_AspxAddress + "','AddConfigurationYMS','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');</script>");
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }
        /// <summary>
        /// Equipment is reloaded only when a document id is set, while the packing list is reloaded
        /// in every case.
        /// </summary>
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtIdDocumento.Value != string.Empty)
                    ConsultarEquipos(int.Parse(txtIdDocumento.Value));

                ConsultarPackingList();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }
        /// <summary>
        /// When checked, the first receptor's cell 3 becomes the final location; the inputs are
        /// locked only if that value is non-empty, and the location is then validated. When
        /// unchecked, the stored final-location table is reset and the inputs unlocked.
        /// </summary>
        protected void ckbSameLocation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (ckbSameLocation.Checked)
                {
                    if (grdReceptores.Items.Count > 0)
                    {
                        txtUbicacionFinal.Value = grdReceptores.Items[0].Cells[3].Text.Trim();
                    }
                    if (txtUbicacionFinal.Value != string.Empty)
                    {
                        txtUbicacionFinal.Disabled = true;
                        btnValUbicacionFinal.Enabled = false;
                        btnUbicacionFinal.Disabled = true;
                    }
                    ValUbicacionFinal();
                }
                else
                {
                    // ViewState gets a fresh table from GenerarTabla so later postbacks start from
                    // an empty list.
                    DataTable tblUbicacionFinal = GenerarTabla();

                    this.ViewState["tblUbicacionFinal"] = tblUbicacionFinal;

                    // Binding a null source clears the rows shown in the grid.
                    this.grdUbicacionFinal.DataSource = null;
                    this.grdUbicacionFinal.DataBind();

                    btnRuta.Visible = false;

                    txtUbicacionFinal.Disabled = false;
                    btnValUbicacionFinal.Enabled = true;
                    btnUbicacionFinal.Disabled = false;
                }
                txtUbicacionPagina.Value = "RT";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// hdnStatusRuta holds the action the button will perform next: "1" accepts and "0"
        /// rejects. For example, a denied route shows "Accept" with "1", and a click accepts it,
        /// notifies "Aceptar", stores true and sets "0".
        /// </summary>
        private void btnStatusRuta_Click(object sender, EventArgs e)
        {
            try
            {
                bool status = true;

                if (hdnStatusRuta.Value.Equals("1"))
                {
                    btnStatusRuta.Text = LocRM.GetString("LogisticRouteReject");
                    lblStatusRuta.Text = LocRM.GetString("LogisticRouteAccepted");
                    EnviarNotificacionAutorizacion(int.Parse(txtIdDocumento.Value), "Aceptar");
                    hdnStatusRuta.Value = "0";
                    lblStatusRuta.ForeColor = Color.Black;
                }
                else
                {
                    btnStatusRuta.Text = LocRM.GetString("LogisticRouteAccept");
                    lblStatusRuta.ForeColor = Color.Red;
                    lblStatusRuta.Text = LocRM.GetString("LogisticRouteDenied");
                    EnviarNotificacionAutorizacion(int.Parse(txtIdDocumento.Value), "Rechazar");
                    hdnStatusRuta.Value = "1";
                    status = false;
                }

                // The accepted status is saved after the notification and UI change, so an
                // exception thrown before this line leaves the stored status as it was.
                clsDocumentoTransporte.ActualizarDocumentoTransporteRutaAceptada(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), status);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Sets the same button, label and hidden-field state as btnStatusRuta_Click for a known
        /// status, without notifying or saving.
        /// </summary>
        private void MostrarOpcionStatusRuta(bool status)
        {
            if (status)
            {
                btnStatusRuta.Text = LocRM.GetString("LogisticRouteReject");
                lblStatusRuta.Text = LocRM.GetString("LogisticRouteAccepted");
                hdnStatusRuta.Value = "0";
                lblStatusRuta.ForeColor = Color.Black;
            }
            else
            {
                btnStatusRuta.Text = LocRM.GetString("LogisticRouteAccept");
                lblStatusRuta.ForeColor = Color.Red;
                lblStatusRuta.Text = LocRM.GetString("LogisticRouteDenied");
                hdnStatusRuta.Value = "1";
            }
        }

        /// <summary>
        /// Reloads the annex dropdown in the same grid row as the service that changed.
        /// </summary>
        protected void ddlService_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //Get DropDonw
                DropDownList ddl = (DropDownList)sender;
                //Get table Celd
                TableCell cell = ddl.Parent as TableCell;
                //Get DataGrid Row
                DataGridItem row = cell.Parent as DataGridItem;

                //Search Anexe DropDown
                DropDownList ddlAnexo = (DropDownList)row.Cells[2].FindControl("ddlAnexo");

                CargarAnexos(ddlAnexo, int.Parse(ddl.SelectedValue), -1);
                this.txtUbicacionPagina.Value = "DE";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }
        /// <summary>
        /// Does nothing when idServicio is -1, leaving the dropdown as it was. Otherwise it loads
        /// the service and, if found, the active annexes in the session culture with that service's
        /// AnnexType.
        /// </summary>
        private void CargarAnexos(DropDownList cbo, int idServicio, int idAnexo)
        {
            if (idServicio != -1)
            {
                LoginInfo objLogin = new LoginInfo();
                objLogin.IdCompany = int.Parse(Session["IdCompania"].ToString());
                objLogin.Culture = Session["culture"].ToString();
                objLogin.Login = Session["Login"].ToString();

                CatalogFinder objFindCatalog = new CatalogFinder();
                objFindCatalog.IdCatalog = idServicio;

                CatServiceBLL objBLLCatService = new CatServiceBLL(objLogin);
                IList<CatService> lstCatService = objBLLCatService.Select(objFindCatalog);

                IList<CatAnnexe> lstCatAnnexe = new List<CatAnnexe>();

                if (lstCatService.Count > 0)
                {
                    objFindCatalog.IdCatalog = -1;
                    objFindCatalog.Activo = true;
                    objFindCatalog.Culture = objLogin.Culture;
                    objFindCatalog.AnnexType = lstCatService[0].AnnexType;

                    CatAnnexeBLL objBLLCatAnnexe = new CatAnnexeBLL(objLogin);
                    lstCatAnnexe = objBLLCatAnnexe.Select(objFindCatalog);
                }

                CatAnnexe objCatAnnexeDefault = new CatAnnexe();
                objCatAnnexeDefault.IdCatalog = -1;
                objCatAnnexeDefault.Name = "(------)";

                // The placeholder with id -1 is always first, so an unknown service still yields a
                // one-entry list that the -1 checks in UpdateCommand reject.
                lstCatAnnexe.Insert(0,objCatAnnexeDefault);

                cbo.DataSource = lstCatAnnexe;
                cbo.SelectedValue = "-1";
                cbo.DataBind();
            }
        }

        /// <summary>
        /// Builds the surcharge-type choices as Clave/Nombre rows, always starting with "T".
        /// tipoPago "F" adds "Q", and any other value adds "P" (shown as "%") and "C"; so "F" gives
        /// T, Q and "P" gives T, P, C.
        /// </summary>
        public DataTable dtTiposCargo(string tipoPago)
        {
            DataTable dtbTiposCargo = new DataTable();
            DataColumn dtcClave = new DataColumn();
            dtcClave.DataType = System.Type.GetType("System.String");
            dtcClave.ColumnName = "Clave";
            dtbTiposCargo.Columns.Add(dtcClave);

            dtcClave = new DataColumn();
            dtcClave.DataType = System.Type.GetType("System.String");
            dtcClave.ColumnName = "Nombre";
            dtbTiposCargo.Columns.Add(dtcClave);

            try
            {
                DataRow dtrwPackingList = dtbTiposCargo.NewRow();
                dtrwPackingList["Clave"] = "T";
                dtrwPackingList["Nombre"] = LocRM.GetString("Total");

                dtbTiposCargo.Rows.Add(dtrwPackingList);

                if (tipoPago == "F")
                {
                    dtrwPackingList = dtbTiposCargo.NewRow();
                    dtrwPackingList["Clave"] = "Q";
                    dtrwPackingList["Nombre"] = LocRM.GetString("Tabulador");

                    dtbTiposCargo.Rows.Add(dtrwPackingList);
                }
                else
                {
                    dtrwPackingList = dtbTiposCargo.NewRow();
                    dtrwPackingList["Clave"] = "P";
                    dtrwPackingList["Nombre"] = "%";

                    dtbTiposCargo.Rows.Add(dtrwPackingList);

                    dtrwPackingList = dtbTiposCargo.NewRow();
                    dtrwPackingList["Clave"] = "C";
                    dtrwPackingList["Nombre"] = LocRM.GetString("PorDistancia");

                    dtbTiposCargo.Rows.Add(dtrwPackingList);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }

            return dtbTiposCargo;
        }

        
        /// <summary>
        /// Builds the equipment dropdown source: the "-1" placeholder first, then each row that
        /// passes the same visibility filter UpdateCommand uses, with the id from cell 1 and the
        /// name from cell 3.
        /// </summary>
        public DataTable CurrentEquipment()
        {
            DataTable dtbEquipment = new DataTable();
            DataColumn dtcIdEquipment = new DataColumn();
            dtcIdEquipment.DataType = System.Type.GetType("System.String");
            dtcIdEquipment.ColumnName = "idEquipment";
            dtbEquipment.Columns.Add(dtcIdEquipment);

            dtcIdEquipment = new DataColumn();
            dtcIdEquipment.DataType = System.Type.GetType("System.String");
            dtcIdEquipment.ColumnName = "EquipmentName";
            dtbEquipment.Columns.Add(dtcIdEquipment);


            DataRow drwRow = dtbEquipment.NewRow();
            drwRow["idEquipment"] = "-1";
            drwRow["EquipmentName"] = "(------)";
            dtbEquipment.Rows.Add(drwRow);

            drwRow = dtbEquipment.NewRow();

            foreach (DataGridItem item in grdEquipos.Items)
            {
                if ((Session["Tipo"].ToString() == "P" && item.Cells[16].Text.Trim() == "P") ||
                    (Session["Tipo"].ToString() == "C" && item.Cells[16].Text.Trim() == "C") ||
                    (Session["Tipo"].ToString() == "C" && item.Cells[16].Text.Trim() == "P" && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1092")) ||
                    Session["Tipo"].ToString() == "T")
                {
                    drwRow = dtbEquipment.NewRow();
                    drwRow["idEquipment"] = item.Cells[1].Text;
                    drwRow["EquipmentName"] = item.Cells[3].Text;
                    dtbEquipment.Rows.Add(drwRow);
                    drwRow = dtbEquipment.NewRow();
                }
            }
            return dtbEquipment;
        }
        /// <summary>
        /// Applies a quote to one equipment item, either from the postback argument or, when
        /// ViewState["hdnUpdate"] is true, from ViewState["IdQuotation"] and
        /// ViewState["IdEquipment"].
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if ViewState["hdnUpdate"] was never stored, so it must be set on
                // an earlier request.
                bool hdnUpdate = (bool)this.ViewState["hdnUpdate"];
                if (!hdnUpdate)
                {
                    // The argument must hold at least four comma-separated parts: tabulator id,
                    // equipment id, call id and an optional packing-list id.
                    string postEventArgumentId = Request.Params[postEventArgumentID];

                    // A repeated call id is skipped. For example, with txtIdCall at "7",
                    // "12,34,7," does nothing, while "12,34,8," stores tabulator 12 and call 8 and
                    // updates equipment 34.
                    if (txtIdCall.Value != postEventArgumentId.Split(',')[2])
                    {
                        string IdEquipment = string.Empty;

                        if (!hdnUpdate)
                        {
                            txtIdTabulador.Value = postEventArgumentId.Split(',')[0];
                            IdEquipment = postEventArgumentId.Split(',')[1];
                            txtIdCall.Value = postEventArgumentId.Split(',')[2];
                            // When a packing-list id is given, its equipment row is selected and
                            // each extra charge whose cell 19 matches it is deleted before Update
                            // runs.
                            if (postEventArgumentId.Split(',')[3] != string.Empty)
                            {
                                foreach (object i in grdEquipos.Items)
                                {
                                    DataGridItem item = (DataGridItem)i;
                                    if (item.Cells[1].Text.Trim() == postEventArgumentId.Split(',')[3].Trim())
                                    {
                                        grdEquipos.SelectedIndex = item.ItemIndex;

                                        foreach (DataGridItem dgi in grdCargosExtra.Items)
                                            if (dgi.Cells[19].Text.Trim() == item.Cells[1].Text.Trim())
                                                clsDocumentoTransporte.EliminarCargosExtra(ApplicationSettings.ConnectionString, int.Parse(dgi.Cells[0].Text));
                                    }
                                }
                            }
                        }
                        this.Update(int.Parse(IdEquipment));
                    }
                }
                else
                {
                    // In the ViewState path the equipment row matching txtIdPackingList is
                    // selected before Update, as in the postback path.
                    this.txtIdTabulador.Value = this.ViewState["IdQuotation"].ToString();
                    int IdEquipment = int.Parse(this.ViewState["IdEquipment"].ToString());

                    //Change selected equipment
                    foreach (object i in grdEquipos.Items)
                    {
                        DataGridItem item = (DataGridItem)i;
                        if (item.Cells[1].Text.Trim() == this.txtIdPackingList.Value)
                            this.grdEquipos.SelectedIndex = item.ItemIndex;
                    }

                    this.Update(IdEquipment);
                }

                this.txtUbicacionPagina.Value = "DE";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
                // The section value is set here as well, so the page returns to the same place
                // after an error.
                this.txtUbicacionPagina.Value = "DE";
            }
        }
    }
}
