/*
 * Resolves the shipper, receiver and final locations of a transport document, from typed location
 * numbers, query-string parameters or a cargo release, and shows them in three grids. The chosen
 * rows live in ViewState DataTables under "tblEmbarcadores", "tblReceptores" and
 * "tblUbicacionFinal", and each change rebinds the matching grid from its table. Lookups go
 * through clsUbicacion. In general a single match is copied into a table, no match sets an error
 * on custError, and in some paths several matches open the ConsultarUbicaciones popup.
 * UbicacionValida keeps a location from sitting on both the shipper and receiver sides. Once grids
 * have rows, the customs-broker patent, customs office and contact combos are filled, and role
 * checks may hide them. The remaining helpers build small lookup tables for dropdowns, set the
 * logistic-route status text and build the route popup script.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
#endregion


namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte : SupplyTrackPage
    {
        #region ValUbicacionRec
        /// <summary>
        /// Adds a receiver location to tblReceptores, looking it up by idLocation when that is
        /// positive and otherwise by the text in txtUbicacionRec. Any non-empty search result is
        /// used through its first row only. It then refreshes the shipper contact, import patent
        /// and receiver contact combos. Errors are reported through custError and shown with
        /// lblErrorUbicacionEmb.
        /// </summary>
        private void ValUbicacionRec(int idLocation)
        {
            // Trimming in place means the emptiness check below and the later text search both see
            // the trimmed value.
            txtUbicacionRec.Value = txtUbicacionRec.Value.Trim();
            // A blank box is accepted only together with a positive idLocation. For example,
            // ValUbicacionRec(-1) with an empty box fails here with "NoUbicReq".
            if (txtUbicacionRec.Value.Trim() == string.Empty && idLocation <= 0)
            {
                custError.ErrorMessage = LocRM.GetString("NoUbicReq");
                custError.IsValid = false;
            }
            else
            {
                // If the document can't be updated, this returns from the whole method, so the
                // patent and contact refresh and the error-label update at the end are skipped as
                // well.
                if (!IsDocumentUpdatable(true))
                    return;
                string Receiver = string.Empty;
                int IdClient = int.MinValue;
                // For session types "T", "2" and "C", Receiver stays empty. For any other type it
                // is set to the current user name only when the profile is "ADMUBIC" and
                // rbtnRecibir is checked.
                switch (Session["Tipo"].ToString())
                {
                    case "T":
                    case "2":
                    case "C":
                        break;
                    default:
                        if (txtPerfil.Value == "ADMUBIC")
                        {
                            if (rbtnRecibir.Checked)
                                Receiver = User.Identity.Name;
                        }
                        break;
                }

                // A failing parse of IdCliente is swallowed, so IdClient keeps int.MinValue, the
                // same value it has when the parameter is absent.
                try
                {
                    if (Request.QueryString["IdCliente"] != null)
                        IdClient = int.Parse(Request.QueryString["IdCliente"].ToString().Trim());
                }
                catch
                {
                }

                // A non-empty UbicacionReceptor parameter replaces what the user typed. This runs
                // after the emptiness check, so it can't rescue a blank box that already failed.
                if (Request.QueryString["UbicacionReceptor"] != null && Request.QueryString["UbicacionReceptor"].ToString() != "")
                    txtUbicacionRec.Value = Request.QueryString["UbicacionReceptor"].ToString().Trim();

                DataTable tblLocationSearch;

                // A positive id selects the id-based BuscarUbicaciones overload; otherwise the
                // overload that searches by the box's text is used.
                if (idLocation > 0)
                {
                    tblLocationSearch = clsUbicacion.BuscarUbicaciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), idLocation, Receiver, IdClient, Session["culture"].ToString()).Tables[0];
                }
                else
                {
                    tblLocationSearch = clsUbicacion.BuscarUbicaciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), txtUbicacionRec.Value, Receiver, IdClient, Session["culture"].ToString()).Tables[0];
                }

                int nConsolidados = tblLocationSearch.Rows.Count;
                // Only an empty result is an error; with two or more matches, the first row is
                // taken without asking the user.
                if (nConsolidados == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("NoUbicNoExiste");
                    custError.IsValid = false;
                }
                else if (UbicacionValida("R", tblLocationSearch.Rows[0]["IdUbicacion"].ToString()))
                {
                    // This branch runs only when UbicacionValida("R") accepts the first match,
                    // which means it is not already listed as a shipper. An empty grid clears the
                    // ViewState table first, so rows left over in ViewState but no longer shown
                    // are dropped.
                    DataTable tblLlenarReceptor = (DataTable)this.ViewState["tblReceptores"];
                    if (grdReceptores.Items.Count == 0)
                        tblLlenarReceptor.Clear();
                    // The filter is built by concatenation, for example "IdUbicacion=42". A match
                    // means the location is already a receiver: no row is added, but the grid is
                    // still rebound below.
                    DataRow[] drExiste = tblLlenarReceptor.Select("IdUbicacion=" + tblLocationSearch.Rows[0]["IdUbicacion"].ToString());
                    if (drExiste.Length < 1)
                    {
                        // Copies the twelve columns the receiver grid needs from the search row
                        // into a new row of the ViewState table.
                        DataRow a = tblLlenarReceptor.NewRow();
                        a["NumeroEntidad"] = tblLocationSearch.Rows[0]["NumeroEntidad"];
                        a["RazonSocial"] = tblLocationSearch.Rows[0]["RazonSocial"];
                        a["NumeroUbicacion"] = tblLocationSearch.Rows[0]["NumeroUbicacion"];
                        a["Descripcion"] = tblLocationSearch.Rows[0]["Descripcion"];
                        a["Domicilio"] = tblLocationSearch.Rows[0]["Domicilio"];
                        a["CP"] = tblLocationSearch.Rows[0]["CP"];
                        a["Ciudad"] = tblLocationSearch.Rows[0]["Ciudad"];
                        a["Estado"] = tblLocationSearch.Rows[0]["Estado"];
                        a["Pais"] = tblLocationSearch.Rows[0]["Pais"];
                        a["IdEntidad"] = tblLocationSearch.Rows[0]["IdEntidad"];
                        a["IdUbicacion"] = tblLocationSearch.Rows[0]["IdUbicacion"];
                        a["TipoEntidad"] = tblLocationSearch.Rows[0]["TipoEntidad"];
                        tblLlenarReceptor.Rows.Add(a);
                    }

                    // Writes the table back to ViewState so the next postback sees the added row.
                    this.ViewState["tblReceptores"] = tblLlenarReceptor;
                    grdReceptores.DataSource = tblLlenarReceptor;
                    grdReceptores.DataBind();
                    // The surrounding table and the grid are shown only while there is at least
                    // one receiver.
                    tblReceptores.Visible = grdReceptores.Visible = tblLlenarReceptor.Rows.Count > 0;

                    // Clears the box so the next receiver can be typed.
                    txtUbicacionRec.Value = string.Empty;
                    ActualizaInformacion();
                    // Takes cell 11 of the first grid row, not of the row just added, so with
                    // several receivers this field keeps the first one. The grid was just bound
                    // with at least one row, so Items[0] exists.
                    txtIdUbicacionReceptor.Value = grdReceptores.Items[0].Cells[11].Text;

                    // When a shipper is present and the patents row is visible, the shipper
                    // contact combo is reloaded from cell 11 of the first shipper row. The inner
                    // check repeats the outer one.
                    if (grdEmbarcadores.Items.Count > 0 && trPatentes.Visible)
                    {
                        if (grdEmbarcadores.Items.Count > 0)
                        {
                            DataTable tblContactos = clsAcceso.ConsultarContactoyAdministradoresUbicacion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(grdEmbarcadores.Items[0].Cells[11].Text.Trim())).Tables[0];
                            LlenarCombo(cmbContactoEmisor, tblContactos, "UserName", "Login", true);
                            // Hides the contact combo again if the user lacks the role, since
                            // LlenarCombo has just repopulated it.
                            restriccionSelectContactEmisor();
                        }
                    }
                }
            }
            //************ buscar patentes e contacto de importacion
            if (grdReceptores.Items.Count > 0 && trPatentes.Visible)
            {
                // Runs after both the success and the error branches above, as long as the
                // receiver grid has rows and the patents row is visible. An invalid new entry can
                // therefore still refresh these combos from the existing first receiver.
                if (grdReceptores.Items.Count > 0)
                {
                    // Cell 10 of the first receiver row is parsed as the entity id. Its country
                    // then selects the import patents loaded into cmbPatentesImportacion.
                    int idCountryBL = clsEntidad.ConsultarPaisdEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.Parse(grdReceptores.Items[0].Cells[10].Text.Trim()));
                    DataTable tblPatentesImportacion = clsEntidad.ConsultarPatentesXPais(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idCountryBL).Tables[0];
                    LlenarCombo(cmbPatentesImportacion, tblPatentesImportacion, "Nombre", "IdPatente", true);
                    // The receiver contact combo is filled from cell 11 of the first receiver row,
                    // then restricted by role.
                    DataTable tblContactos = clsAcceso.ConsultarContactoyAdministradoresUbicacion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.Parse(grdReceptores.Items[0].Cells[11].Text.Trim())).Tables[0];
                    LlenarCombo(cmbContactoReceptor, tblContactos, "UserName", "Login", true);
                    restriccionSelectContactReceptor();
                }
            }
            // The label shows whenever custError is invalid, including when UbicacionValida
            // rejected the location.
            lblErrorUbicacionEmb.Visible = !custError.IsValid;
        }
        #endregion

        #region UbicacionValida
        /// <summary>
        /// Returns false when idUbicacion is already on the opposite side: "E" checks it against
        /// the receivers, "R" against the shippers, and any other tipo passes. Operation types "2"
        /// and "4" return true at once and leave custError as it was. Otherwise custError.IsValid
        /// is overwritten with the result, so a passing check also resets an earlier error to
        /// valid.
        /// </summary>
        private bool UbicacionValida(string tipo, string idUbicacion)
        {
            bool valida = true;
            if (txtIdTipoOperacion.Value == "2" || txtIdTipoOperacion.Value == "4")
                return valida;
            try
            {
                switch (tipo)
                {
                    case "E":
                        DataRow[] findGridLocRec;
                        DataTable tblGridLocRec = (DataTable)this.ViewState["tblReceptores"];
                        // The Select filter is built by concatenation. For example, idUbicacion
                        // "42" gives "IdUbicacion=42", matching rows whose IdUbicacion equals 42.
                        findGridLocRec = tblGridLocRec.Select("IdUbicacion=" + idUbicacion);
                        if (findGridLocRec.Length > 0)
                        {
                            valida = false;
                        }
                        break;
                    case "R":
                        DataRow[] foundEmb;
                        DataTable tblEmbs = (DataTable)this.ViewState["tblEmbarcadores"];
                        DataTable tblRecs = (DataTable)this.ViewState["tblReceptores"];
                        // Any shipper row with this id makes the location unusable as a receiver
                        // or final location.
                        foundEmb = tblEmbs.Select("IdUbicacion=" + idUbicacion);
                        if (foundEmb.Length > 0)
                        {
                            valida = false;
                        }
                        break;

                    default:
                        break;
                }
                // The message is always set, but it only shows when valida is false.
                custError.ErrorMessage = LocRM.GetString("ErrorUbicacionOrigen");
                custError.IsValid = valida;
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
            return valida;
        }
        #endregion

        #region ValUbicacionFinal
        /// <summary>
        /// Sets the single final location, by idLocation when positive and otherwise by the text in
        /// txtUbicacionFinal. No match sets an error, exactly one match fills or replaces the row,
        /// and several matches open the ConsultarUbicaciones popup. The "R" check means the final
        /// location can't also be a shipper. It ends by loading export patents and updating
        /// lblErrorUbicacionFinal.
        /// </summary>
        private void ValUbicacionFinal(int idLocation)
        {
            if (txtUbicacionFinal.Value.Trim() == string.Empty && idLocation <= 0)
            {
                custError.ErrorMessage = LocRM.GetString("NoUbicReq");
                custError.IsValid = false;
            }
            else
            {
                string Emisor = string.Empty;
                int IdClient = int.MinValue;
                // The parent-entity filter comes only from this query parameter. The parse is not
                // wrapped in try/catch, so a non-numeric value throws out of the method.
                if (Request.QueryString["IdEntidadPadreUbicacion"] != null && Request.QueryString["IdEntidadPadreUbicacion"].ToString().Trim() != "")
                    IdClient = int.Parse(Request.QueryString["IdEntidadPadreUbicacion"].ToString().Trim());

                // The current user name filters the search only for the "ADMUBIC" profile with
                // rbtnRecibir checked; there is no session-type switch here.
                if (txtPerfil.Value == "ADMUBIC" && rbtnRecibir.Checked)
                    Emisor = User.Identity.Name;
                DataTable tblLocationSearch;

                if (idLocation > 0)
                {
                    tblLocationSearch = clsUbicacion.BuscarUbicaciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), idLocation, Emisor, IdClient, Session["culture"].ToString()).Tables[0];
                }
                else
                {
                    tblLocationSearch = clsUbicacion.BuscarUbicaciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), txtUbicacionFinal.Value, Emisor, IdClient, Session["culture"].ToString()).Tables[0];
                }

                // The row count decides the outcome: 0 is an error, 1 is taken directly, and
                // anything more lets the user pick in the popup.
                switch (tblLocationSearch.Rows.Count)
                {
                    case 0:
                        custError.ErrorMessage = LocRM.GetString("NoUbicNoExiste");
                        custError.IsValid = false;
                        break;
                    case 1:
                        if (UbicacionValida("R", tblLocationSearch.Rows[0]["IdUbicacion"].ToString()))
                        {
                            DataTable tblLlenarFinal = (DataTable)this.ViewState["tblUbicacionFinal"];
                            DataRow c;
                            // The final location is kept as one row. An existing single row is
                            // overwritten in place; otherwise a new row is created, and it is
                            // added below only when the table is empty.
                            if (tblLlenarFinal.Rows.Count == 1)
                                c = tblLlenarFinal.Rows[0];
                            else

                                c = tblLlenarFinal.NewRow();
                            c["NumeroEntidad"] = tblLocationSearch.Rows[0]["NumeroEntidad"];
                            c["RazonSocial"] = tblLocationSearch.Rows[0]["RazonSocial"];
                            c["NumeroUbicacion"] = tblLocationSearch.Rows[0]["NumeroUbicacion"];
                            c["Descripcion"] = tblLocationSearch.Rows[0]["Descripcion"];
                            c["Domicilio"] = tblLocationSearch.Rows[0]["Domicilio"];
                            c["CP"] = tblLocationSearch.Rows[0]["CP"];
                            c["Ciudad"] = tblLocationSearch.Rows[0]["Ciudad"];
                            c["Estado"] = tblLocationSearch.Rows[0]["Estado"];
                            c["Pais"] = tblLocationSearch.Rows[0]["Pais"];
                            c["IdEntidad"] = tblLocationSearch.Rows[0]["IdEntidad"];
                            c["IdUbicacion"] = tblLocationSearch.Rows[0]["IdUbicacion"];
                            c["TipoEntidad"] = tblLocationSearch.Rows[0]["TipoEntidad"];

                            // Adding only when the table is empty keeps the one-row shape, because
                            // an overwritten row is already in the table.
                            if (tblLlenarFinal.Rows.Count == 0)
                                tblLlenarFinal.Rows.Add(c);

                            tblUbicacionFinal.Visible = tblLlenarFinal.Rows.Count > 0;
                            grdUbicacionFinal.Visible = true;
                            grdUbicacionFinal.DataSource = tblLlenarFinal;
                            grdUbicacionFinal.DataBind();
                            // Writes the table back to ViewState so the chosen final location
                            // survives postbacks.
                            this.ViewState["tblUbicacionFinal"] = tblLlenarFinal;
                            txtUbicacionFinal.Value = string.Empty;

                            // Now that a destination exists, the route button is shown and its
                            // onclick rebuilt to carry the new destination id.
                            btnRuta.Visible = true;
                            ActualizaScriptRuta();

                        }
                        break;
                    default:
                        // The typed number is placed directly in the popup URL, and
                        // "DesplegarUbicacionFinal" is passed as the function name. The box is
                        // then cleared, so the choice made in the popup drives the next step.
                        ScriptManager.RegisterStartupScript(this.FindControl("udpDivGeneral") as UpdatePanel, this.GetType(), "me",
                               "javascript:window.open('ConsultarUbicaciones.aspx?Numero=" + txtUbicacionFinal.Value + "&Funcion=DesplegarUbicacionFinal','ConsultarUbicaciones','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                        txtUbicacionFinal.Value = string.Empty;

                        break;
                }
            }
            //Consultar patentes de exportación de la ubicación final
            if (grdUbicacionFinal.Items.Count > 0 && trPatentes.Visible)
            {
                // Cell 10 of the first final-location row is parsed as the entity id for the
                // export-patent lookup, in the session culture.
                DataTable tblPatentes = clsEntidad.ConsultarPatentesXEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(grdUbicacionFinal.Items[0].Cells[10].Text.Trim()), true, Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbPatentesExportacion, tblPatentes, "Nombre", "IdPatente", true);
            }
            // Shows the error label for any invalid custError state, whichever branch set it.
            lblErrorUbicacionFinal.Visible = !custError.IsValid;
        }
        #endregion

        #region restriccionSelectContactEmisor
        /// <summary>
        /// Hides and disables the shipper contact combo and its label when the user lacks role
        /// "1294"; users who have it keep the current state.
        /// </summary>
        public void restriccionSelectContactEmisor()
        {
            if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1294"))
            {
                cmbContactoEmisor.Enabled = false;
                cmbContactoEmisor.Visible = false;
                lblContactoEmisor.Visible = false;
            }
        }
        #endregion

        #region restriccionSelectContactReceptor
        /// <summary>
        /// Same role "1294" check as for the shipper contact, applied to the receiver contact combo
        /// and its label.
        /// </summary>
        public void restriccionSelectContactReceptor()
        {
            if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1294"))
            {
                cmbContactoReceptor.Enabled = false;
                cmbContactoReceptor.Visible = false;
                lblContactoReceptor.Visible = false;
            }
        }
        #endregion

        #region restriccionCustomBrokerInformation
        /// <summary>
        /// Without role "1295", hides the export patent, customs office and import patent combos
        /// and their labels, and disables btnCartaInstrucciones.
        /// </summary>
        public void restriccionCustomBrokerInformation()
        {
            if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1295"))
            {
                cmbPatentesExportacion.Enabled = false;
                cmbPatentesExportacion.Visible = false;
                cmbAduanasExportacion.Enabled = false;
                cmbAduanasExportacion.Visible = false;
                cmbPatentesImportacion.Enabled = false;
                cmbPatentesImportacion.Visible = false;
                lblPatentesExportacion.Visible =false;
                lblAduanasExportacion.Visible = false;
                lblPatentesImportacion.Visible = false;
                btnCartaInstrucciones.Disabled = true;
            }
        }
        #endregion

        #region TipoEntidad
        /// <summary>
        /// Regresa el Tipo de Entidad
        /// </summary>
        /// <param name="tipoEntidad">Tipo de Entidad</param>
        /// <returns>Descripción del Tipo de Entidad</returns>
        public string TipoEntidad(object tipoEntidad)
        {
            // Maps a one-letter code to a localized label; unknown codes give an empty string. A
            // null passes the cast and also returns empty, while a non-string object such as
            // DBNull makes the cast throw.
            switch ((string)tipoEntidad)
            {
                case "A":
                    return LocRM.GetString("AgenteAduanal");
                case "M":
                    return LocRM.GetString("Almacen");
                case "L":
                    return LocRM.GetString("Cliente");
                case "P":
                    return LocRM.GetString("Proveedor");
                case "C":
                    return LocRM.GetString("Compania");
                case "T":
                    return LocRM.GetString("Trasportista");
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region ActualizaScriptRuta
        /// <summary>
        /// Builds the onclick of btnRuta to open ConsultarRutasLogisticas with txtIdRutaNueva as
        /// the return control, the ClientID of the refresh button and the transport type. Origin
        /// and destination come from cell 11 of the first shipper and final-location rows. An empty
        /// grid leaves its parameter blank, for example
        /// "&amp;IdUbicacionOrigen=&amp;IdUbicacionDestino=17".
        /// </summary>
        private void ActualizaScriptRuta()
        {
            try
            {
                // FindControl("btnRefreshRoute") is cast and used directly. Only the validation
                // exception is caught below, so other failures propagate.
                string eventoScript = "window.open('ConsultarRutasLogisticas.aspx?BL=1&CtlRetorno=txtIdRutaNueva&controlClientId=" + ((Button)this.FindControl("btnRefreshRoute")).ClientID + "&Opcion=Consultar&IdTipoTransporte=" + this.txtTipoTransporte.Value;
                eventoScript += "&IdUbicacionOrigen=";
                if (grdEmbarcadores.Items.Count > 0)
                    eventoScript += grdEmbarcadores.Items[0].Cells[11].Text;
                eventoScript += "&IdUbicacionDestino=";
                if (grdUbicacionFinal.Items.Count > 0)
                    eventoScript += grdUbicacionFinal.Items[0].Cells[11].Text;
                eventoScript += "','RutaLogistica', 'width=900, heigth=600, location = no, menubar=no, status=no, toolbar=no, scrollbars=yes, resizable=yes');";
                btnRuta.Attributes.Add("onclick", eventoScript);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion

        #region DesplegarUbicacionDefault
        /// <summary>
        /// Pre-fills the locations when the page opens. With IdCargoRelease, all three tables come
        /// from the cargo release. Otherwise a location search fills the shipper, or the receiver
        /// and final location, and an IdCliente parameter then adds a receiver through
        /// ValUbicacionRec.
        /// </summary>
        private void DesplegarUbicacionDefault()
        {
            try
            {
                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    // Only the part before the first '|' is used as the cargo-release id; for
                    // example "15|7" gives 15.
                    string[] paramsIdCargoRelease = Request.QueryString["IdCargoRelease"].ToString().Split('|');
                    string idCargoRelease = paramsIdCargoRelease[0];
                    DataSet dsInfoUbicacion = clsDocumentoTransporte.ConsultarDatosBLCargoRelease(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(idCargoRelease));
                    // Tables 0, 1 and 2 of the dataset replace the shipper, receiver and
                    // final-location ViewState tables outright, rather than adding to them.
                    this.ViewState["tblEmbarcadores"] = dsInfoUbicacion.Tables[0];
                    grdEmbarcadores.DataSource = dsInfoUbicacion.Tables[0];
                    grdEmbarcadores.DataBind();
                    tblEmbarcadores.Visible = grdEmbarcadores.Visible = dsInfoUbicacion.Tables[0].Rows.Count > 0;

                    this.ViewState["tblReceptores"] = dsInfoUbicacion.Tables[1];
                    grdReceptores.DataSource = dsInfoUbicacion.Tables[1];
                    grdReceptores.DataBind();
                    tblReceptores.Visible = grdReceptores.Visible = dsInfoUbicacion.Tables[1].Rows.Count > 0;

                    this.ViewState["tblUbicacionFinal"] = dsInfoUbicacion.Tables[2];
                    grdUbicacionFinal.DataSource = dsInfoUbicacion.Tables[2];
                    grdUbicacionFinal.DataBind();
                    tblUbicacionFinal.Visible = grdUbicacionFinal.Visible = dsInfoUbicacion.Tables[2].Rows.Count > 0;

                    ActualizaInformacion();

                    // The route button is always shown in this branch, even if the final-location
                    // table came back empty.
                    btnRuta.Visible = true;
                    ActualizaScriptRuta();
                    if (grdReceptores.Items.Count > 0)
                    {
                        txtIdUbicacionReceptor.Value = grdReceptores.Items[0].Cells[11].Text;
                    }
                    // Expects the cargo release to return at least one shipper row, since Items[0]
                    // is read without the count check used for receivers just above.
                    txtIdUbicacionEmbarcador.Value = grdEmbarcadores.Items[0].Cells[11].Text;

                    
                }
                else
                {
                    string Sender = string.Empty;
                    int IdEntity = int.MinValue;
                    // Session types "T", "C", "2" and "A" search with no user or entity filter.
                    // Other types filter by the current user under the "ADMUBIC" profile, and by
                    // the session entity otherwise.
                    switch (Session["Tipo"].ToString())
                    {
                        case "T":
                        case "C":
                        case "2":
                        case "A":
                            break;
                        default:
                            if (txtPerfil.Value == "ADMUBIC")
                            {
                                Sender = User.Identity.Name;
                            }
                            else
                            { //Do not filter by user
                                IdEntity = int.Parse(Session["IdEntidad"].ToString());
                            }
                            break;
                    }
                    // IdProveedor overrides whatever entity filter the session type chose.
                    if (Request.QueryString["IdProveedor"] != null)
                        IdEntity = int.Parse(Request.QueryString["IdProveedor"].ToString().Trim());

                    // "CTA".Contains matches the single letters C, T and A, and also an empty
                    // type. Such users with neither IdCliente nor IdProveedor return here, which
                    // skips the receiver pre-fill as well.
                    if ("CTA".Contains(Session["Tipo"].ToString()) && Request.QueryString["IdCliente"] == null && Request.QueryString["IdProveedor"] == null)
                        return;

                    DataTable tblBuscar;

                    // With IdUbicacionEmb the location is read by id. That result's country column
                    // is NombrePais, which is why the copy below switches columns.
                    if (Request.QueryString["IdUbicacionEmb"] != null)
                        tblBuscar = clsUbicacion.ConsultarUbicacionXId(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdUbicacionEmb"].ToString()), Session["culture"].ToString()).Tables[0];
                    else
                        tblBuscar = clsUbicacion.BuscarUbicaciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), IdEntity, Sender, Session["culture"].ToString()).Tables[0];

                    // Exactly one match is placed automatically. Zero matches do nothing, and more
                    // than one opens the popup in the else branch.
                    if (tblBuscar.Rows.Count == 1)
                    {
                        // The match becomes the shipper unless the profile is "ADMUBIC" with
                        // rbtnEmbarcar unchecked, in which case it becomes the receiver.
                        if (txtPerfil.Value != "ADMUBIC" || rbtnEmbarcar.Checked)
                        {
                            DataTable tblGridEmb = (DataTable)this.ViewState["tblEmbarcadores"];
                            DataRow a = tblGridEmb.NewRow();
                            a["NumeroEntidad"] = tblBuscar.Rows[0]["NumeroEntidad"];
                            a["RazonSocial"] = tblBuscar.Rows[0]["RazonSocial"];
                            a["NumeroUbicacion"] = tblBuscar.Rows[0]["NumeroUbicacion"];
                            a["Descripcion"] = tblBuscar.Rows[0]["Descripcion"];
                            a["Domicilio"] = tblBuscar.Rows[0]["Domicilio"];
                            a["CP"] = tblBuscar.Rows[0]["CP"];
                            a["Ciudad"] = tblBuscar.Rows[0]["Ciudad"];
                            a["Estado"] = tblBuscar.Rows[0]["Estado"];
                            if (Request.QueryString["IdUbicacionEmb"] != null)
                                a["Pais"] = tblBuscar.Rows[0]["NombrePais"];
                            else
                                a["Pais"] = tblBuscar.Rows[0]["Pais"];
                            a["IdEntidad"] = tblBuscar.Rows[0]["IdEntidad"];
                            a["IdUbicacion"] = tblBuscar.Rows[0]["IdUbicacion"];
                            a["TipoEntidad"] = tblBuscar.Rows[0]["TipoEntidad"];
                            tblGridEmb.Rows.Add(a);
                            this.ViewState["tblEmbarcadores"] = tblGridEmb;
                            grdEmbarcadores.DataSource = tblGridEmb;
                            grdEmbarcadores.DataBind();
                            tblEmbarcadores.Visible = grdEmbarcadores.Visible = tblGridEmb.Rows.Count > 0;
                            // Stores cell 11 of the first shipper row in the hidden shipper field.
                            txtIdUbicacionEmbarcador.Value = grdEmbarcadores.Items[0].Cells[11].Text;
                        }
                        else
                        {
                            DataTable tblGrid = (DataTable)this.ViewState["tblReceptores"];
                            DataRow a = tblGrid.NewRow();
                            a["NumeroEntidad"] = tblBuscar.Rows[0]["NumeroEntidad"];
                            a["RazonSocial"] = tblBuscar.Rows[0]["RazonSocial"];
                            a["NumeroUbicacion"] = tblBuscar.Rows[0]["NumeroUbicacion"];
                            a["Descripcion"] = tblBuscar.Rows[0]["Descripcion"];
                            a["Domicilio"] = tblBuscar.Rows[0]["Domicilio"];
                            a["CP"] = tblBuscar.Rows[0]["CP"];
                            a["Ciudad"] = tblBuscar.Rows[0]["Ciudad"];
                            a["Estado"] = tblBuscar.Rows[0]["Estado"];
                            a["Pais"] = tblBuscar.Rows[0]["Pais"];
                            a["IdEntidad"] = tblBuscar.Rows[0]["IdEntidad"];
                            a["IdUbicacion"] = tblBuscar.Rows[0]["IdUbicacion"];
                            a["TipoEntidad"] = tblBuscar.Rows[0]["TipoEntidad"];
                            tblGrid.Rows.Add(a);
                            this.ViewState["tblReceptores"] = tblGrid;
                            grdReceptores.DataSource = tblGrid;
                            grdReceptores.DataBind();
                            tblReceptores.Visible = grdReceptores.Visible = tblGrid.Rows.Count > 0;

                            // The same DataTable instance is stored under both the receiver and
                            // final-location keys and bound to both grids, so one match fills both
                            // roles.
                            this.ViewState["tblUbicacionFinal"] = tblGrid;
                            grdUbicacionFinal.DataSource = tblGrid;
                            grdUbicacionFinal.DataBind();
                            tblUbicacionFinal.Visible = grdUbicacionFinal.Visible = tblGrid.Rows.Count > 0;
                            txtIdUbicacionReceptor.Value = grdReceptores.Items[0].Cells[11].Text;
                        }
                        // Refreshes the route script after either branch, so the new origin or
                        // destination is included.
                        ActualizaInformacion();
                        ActualizaScriptRuta();
                    }
                    else
                        if (tblBuscar.Rows.Count > 1)
                        {
                            // IdEntity goes into the popup URL as is; when no entity filter was
                            // set it is int.MinValue, giving "&IdEntidadP=-2147483648".
                            ScriptManager.RegisterStartupScript(this.FindControl("udpDivGeneral") as UpdatePanel, this.GetType(), "me",
                                "javascript:window.open('ConsultarUbicaciones.aspx?Numero=" + txtUbicacionEmb.Value + "&IdEntidadP=" + IdEntity + "&Funcion=DesplegarUbicacionEmb','ConsultarUbicaciones','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                            txtUbicacionEmb.Value = string.Empty;
                        }

                    //------receptor
                    try
                    {
                        // The receiver pre-fill runs only with IdCliente. Any exception here,
                        // including one from ValUbicacionRec, is swallowed by the empty catch
                        // below.
                        if (Request.QueryString["IdCliente"] != null)
                        {
                            DataTable tblReceptorR = clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCliente"].ToString().Trim()), true).Tables[0];
                            if (Request.QueryString["IdUbicacionRec"] == null)
                            {
                                if (tblReceptorR.Rows.Count > 0)
                                {
                                    // Without IdUbicacionRec, the client's first location number
                                    // is used, unless UbicacionReceptor supplies a non-empty
                                    // value.
                                    txtUbicacionRec.Value = tblReceptorR.Rows[0]["NumeroUbicacion"].ToString().Trim();

                                    if (Request.QueryString["UbicacionReceptor"] != null && Request.QueryString["UbicacionReceptor"].ToString() != "")
                                        txtUbicacionRec.Value = Request.QueryString["UbicacionReceptor"].ToString().Trim();

                                    // Passing -1 makes ValUbicacionRec search by the text just
                                    // placed in txtUbicacionRec.
                                    ValUbicacionRec(-1);
                                }
                            }
                            else
                            {
                                // With IdUbicacionRec, the location number comes from the first
                                // row of the id lookup. An empty result throws and is swallowed,
                                // leaving no receiver.
                                DataTable tblUbicacionValida = clsUbicacion.ConsultarUbicacionXId(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdUbicacionRec"].ToString()), Session["culture"].ToString()).Tables[0];
                                txtUbicacionRec.Value = tblUbicacionValida.Rows[0]["NumeroUbicacion"].ToString().Trim();

                                ValUbicacionRec(-1);

                            }
                        }
                    }
                    catch
                    { }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions from the outer block reach here; others propagate.
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }
        #endregion

        #region SeleccionarPatentesExportacion
        /// <summary>
        /// A selected value of "-1" clears the customs office combo. Any other value is parsed as
        /// the patent id, and that patent's customs offices are loaded in the session culture.
        /// </summary>
        private void SeleccionarPatentesExportacion()
        {
            if (cmbPatentesExportacion.SelectedValue != "-1")
            {
                DataTable tblAduanas = clsEntidad.ConsultarAduanasXPatente(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(cmbPatentesExportacion.SelectedValue), Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbAduanasExportacion, tblAduanas, "Nombre", "IdAduana", true);
            }
            else
                LimpiarCombo(cmbAduanasExportacion);
        }
        #endregion

        #region MostrarOpcionStatusRuta
        /// <summary>
        /// Muestra la opcion de Aceptar o Rechazar la Ruta Logistica
        /// </summary>
        /// <param name="status"></param>
        private void MostrarOpcionStatusRuta(bool status)
        {
            // Accepted shows black "LogisticRouteAccepted" text, a reject button and hdnStatusRuta
            // "0". Rejected shows red "LogisticRouteDenied" text, an accept button and "1".
            if (status) //Aceptado
            {
                this.btnStatusRuta.Text = this.LocRM.GetString("LogisticRouteReject");
                this.lblStatusRuta.Text = this.LocRM.GetString("LogisticRouteAccepted");
                this.hdnStatusRuta.Value = "0";
                this.lblStatusRuta.ForeColor = Color.Black;
            }
            else //Rechazado
            {
                this.btnStatusRuta.Text = this.LocRM.GetString("LogisticRouteAccept");
                this.lblStatusRuta.ForeColor = Color.Red;
                this.lblStatusRuta.Text = this.LocRM.GetString("LogisticRouteDenied");
                this.hdnStatusRuta.Value = "1";
            }
        }
        #endregion

        #region CargarAnexos
        /// <summary>
        /// Fills cbo with the annexes of the catalog service idServicio, headed by a "(------)"
        /// entry with IdCatalog -1. A -1 service returns before touching the combo. An unknown
        /// service leaves only the "(------)" entry.
        /// </summary>
        private void CargarAnexos(DropDownList cbo, int idServicio, int idAnexo)
        {
            if (idServicio == -1)//Sin Servicio Especificado
                return;

            LoginInfo objLogin = new LoginInfo();
            objLogin.IdCompany = int.Parse(Session["IdCompania"].ToString());
            objLogin.Culture = Session["culture"].ToString();
            objLogin.Login = Session["Login"].ToString();

            CatalogFinder objFinder = new CatalogFinder();
            objFinder.IdCatalog = idServicio;

            CatServiceBLL objCatalog = new CatServiceBLL(objLogin);

            // Only the first returned service is used; its AnnexType selects the annexes.
            IList<CatService> lstServices = objCatalog.Select(objFinder);
            IList<CatAnnexe> lstAnexos = new List<CatAnnexe>();
            if (lstServices.Count > 0)
            {
                // The same finder is reused for the annex query with IdCatalog -1, active only, in
                // the login culture.
                objFinder.IdCatalog = -1;
                objFinder.Activo = true;
                objFinder.Culture = objLogin.Culture;
                objFinder.AnnexType = lstServices[0].AnnexType; ;
                CatAnnexeBLL objAnnex = new CatAnnexeBLL(objLogin);
                lstAnexos = objAnnex.Select(objFinder);
            }
            CatAnnexe objAnexoDefault = new CatAnnexe();
            objAnexoDefault.IdCatalog = -1;
            objAnexoDefault.Name = "(------)";
            lstAnexos.Insert(0, objAnexoDefault);
            cbo.DataSource = lstAnexos;
            // SelectedValue is set before DataBind so the "(------)" entry with value -1 ends up
            // selected.
            cbo.SelectedValue = Convert.ToString(-1);
            cbo.DataBind();
        }
        #endregion

        #region dtTiposCargo

        /// <summary>
        /// Builds the Clave/Nombre table for the charge-type dropdown, which always starts with
        /// "T". For tipoPago "F" it adds "Q", giving two rows; for any other value, null included,
        /// it adds "P" and "C", giving three rows.
        /// </summary>
        public DataTable dtTiposCargo(string tipoPago)
        {
            DataTable dt = new DataTable();
            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Clave";
            dt.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Nombre";
            dt.Columns.Add(col);

            try
            {
                DataRow row = dt.NewRow();
                row["Clave"] = "T";
                row["Nombre"] = LocRM.GetString("Total");
                dt.Rows.Add(row);
                if (tipoPago == "F")
                {
                    row = dt.NewRow();
                    row["Clave"] = "Q";
                    row["Nombre"] = LocRM.GetString("Tabulador");
                    dt.Rows.Add(row);
                }
                else
                {
                    row = dt.NewRow();
                    row["Clave"] = "P";
                    row["Nombre"] = "%";
                    dt.Rows.Add(row);
                    row = dt.NewRow();
                    row["Clave"] = "C";
                    row["Nombre"] = LocRM.GetString("PorDistancia");
                    dt.Rows.Add(row);
                }

            }
            catch (Exception ex)
            {
                // A failure is reported through custError with an error image prefixed to the
                // message, and the partly filled table is still returned.
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + ex.Message;
                custError.IsValid = false;
            }
            return dt;
        }
        #endregion

        #region CurrentEquipment
        /// <summary>
        /// Builds the idEquipment/EquipmentName table for the equipment dropdown, headed by a "-1"
        /// "(------)" row, then one row per grdEquipos item the session type may see. Visibility is
        /// decided by cell 16.
        /// </summary>
        public DataTable CurrentEquipment()
        {
            DataTable dt = new DataTable();
            DataColumn col = new DataColumn();

            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "idEquipment";
            dt.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "EquipmentName";
            dt.Columns.Add(col);

            //First Line "------"
            DataRow row = dt.NewRow();
            row["idEquipment"] = "-1";
            row["EquipmentName"] = "(------)";
            dt.Rows.Add(row);
            row = dt.NewRow();

            //Other Lines
            foreach (DataGridItem dgrow in grdEquipos.Items)
            {
                // Type "P" sees "P" items, and type "C" sees "C" items plus "P" items with role
                // "1092". Types "T" and "2" see all items; any other type gets only the header
                // row.
                if ((Session["Tipo"].ToString() == "P" && dgrow.Cells[16].Text.Trim() == "P")
                    || (Session["Tipo"].ToString() == "C" && dgrow.Cells[16].Text.Trim() == "C")
                    || (Session["Tipo"].ToString() == "C" && dgrow.Cells[16].Text.Trim() == "P" && new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1092"))
                    || Session["Tipo"].ToString() == "T"
                    || Session["Tipo"].ToString() == "2")
                {
                    row = dt.NewRow();
                    // Cells 1 and 3 of the grid row supply the id and the display name.
                    row["idEquipment"] = dgrow.Cells[1].Text;
                    row["EquipmentName"] = dgrow.Cells[3].Text;
                    dt.Rows.Add(row);
                    row = dt.NewRow();
                }
            }
            return dt;
        }
        #endregion

    }
}
