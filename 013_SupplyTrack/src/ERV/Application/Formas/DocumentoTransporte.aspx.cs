/*
 * Handles the postbacks of a transport document page: adding and removing shipper and receiver
 * locations, picking a final location, switching between ship and receive mode, redirecting to a
 * reception page, and filling and reacting to the equipment and packing-list grids. The shipper
 * and receiver location lists live as DataTables in ViewState under "tblEmbarcadores" and
 * "tblReceptores". Handlers edit the table, store it back, rebind the grid and copy column 11 of
 * the first grid row into a hidden id field. A postback whose event argument is "returnId:"
 * followed by a number gives a location id directly, in place of the typed text. Every handler
 * turns a SupplyTrackValidationException into a message on custError; any other exception
 * propagates.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;
using System.Net.Mail;
using SupplyTrack.BLL;
using SupplyTrack.DataMapper;
using SupplyTrack.Objects;
using System.Resources;
using org.pdfbox.util;
using org.pdfbox.pdmodel;
using System.ServiceModel;
using SupplyTrack.Tools;

using SupplyTrack.Shared.Intefaces;
using SupplyTrack.Exceptions;
using System.Linq;
using System.Web.UI;
using System.Collections.Generic;
using SupplyTrack.EntityLayer.Custom.BLL;
using System.Text;
using System.Web.UI.HtmlControls;
using ERV.Formas;
using SupplyTrack.Objects.Shared;
using Brimelor.Shared.Enums;
using SupplyTrack.Shared.BLL;
using SupplyTrack.Shared.Objects;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Shared.Enums;
using Microsoft.Reporting.WebForms;
using SupplyTrack.WEB.Scripts;
namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte : SupplyTrackPage
    {
        /// <summary>
        /// Adds one shipper location to the ViewState list, found either by an id passed in the
        /// event argument or by the text typed in txtUbicacionEmb, and then refreshes the contact
        /// and patent combos that depend on the first shipper and receiver rows.
        /// </summary>
        protected void btnValUbicacionEmb_Click(object sender, System.EventArgs e)
        {
            // Stays -1 when no "returnId:" argument is present; a failed TryParse sets it to 0.
            // Either way it fails the "> 0" test below, so the typed text is used.
            int idUbicacion = -1;
            try
            {
                if (!string.IsNullOrEmpty(Request.Params[postEventArgumentID]) && Request.Params[postEventArgumentID].Trim() != string.Empty)
                {
                    if (Request.Params[postEventArgumentID].Trim().Contains("returnId:"))
                    {
                        // "returnId:" is 9 characters, so Substring(9) takes what follows it, e.g.
                        // "returnId:42" gives 42. The check uses Contains, so the number is only
                        // parsed correctly when the prefix starts the string.
                        int.TryParse(Request.Params[postEventArgumentID].Trim().Substring(9), out idUbicacion);
                    }
                }
                // The trimmed text is written back so the later lookup and the popup URL both use
                // the value without surrounding spaces.
                txtUbicacionEmb.Value = txtUbicacionEmb.Value.Trim();
                // An empty box is only an error when no id came through the event argument.
                if (txtUbicacionEmb.Value.Trim() == string.Empty && idUbicacion <= 0)
                {
                    custError.ErrorMessage = LocRM.GetString("NoUbicReq");
                    custError.IsValid = false;
                }
                else
                {
                    // Returns without setting any error here; whatever message
                    // IsDocumentUpdatable(true) produces is left to that method.
                    if (!IsDocumentUpdatable(true))
                        return;
                    string nomUsuario = string.Empty;
                    int idEntidad = int.MinValue;
                    // For session types "T", "C", "2" and "A", both filters keep their neutral
                    // values (empty user name, int.MinValue entity), so the lookup is not narrowed
                    // by user or entity.
                    switch (Session["Tipo"].ToString())
                    {
                        case "T":
                        case "C":
                        case "2":
                        case "A":
                            break;
                        default:
                            // With the ADMUBIC profile, the search is narrowed to the logged-in
                            // user only while the ship option is selected; in receive mode neither
                            // filter is applied.
                            if (this.txtPerfil.Value == "ADMUBIC")
                            {
                                if (this.rbtnEmbarcar.Checked == true)
                                    nomUsuario = User.Identity.Name;
                            }
                            else
                            {
                                // Other profiles narrow the search to the entity stored in
                                // session.
                                idEntidad = int.Parse(Session["IdEntidad"].ToString());
                            }
                            break;
                    }

                    DataTable dt;
                    // An id from the event argument takes precedence over the typed text, so a
                    // selection made through the popup is looked up exactly.
                    if (idUbicacion > 0)
                    {
                        dt = clsUbicacion.BuscarUbicaciones
                        (ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), idUbicacion, nomUsuario, idEntidad, Session["culture"].ToString()).Tables[0];
                    }
                    else
                    {
                        dt = clsUbicacion.BuscarUbicaciones
                    (ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), txtUbicacionEmb.Value, nomUsuario, idEntidad, Session["culture"].ToString()).Tables[0];
                    }

                    // Zero matches is an error, one match is added directly, and several matches
                    // open a search popup seeded with the typed text instead of guessing.
                    switch (dt.Rows.Count)
                    {
                        case 0:
                            custError.ErrorMessage = LocRM.GetString("NoUbicNoExiste");
                            custError.IsValid = false;
                            break;
                        case 1:
                            // Rows that UbicacionValida rejects for the "E" side are dropped here
                            // without a message from this method.
                            if (UbicacionValida("E", dt.Rows[0]["IdUbicacion"].ToString()))
                            {
                                DataTable tblDatos = (DataTable)ViewState["tblEmbarcadores"];
                                // Avoids duplicates: when the location is already in the list,
                                // nothing is added and no error is raised.
                                DataRow[] dv = tblDatos.Select("IdUbicacion=" + dt.Rows[0]["IdUbicacion"].ToString());
                                if (dv.Length < 1)
                                {
                                    // The new row copies the same columns the grid shows,
                                    // including IdUbicacion, which the grid renders in column 11
                                    // and the delete handler later matches against.
                                    DataRow row = tblDatos.NewRow();
                                    row["NumeroEntidad"] = dt.Rows[0]["NumeroEntidad"];
                                    row["RazonSocial"] = dt.Rows[0]["RazonSocial"];
                                    row["NumeroUbicacion"] = dt.Rows[0]["NumeroUbicacion"];
                                    row["Descripcion"] = dt.Rows[0]["Descripcion"];
                                    row["Domicilio"] = dt.Rows[0]["Domicilio"];
                                    row["CP"] = dt.Rows[0]["CP"];
                                    row["Ciudad"] = dt.Rows[0]["Ciudad"];
                                    row["Estado"] = dt.Rows[0]["Estado"];
                                    row["Pais"] = dt.Rows[0]["Pais"];
                                    row["IdEntidad"] = dt.Rows[0]["IdEntidad"];
                                    row["IdUbicacion"] = dt.Rows[0]["IdUbicacion"];
                                    row["TipoEntidad"] = dt.Rows[0]["TipoEntidad"];
                                    tblDatos.Rows.Add(row);

                                    // The modified table must go back into ViewState, or the added
                                    // row would be lost on the next postback.
                                    ViewState["tblEmbarcadores"] = tblDatos;

                                    grdEmbarcadores.DataSource = tblDatos;
                                    grdEmbarcadores.DataBind();
                                    // Column 11 of the first grid row, not of the new row, becomes
                                    // the shipper location id, so adding a second location does
                                    // not change it.
                                    txtIdUbicacionEmbarcador.Value = grdEmbarcadores.Items[0].Cells[11].Text;
                                    ActualizarComboUbicacionOrigen();
                                    // The wrapper and the grid are shown only while at least one
                                    // shipper remains.
                                    tblEmbarcadores.Visible = grdEmbarcadores.Visible = tblDatos.Rows.Count > 0;
                                    // Clears the box so the next location can be typed; the
                                    // refresh calls below rebuild information and the route script
                                    // from the updated list.
                                    txtUbicacionEmb.Value = "";
                                    ActualizaInformacion();
                                    ActualizaScriptRuta();
                                }
                            }
                            break;
                        default:

                            // The popup gets the typed text, the profile and a function name. The
                            // box is cleared right after, so the typed value only survives in the
                            // popup URL.
                            ScriptManager.RegisterStartupScript((System.Web.UI.Control)((UpdatePanel)this.FindControl("udpDivGeneral")), this.GetType(), "me", "javascript:window.open('ConsultarUbicaciones.aspx?Numero=" + txtUbicacionEmb.Value + "&Perfil=" + txtPerfil.Value + "&Funcion=DesplegarUbicacionEmb','ConsultarUbicaciones','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                            txtUbicacionEmb.Value = "";
                            break;
                    }
                }
                // Emitter contacts are reloaded from the first shipper's location (column 11)
                // whenever a shipper exists and the patents row is visible, including when this
                // postback added nothing.
                if (grdEmbarcadores.Items.Count > 0 && trPatentes.Visible)
                {
                    if (grdEmbarcadores.Items.Count > 0)
                    {
                        DataTable dtContactosUbic = clsAcceso.ConsultarContactoyAdministradoresUbicacion
                            (ApplicationSettings.ConnectionString, int.Parse(grdEmbarcadores.Items[0].Cells[11].Text.Trim())).Tables[0];
                        LlenarCombo(cmbContactoEmisor, dtContactosUbic, "Login", "Login", true);
                        restriccionSelectContactEmisor();
                    }
                }
                if (grdReceptores.Items.Count > 0 && trPatentes.Visible)
                {
                    if (grdReceptores.Items.Count > 0)
                    {
                        // Both the country and the patents list are looked up with the first
                        // receiver row's column 10 value; the contacts use its column 11 location
                        // id.
                        int idPaisEntidad = clsEntidad.ConsultarPaisdEntidad(ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[10].Text.Trim()));
                        DataTable dtPatentes = clsEntidad.ConsultarPatentesXPais(ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[10].Text.Trim())).Tables[0];
                        LlenarCombo(cmbPatentesImportacion, dtPatentes, "Nombre", "IdPatente", true);

                        DataTable dtContactosUbic = clsAcceso.ConsultarContactoyAdministradoresUbicacion
                            (ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[11].Text.Trim())).Tables[0];
                        LlenarCombo(cmbContactoReceptor, dtContactosUbic, "Login", "Login", true);
                        restriccionSelectContactReceptor();
                    }
                }
                // The label mirrors custError, so it also shows when an earlier step in this
                // request marked the validator invalid.
                lblErrorUbicacionEmb.Visible = !custError.IsValid;
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation failures from any lookup or refresh above become a page-level error
                // message rather than an unhandled exception.
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Reads an optional "returnId:" id the same way as the shipper handler and hands the rest
        /// of the receiver lookup to ValUbicacionRec; a missing or unparsable id arrives as -1 or
        /// 0.
        /// </summary>
        protected void btnValUbicacionRec_Click(object sender, System.EventArgs e)
        {
            int idUbicacion = -1;
            try
            {
                if (!string.IsNullOrEmpty(Request.Params[postEventArgumentID]) && Request.Params[postEventArgumentID].Trim() != string.Empty)
                {
                    if (Request.Params[postEventArgumentID].Trim().Contains("returnId:"))
                    {
                        int.TryParse(Request.Params[postEventArgumentID].Trim().Substring(9), out idUbicacion);
                    }
                }
                ValUbicacionRec(idUbicacion);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Same flow for the final location, but the updatable check runs first, before the event
        /// argument is read, so a locked document skips the lookup entirely.
        /// </summary>
        protected void btnValUbicacionFinal_Click(object sender, System.EventArgs e)
        {
            int idUbicacion = -1;
            try
            {
                if (!IsDocumentUpdatable(true))
                    return;
                if (!string.IsNullOrEmpty(Request.Params[postEventArgumentID]) && Request.Params[postEventArgumentID].Trim() != string.Empty)
                {
                    if (Request.Params[postEventArgumentID].Trim().Contains("returnId:"))
                    {
                        int.TryParse(Request.Params[postEventArgumentID].Trim().Substring(9), out idUbicacion);
                    }
                }
                // Trimmed in place so ValUbicacionFinal sees the text without surrounding spaces.
                txtUbicacionFinal.Value = txtUbicacionFinal.Value.Trim();
                ValUbicacionFinal(idUbicacion);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Switching to ship mode empties both location lists and reloads the default locations, so
        /// ids picked under the other mode cannot carry over.
        /// </summary>
        protected void rbtnEmbarcar_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                //Limpia los grids de cada lado
                DesplegarUbicacionDefault();
                DataTable tbl = (DataTable)ViewState["tblEmbarcadores"];
                // Rows are cleared on the stored table itself; both ViewState keys and both grids
                // are then bound to this one emptied table.
                tbl.Rows.Clear();
                //Elimano las ubicaciones de los grids
                ViewState["tblEmbarcadores"] = tbl; ;
                ViewState["tblReceptores"] = tbl;
                grdEmbarcadores.DataSource = tbl;
                grdEmbarcadores.DataBind();
                grdReceptores.DataSource = tbl;
                grdReceptores.DataBind();
                //Pone las ubicaionces por default
                DesplegarUbicacionDefault();
                // txtAccion records the current mode in a hidden field alongside the radio button.
                txtAccion.Value = "Embarcar";
                // The hidden ids follow the first row of each grid after the defaults load, or
                // become empty when a grid has no rows.
                if (grdReceptores.Items.Count > 0)
                    txtIdUbicacionReceptor.Value = grdReceptores.Items[0].Cells[11].Text;
                else
                    txtIdUbicacionReceptor.Value = "";
                if (grdEmbarcadores.Items.Count > 0)
                    txtIdUbicacionEmbarcador.Value = grdEmbarcadores.Items[0].Cells[11].Text;
                else
                    txtIdUbicacionEmbarcador.Value = "";

            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Receive-mode counterpart of rbtnEmbarcar_CheckedChanged: same clearing and default
        /// loading, with txtAccion set to "Recibir".
        /// </summary>
        protected void rbtnRecibir_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                //Limpia los grids de cada lado
                DataTable tbl = (DataTable)ViewState["tblEmbarcadores"];
                tbl.Rows.Clear();
                //Elimano las ubicaciones de los grids
                ViewState["tblEmbarcadores"] = tbl; ;
                ViewState["tblReceptores"] = tbl;
                grdEmbarcadores.DataSource = tbl;
                grdEmbarcadores.DataBind();
                grdReceptores.DataSource = tbl;
                grdReceptores.DataBind();
                //Pone las ubicaionces por default
                DesplegarUbicacionDefault();
                txtAccion.Value = "Recibir";
                if (grdReceptores.Items.Count > 0)
                    txtIdUbicacionReceptor.Value = grdReceptores.Items[0].Cells[11].Text;
                else
                    txtIdUbicacionReceptor.Value = "";
                if (grdEmbarcadores.Items.Count > 0)
                    txtIdUbicacionEmbarcador.Value = grdEmbarcadores.Items[0].Cells[11].Text;
                else
                    txtIdUbicacionEmbarcador.Value = "";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Chooses the reception page from the result of DeterminarRecepcion: 1 leads to the WMS
        /// reception pages, any other value to the YMS ones. In both cases a single destination
        /// location opens the add page directly, and otherwise the search page is shown.
        /// </summary>
        protected void btnRecepción_Click(object sender, EventArgs e)
        {
            try
            {
                //ValidaRecepcion
                int understoodOptions = clsDocumentoTransporte.DeterminarRecepcion
                    (ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value.Trim()), Session["culture"].ToString());

                // Both branches read the same destination list; only the target pages and the
                // query parameter names differ.
                if (understoodOptions == 1)
                {
                    DataTable dtUbicDestino = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarUbicacionesDestinoXDocumentoTransporte
                        (ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value.Trim()), Session["culture"].ToString(), true);
                    string idOrdenCompra = string.Empty;
                    String url = string.Empty;
                    String trackId = txtIdDocumento.Value.Trim().ToString();
                    // Example: a document with exactly one destination location of id 7 goes to
                    // Pag_WMSReception.aspx?IdLocation=7 with the document id as IdTrackingNumber.
                    if (dtUbicDestino.Rows.Count.Equals(1))
                    {
                        url = "../Web/Forms/Pag_WMSReception.aspx?IdLocation=" + dtUbicDestino.Rows[0]["IdUbicacion"].ToString() + "&IdTrackingNumber=" + trackId;
                    }
                    else
                    {
                        url = "../Web/Forms/Pag_SearchWMSReception.aspx";
                    }
                    // Passing false does not end the response here, so the rest of the page
                    // lifecycle still runs after the redirect header is set.
                    Response.Redirect(url, false);
                }
                else
                {
                    DataTable dtUbicDestino = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarUbicacionesDestinoXDocumentoTransporte
                        (ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value.Trim()), Session["culture"].ToString(), true);
                    string idOrdenCompra = string.Empty;
                    // This overload ends the response, so when it runs, the search redirect on the
                    // next line is not reached; that line only runs when the count is not 1.
                    if (dtUbicDestino.Rows.Count.Equals(1))
                        Response.Redirect("~/Web/Forms/Pag_AddYMSReception.aspx?IdLocation=" + dtUbicDestino.Rows[0]["IdUbicacion"].ToString() + "&IdTransportDocument=" + txtIdDocumento.Value.Trim().ToString());
                    Response.Redirect("~/Web/Forms/Pag_SearchYMSReception.aspx");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }


        }

        /// <summary>
        /// Hands the export patent selection to SeleccionarPatentesExportacion and reports
        /// validation failures on custError.
        /// </summary>
        protected void cmbPatentesExportacion_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            try
            {
                SeleccionarPatentesExportacion();

            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Removes every shipper whose "chkEliminar" box (column 13) is checked, matching rows in
        /// the ViewState table by the location id shown in column 11.
        /// </summary>
        protected void grdEmbarcadores_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "Eliminar")
                {
                    if (!IsDocumentUpdatable(true))
                        return;
                    string idsEmbarcadores = string.Empty;
                    // Builds a comma-terminated id list, e.g. checked ids 5 and 9 give "5,9,".
                    foreach (DataGridItem gdri in grdEmbarcadores.Items)
                    {
                        CheckBox ch = (CheckBox)gdri.Cells[13].FindControl("chkEliminar");
                        if (ch.Checked)
                            idsEmbarcadores = idsEmbarcadores + gdri.Cells[11].Text + ",";
                    }
                    DataTable tbl = (DataTable)ViewState["tblEmbarcadores"];
                    // Splitting "5,9," yields "5", "9" and a trailing empty entry, which matches
                    // no row unless a stored IdUbicacion is empty.
                    string[] aux = idsEmbarcadores.Split(',');
                    for (int i = 0; i < aux.Length; i++)
                    {
                        // At most one row is removed per id; the break stops the scan right after
                        // RemoveAt, so the shifted indexes are never stepped past.
                        for (int j = 0; j < tbl.Rows.Count; j++)
                        {
                            if (tbl.Rows[j]["IdUbicacion"].ToString() == aux[i].ToString())
                            {
                                tbl.Rows.RemoveAt(j);
                                break;
                            }
                        }
                    }

                    ViewState["tblEmbarcadores"] = tbl;
                    grdEmbarcadores.DataSource = tbl;
                    grdEmbarcadores.DataBind();
                    // Unlike the receiver handler, deleting shippers also rebuilds the route
                    // script and the origin location combo, since both depend on the shipper list.
                    tblEmbarcadores.Visible = grdEmbarcadores.Visible = tbl.Rows.Count > 0;
                    ActualizaInformacion();
                    ActualizaScriptRuta();
                    ActualizarComboUbicacionOrigen();
                    // The hidden shipper id is only refreshed when a row remains.
                    if (grdEmbarcadores.Items.Count > 0)
                    {
                        txtIdUbicacionEmbarcador.Value = grdEmbarcadores.Items[0].Cells[11].Text;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Receiver version of the delete: the checkbox is "chkEliminarReceptor", the table is
        /// "tblReceptores", and only ActualizaInformacion is refreshed afterwards.
        /// </summary>
        protected void grdReceptores_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "Eliminar")
                {
                    if (!IsDocumentUpdatable(true))
                        return;
                    string idsReceptores = string.Empty;
                    foreach (DataGridItem gdri in grdReceptores.Items)
                    {
                        CheckBox ch = ((CheckBox)gdri.Cells[13].FindControl("chkEliminarReceptor"));
                        if (ch.Checked)
                            idsReceptores = idsReceptores + gdri.Cells[11].Text + ",";
                    }
                    DataTable tbl = (DataTable)ViewState["tblReceptores"];
                    string[] aux = idsReceptores.Split(',');
                    for (int i = 0; i < aux.Length; i++)
                    {
                        for (int j = 0; j < tbl.Rows.Count; j++)
                        {
                            if (tbl.Rows[j]["IdUbicacion"].ToString() == aux[i].ToString())
                            {
                                tbl.Rows.RemoveAt(j);
                                break;
                            }
                        }
                    }

                    // The table has to be written back to ViewState so the removal survives the
                    // next postback.
                    ViewState["tblReceptores"] = tbl;
                    grdReceptores.DataSource = tbl;
                    grdReceptores.DataBind();
                    tblReceptores.Visible = grdReceptores.Visible = tbl.Rows.Count > 0;
                    ActualizaInformacion();
                    if (grdReceptores.Items.Count > 0)
                    {
                        txtIdUbicacionReceptor.Value = grdReceptores.Items[0].Cells[11].Text;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }



        /// <summary>
        /// Loads the selected equipment row into the edit fields, sets up the tabulator, payment
        /// type, cargo and service combos, and, only when the document can be updated, switches the
        /// form to edit mode and shows the invoice linking controls.
        /// </summary>
        protected void grdEquipos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Column 1 holds the packing list id; when it is not blank, the packing fields are
                // cleared first so values from a previous selection do not remain.
                txtIdPackingList.Value = grdEquipos.SelectedItem.Cells[1].Text.Trim();
                if (txtIdPackingList.Value.Trim() != string.Empty) LimpiarCamposPacking();
                VisualizarCamposPacking();
                BuscarEnCombo(cmbEquipos, grdEquipos.SelectedItem.Cells[2].Text.Trim());
                txtNumeroEquipo.Text = grdEquipos.SelectedItem.Cells[3].Text.Trim();
                // DataGrid renders an empty bound cell as "&nbsp;", so these guards keep that
                // entity out of the text boxes and leave the just-cleared field empty.
                if (grdEquipos.SelectedItem.Cells[12].Text.Trim() != "&nbsp;") txtImporteDeclaradoEquipo.Text = grdEquipos.SelectedItem.Cells[12].Text.Trim();
                if (grdEquipos.SelectedItem.Cells[13].Text.Trim() != "&nbsp;") txtImporteDeclaradoUSDEquipo.Text = grdEquipos.SelectedItem.Cells[13].Text.Trim();
                if (grdEquipos.SelectedItem.Cells[14].Text.Trim() != "&nbsp;") txtTotalImporteEquipo.Text = grdEquipos.SelectedItem.Cells[14].Text.Trim();
                if (grdEquipos.SelectedItem.Cells[15].Text.Trim() != "&nbsp;") txtTotalImporteUSDEquipo.Text = grdEquipos.SelectedItem.Cells[15].Text.Trim();
                if (grdEquipos.SelectedItem.Cells[17].Text.Trim() != "&nbsp;") txtNumeroSerie.Text = grdEquipos.SelectedItem.Cells[17].Text.Trim();
                if (grdEquipos.SelectedItem.Cells[18].Text.Trim() != "&nbsp;") txtEntidadFederativa.Text = grdEquipos.SelectedItem.Cells[18].Text.Trim();
                if (grdEquipos.SelectedItem.Cells[19].Text.Trim() != "&nbsp;") txtBultos.Text = grdEquipos.SelectedItem.Cells[19].Text.Trim();

                BuscarEnCombo(cmbMonedas, grdEquipos.SelectedItem.Cells[10].Text.Trim()); //Moneda Nacional
                // Column 11 holds the tabulator id; with no tabulator, a red notice is shown and
                // the button offers to assign one instead of to change it.
                if (grdEquipos.SelectedItem.Cells[11].Text != "&nbsp;")
                {
                    txtIdTabulador.Value = grdEquipos.SelectedItem.Cells[11].Text;
                    btnTabulador.Value = LocRM.GetString("CambiarTabulador");
                }
                else
                {
                    lblDatosTabulador.InnerHtml = "<b><font color='red'>" + LocRM.GetString("NoSeRegistroTabulador") + "</font></b>";
                    btnTabulador.Value = LocRM.GetString("AsignarTabulador") + "...";
                }
                // An empty column 16 is passed as "-1" rather than as an empty string.
                LoadPaymentType(string.IsNullOrEmpty(grdEquipos.SelectedItem.Cells[16].Text.Trim()) ? "-1" : grdEquipos.SelectedItem.Cells[16].Text.Trim());

                // SelectedValue throws when the value is not in the list, so unknown cargo or
                // service types fall back to the "-1" item.
                if (cmbTiposCarga.Items.FindByValue(grdEquipos.SelectedItem.Cells[Col_GrdPackingList_lblDetallefactura].Text) == null) cmbTiposCarga.SelectedValue = "-1";
                else cmbTiposCarga.SelectedValue = grdEquipos.SelectedItem.Cells[Col_GrdPackingList_lblDetallefactura].Text;

                if (cmbTiposServicios.Items.FindByValue(grdEquipos.SelectedItem.Cells[26].Text) == null) cmbTiposServicios.SelectedValue = "-1";
                else cmbTiposServicios.SelectedValue = grdEquipos.SelectedItem.Cells[26].Text;

                btnTabulador.Visible = true;
                // Everything below only runs when IsDocumentUpdatable(false) allows changes;
                // otherwise the fields are filled but the form stays out of edit mode.
                if (IsDocumentUpdatable(false))
                {
                    // Invoices can be linked only when the document is not tied to a cargo release
                    // and an equipment row is selected.
                    trFacturas.Visible = !RelatedToCargoRelease && !(grdEquipos.SelectedIndex < 0);
                    LigarFactura();
                    // Registers an empty __doPostBack so the browser posts back once more after
                    // this response renders.
                    string script = "__doPostBack('','');";
                    ScriptManager.RegisterStartupScript((System.Web.UI.Control)((System.Web.UI.UpdatePanel)this.FindControl("udpDivGeneral")), this.GetType(), "me", script, true);

                    btnAgregarEquipo.Text = LocRM.GetString("Aplicar");
                    btnEliminarEquipo.Visible = true;
                    valError2.Visible = true;

                    // The link button names the selected equipment number so the user can see
                    // where the invoice will be attached.
                    btnLigarFactura.Text = LocRM.GetString("LigarAEquipo") + ": " + txtNumeroEquipo.Text;
                    btnEliminarEquipo.Value = LocRM.GetString("EliminarEquipoSeleccionado");

                    // Invoice data is loaded only when the page was opened with an IdFactura query
                    // value; otherwise all invoice linking rows are hidden.
                    if ((Request.QueryString["IdFactura"] != null) || (Request.QueryString["IdFactura"] != null))
                    {
                        ConsultarFacturas();
                        FacturaXDefault();
                    }
                    else
                    {
                        trGridFacturas.Visible = false;
                        trLigarFactura0.Visible = false;
                        trLigarFactura.Visible = false;
                        trLigarFacturaDestinationData.Visible = false;
                    }

                }

            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;

            }

        }

        /// <summary>
        /// For each data row (normal, alternating or selected), sets the localized "select" and
        /// "packages" link texts and points the packages link at a popup for that row's packing
        /// list. Header and footer rows are skipped because they do not hold these controls.
        /// </summary>
        protected void grdEquipos_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        ((HyperLink)e.Item.Cells[Col_GrdPackingList_TipoFactura].Controls[0]).Text = LocRM.GetString("Empaques");
                        // The popup URL carries the packing list id from column 1 and the current
                        // txtGuia1 text as the packing list number.
                        string onClick = "javascript:var w=window.open('../web/forms/Pop_PackingListSettings.aspx?idPackingList=";
                        onClick = onClick + e.Item.Cells[1].Text.ToString();
                        onClick += "&PackingListNumber=" + txtGuia1.Text;
                        onClick += "', 'PackingList', 'width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                        ((HyperLink)e.Item.Cells[Col_GrdPackingList_TipoFactura].Controls[0]).NavigateUrl = onClick;
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Deletion is not done here: a startup script asks for confirmation and, when confirmed,
        /// posts back with target "EliminarDetallePackingList" and the row index as argument, and
        /// that postback does the removal.
        /// </summary>
        protected void grdPackingList_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                ScriptManager.RegisterStartupScript((System.Web.UI.Control)((System.Web.UI.UpdatePanel)this.FindControl("udpDivGeneral")), this.GetType(), "me", "javascript:Cargar(); Respuesta=confirm('" + LocRM.GetString("AdvertenciaEliminar") + "');if (Respuesta==true)__doPostBack('EliminarDetallePackingList','" + e.Item.ItemIndex + "');", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Replaces column 6 of the clicked packing-list row with an HTML table of its related
        /// purchase orders, or with a red "no orders" note when there are none.
        /// </summary>
        protected void grdPackingList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string connStr = ApplicationSettings.ConnectionString;
                // Column 1 holds the packing-list detail id used to query the orders.
                DataTable dtOrdenes = clsDocumentoTransporte.ConsultarOrdenesXDetallePacking
                                            (connStr, int.Parse(grdPackingList.SelectedItem.Cells[1].Text.Trim()),
                                             Session["culture"].ToString()).Tables[0];
                if (dtOrdenes.Rows.Count > 0)
                {
                    string tblOrden = "<div Id='divOrdenes'><table border='1' width='100%' cellspacing=0 bordercolor='#7a96ab'>" +
                        "<tr style='color:#FFFFFF;background-color:#7a96ab;font-size:7pt;font-weight:bold;'>" +
                        "<td>" + LocRM.GetString("Orden") + "</td>" +
                        "<td>" + LocRM.GetString("Genero") + "</td>" +
                        "<td>" + LocRM.GetString("Fecha") + "</td>" +
                        "</tr>";
                    string tblOrden2 = "</table></div>";
                    string tblDatosOrden = string.Empty;

                    for (int y = 0; y < dtOrdenes.Rows.Count; y++)
                    {
                        // The date is parsed from the string form of the column, so it must be
                        // readable under the current culture; only the short date is shown.
                        DateTime fecha = DateTime.Parse(dtOrdenes.Rows[y]["FechaCreacion"].ToString());
                        // Each order number becomes a link that opens DetalleOrdenCompra.aspx for
                        // that order in a new window.
                        tblDatosOrden += "<tr><td><A class='LinkGrid' " +
                            "onclick=window.open('DetalleOrdenCompra.aspx?IdOrden=" + dtOrdenes.Rows[y]["IdOrdenCompra"].ToString() +
                            "','','width=860,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')>" +
                            dtOrdenes.Rows[y]["Orden"].ToString() + "</A></td><td>" + dtOrdenes.Rows[y]["Genero"].ToString() + "</td><td>" +
                            fecha.ToShortDateString() + "</td></tr>";
                    }

                    // The HTML is written into the rendered cell only; a later rebind of the grid
                    // replaces it with the bound value again.
                    grdPackingList.SelectedItem.Cells[6].Text = tblOrden + tblDatosOrden + tblOrden2;
                }
                else
                    grdPackingList.SelectedItem.Cells[6].Text = "<font color='red'>" + LocRM.GetString("NoHayOrdenes") + "</font>";

                // Clearing the selection lets the same row be clicked again to raise this event
                // once more.
                grdPackingList.SelectedIndex = -1;
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }


        /// <summary>
        /// For each data row, sets the release, image, delete, max/min and exception controls from
        /// the bound DataRowView, querying milestone exceptions for that row's packing-list detail.
        /// </summary>
        protected void grdPackingList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                int idPackingDetail = int.MinValue;
                PackingListDetailBLL bllDL = new PackingListDetailBLL(new LoginInfo());
                PackingListDetail packdetail = new PackingListDetail();
                ExceptionTrack packdetailException = new ExceptionTrack();
                ExceptionTrackFinder exceptionFinder = new ExceptionTrackFinder();
                ExceptionTrackBLL bllExc = new ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
                IList<ExceptionTrack> lstException = new List<ExceptionTrack>();
                IList<ExceptionTrack> exceptionList = new List<ExceptionTrack>();
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:
                        DataRowView rowV = e.Item.DataItem as DataRowView;
                        // A release id of zero or less means no release: the link is hidden and
                        // the "no release" label is shown in its place.
                        if ((Int32)rowV["IdRelease"] <= 0)
                        {
                            (e.Item.FindControl("aRelease") as HtmlAnchor).Visible = false;
                            (e.Item.FindControl("lblNoRelease") as Label).Visible = true;
                        }

                        HyperLink linkDFactura = (HyperLink)e.Item.Cells[12].Controls[0];
                        linkDFactura.Text = LocRM.GetString("Imagen");
                        // The delete checkbox is disabled when column 3 has a value and the
                        // delete-flag column reads "True".
                        if (e.Item.Cells[3].Text != string.Empty && e.Item.Cells[3].Text != "&nbsp;" && e.Item.Cells[Col_GrdPackingList_Delete].Text == "True")
                        {
                            ((CheckBox)e.Item.FindControl("chkEliminar")).Enabled = false;
                        }
                        LinkButton maxMinEvent = (LinkButton)e.Item.FindControl("lkbMaxMinEvent");

                        // A DBNull IdMaxMinEvent turns into an empty string, so the popup link is
                        // only wired when an event id exists; the cast then expects a boxed int.
                        if (rowV["IdMaxMinEvent"].ToString() != string.Empty)
                        {
                            maxMinEvent.OnClientClick = Script.MaxMinEventPopUpLink((int)rowV["IdMaxMinEvent"], this.ResolveUrl("~"));
                        }

                        idPackingDetail = int.Parse(rowV["IdDetallePackingList"].ToString());

                        // The exception lookup runs once per bound row; only the first exception
                        // returned is used.
                        exceptionList = bllExc.GetMilestoneException(DocumentGeneralType.PackingList,
                            idPackingDetail, 0);
                        if (exceptionList.Count > 0)
                        {
                            packdetailException = exceptionList[0];
                            lstException.Add(packdetailException);
                        }

                        // With an exception, the control gets its id; a critical one also checks
                        // and locks the row's exception checkbox and is marked critical, otherwise
                        // it gets the plain mark.
                        if (lstException.Count > 0)
                        {
                            packdetailException = lstException[0];
                            ManualException mEvent = e.Item.FindControl("btnExceptionDetail") as ManualException;
                            mEvent.HideLabel = true;
                            mEvent.IdException = packdetailException.IdException;
                            mEvent.DocType = DocumentGeneralType.PackingList.ToString();
                            mEvent.IdDocument = idPackingDetail;
                            if (packdetailException.Critico)
                            {
                                ((CheckBox)((DataGridItem)e.Item).FindControl("ckbException")).Checked = true;
                                ((CheckBox)((DataGridItem)e.Item).FindControl("ckbException")).Enabled = false;
                                mEvent.MarkExceptionCritical = true;
                            }
                            else
                            {
                                mEvent.MarkException = true;
                            }
                        }
                        else
                        {
                            // Without an exception, the control still gets the document type and
                            // id, but no exception id and no mark.
                            ManualException mEvent = e.Item.FindControl("btnExceptionDetail") as ManualException;
                            mEvent.HideLabel = true;
                            mEvent.DocType = DocumentGeneralType.PackingList.ToString();
                            mEvent.IdDocument = idPackingDetail;
                        }
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }




    }
}
