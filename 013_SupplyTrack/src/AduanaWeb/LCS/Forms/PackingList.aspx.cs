/*
 * Keeps the shipper, receiver and final-location tables of a packing-list page in ViewState and
 * rebinds their grids from those tables after every change. Default locations come either from a
 * cargo release named in the query string or from a location search driven by the user's profile,
 * the session company and an entity id. A single match is appended to a table at once, while
 * several matches open a search popup. Grid events remove checked locations, load a selected
 * equipment row into the edit fields, build order tables and ask for confirmation before deleting.
 * Reception is routed to WMS or YMS pages, and every handler shows a
 * SupplyTrackValidationException through custError.
 */
namespace SupplyTrack.Formas
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Drawing;
    using System.Resources;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Obout.Grid;
    using MELTEMEX.SupplyTrack.Clases;
    using SupplyTrack.Utilerias;
    using SupplyTrack.BLL;
    using SupplyTrack.DAL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using SupplyTrack.ExceptionManagement;
    using System.Text;

    public partial class PackingList : SupplyTrackPage
    {
        # region METODOS

        /// <summary>
        /// Fills the location grids in one of two ways. With IdCargoRelease in the query string,
        /// the dataset must carry at least three tables, in the order shippers, receivers, final
        /// locations. Without it, at most one searched location is appended to tblEmbarcadores or
        /// tblReceptores. That branch casts those ViewState entries back and calls NewRow on them,
        /// so they must already hold tables with the columns copied below.
        /// </summary>
        private void DesplegarUbicacionDefault()
        {
            try
            {
                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    System.Data.DataSet dtsEstructuraBL = clsDocumentoTransporte.ConsultarDatosBLCargoRelease(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCargoRelease"].ToString()));

                    // Each table is put in ViewState before binding, so later postbacks such as
                    // row deletion or an appended default edit the same rows. Each grid is hidden
                    // while its table has no rows.
                    ViewState["tblEmbarcadores"] = dtsEstructuraBL.Tables[0];

                    grdEmbarcadores.DataSource = dtsEstructuraBL.Tables[0];

                    grdEmbarcadores.DataBind();

                    grdEmbarcadores.Visible = (dtsEstructuraBL.Tables[0].Rows.Count > 0);

                    ViewState["tblReceptores"] = dtsEstructuraBL.Tables[1];

                    grdReceptores.DataSource = dtsEstructuraBL.Tables[1];
                    grdReceptores.DataBind();

                    grdReceptores.Visible = (dtsEstructuraBL.Tables[1].Rows.Count > 0);

                    ViewState["tblUbicacionFinal"] = dtsEstructuraBL.Tables[2];

                    grdUbicacionFinal.DataSource = dtsEstructuraBL.Tables[2];
                    grdUbicacionFinal.DataBind();

                    grdUbicacionFinal.Visible = (dtsEstructuraBL.Tables[2].Rows.Count > 0);

                    // The information refresh, the route button and the route script run only
                    // after all three tables are in ViewState.
                    ActualizaInformacion();
                    btnRuta.Visible = true;
                    ActualizaScriptRuta();
                }
                else
                {
                    // Perfil stays empty and IdEntidad stays int.MinValue unless the switch
                    // changes them. ADMUBIC searches by the login name, C, T and A search with
                    // neither, and any other profile uses the session's IdEntidad.
                    string Perfil = string.Empty;

                    int IdEntidad = int.MinValue;
                    switch (txtPerfil.Value)
                    {
                        case "ADMUBIC":
                            Perfil    =     this.User.Identity.Name;
                            break;
                        case "C":
                        case "T":
                        case "A":
                            break;
                        default :
                            // For profiles other than ADMUBIC, C, T and A, Session["IdEntidad"]
                            // must hold an integer, or int.Parse throws here.
                            IdEntidad = int.Parse(Session["IdEntidad"].ToString());
                            break;
                    }

                    // An IdProveedor query value overrides the entity chosen by the profile. For
                    // example, a profile using session entity 7 with IdProveedor=12 searches with
                    // 12.
                    if (Request.QueryString["IdProveedor"] != null)
                        IdEntidad = int.Parse(Request.QueryString["IdProveedor"].ToString().Trim());

                    // string.Contains is a substring test, so the profiles C, T and A match (as
                    // would CT, TA or CTA). For those profiles nothing is defaulted unless the
                    // query string brings a client or a supplier id.
                    if( ("CTA".Contains(txtPerfil.Value)) && (Request.QueryString["IdCliente"] == null && Request.QueryString["IdProveedor"] == null) )
                        return;

                    DataTable dtUbicaciones;
                    // An IdUbicacionEmb query value fetches that one location by id. Otherwise the
                    // search uses the session company, the entity and profile chosen above, and
                    // the session culture.
                    if (Request.QueryString["IdUbicacionEmb"] != null)
                        dtUbicaciones = clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdUbicacionEmb"].ToString()), Session["culture"].ToString()).Tables[0];
                    else
                        dtUbicaciones = clsUbicacion.BuscarUbicaciones(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), IdEntidad, Perfil, Session["culture"].ToString()).Tables[0];

                    // Only an exact single match is appended automatically. Zero matches add
                    // nothing and leave every grid as it was.
                    if( dtUbicaciones.Rows.Count == 1 )
                    {
                        // Users with a profile other than ADMUBIC always get the match as a
                        // shipper. ADMUBIC users get it as a shipper only when rbtnEmbarcar is
                        // checked, and as a receiver otherwise.
                        if( txtPerfil.Value != "ADMUBIC" || rbtnEmbarcar.Checked )
                        {
                            DataTable dtEmbarcadores = (DataTable)ViewState["tblEmbarcadores"];

                            // NewRow builds a row with the stored table's schema, so every column
                            // assigned below must already exist in that table.
                            DataRow drNewEmbarcador = dtEmbarcadores.NewRow();

                            drNewEmbarcador["NumeroEntidad"]  =  dtUbicaciones.Rows[0]["NumeroEntidad"];
                            drNewEmbarcador["RazonSocial"]    =  dtUbicaciones.Rows[0]["RazonSocial"];
                            drNewEmbarcador["NumeroUbicacion"]=  dtUbicaciones.Rows[0]["NumeroUbicacion"];
                            drNewEmbarcador["Descripcion"]    =  dtUbicaciones.Rows[0]["Descripcion"];
                            drNewEmbarcador["Domicilio"]      =  dtUbicaciones.Rows[0]["Domicilio"];
                            drNewEmbarcador["CP"]             =  dtUbicaciones.Rows[0]["CP"];
                            drNewEmbarcador["Ciudad"]         =  dtUbicaciones.Rows[0]["Ciudad"];
                            drNewEmbarcador["Estado"]         =  dtUbicaciones.Rows[0]["Estado"];
                            // The lookup by id returns the country under NombrePais and the search
                            // returns it under Pais. The source column therefore follows the same
                            // query test that chose the lookup.
                            if (Request.QueryString["IdUbicacionEmb"] != null)
                                drNewEmbarcador["Pais"] =  dtUbicaciones.Rows[0]["NombrePais"];
                            else
                                drNewEmbarcador["Pais"] =  dtUbicaciones.Rows[0]["Pais"];

                            drNewEmbarcador["IdEntidad"]      =  dtUbicaciones.Rows[0]["IdEntidad"];
                            drNewEmbarcador["IdUbicacion"]    =  dtUbicaciones.Rows[0]["IdUbicacion"];
                            drNewEmbarcador["TipoEntidad"]    =  dtUbicaciones.Rows[0]["TipoEntidad"];

                            // Rows are not checked for duplicates. Running this again for the same
                            // location adds a second row with the same IdUbicacion.
                            dtEmbarcadores.Rows.Add(drNewEmbarcador);

                            ViewState["tblEmbarcadores"] = dtEmbarcadores;

                            grdEmbarcadores.DataSource = dtEmbarcadores;
                            grdEmbarcadores.DataBind();

                            grdEmbarcadores.Visible = (dtEmbarcadores.Rows.Count > 0);
                        }
                        else
                        {
                            DataTable dtReceptores = (DataTable)ViewState["tblReceptores"];

                            // The receiver row takes the same columns as the shipper row, with the
                            // country always read from Pais.
                            DataRow drNewReceptor = dtReceptores.NewRow();

                            drNewReceptor["NumeroEntidad"]  =  dtUbicaciones.Rows[0]["NumeroEntidad"];
                            drNewReceptor["RazonSocial"]    =  dtUbicaciones.Rows[0]["RazonSocial"];
                            drNewReceptor["NumeroUbicacion"]=  dtUbicaciones.Rows[0]["NumeroUbicacion"];
                            drNewReceptor["Descripcion"]    =  dtUbicaciones.Rows[0]["Descripcion"];
                            drNewReceptor["Domicilio"]      =  dtUbicaciones.Rows[0]["Domicilio"];
                            drNewReceptor["CP"]             =  dtUbicaciones.Rows[0]["CP"];
                            drNewReceptor["Ciudad"]         =  dtUbicaciones.Rows[0]["Ciudad"];
                            drNewReceptor["Estado"]         =  dtUbicaciones.Rows[0]["Estado"];
                            drNewReceptor["Pais"]           =  dtUbicaciones.Rows[0]["Pais"];
                            drNewReceptor["IdEntidad"]      =  dtUbicaciones.Rows[0]["IdEntidad"];
                            drNewReceptor["IdUbicacion"]    =  dtUbicaciones.Rows[0]["IdUbicacion"];
                            drNewReceptor["TipoEntidad"]    =  dtUbicaciones.Rows[0]["TipoEntidad"];

                            dtReceptores.Rows.Add(drNewReceptor);

                            ViewState["tblReceptores"] = dtReceptores;

                            grdReceptores.DataSource = dtReceptores;
                            grdReceptores.DataBind();

                            grdReceptores.Visible = (dtReceptores.Rows.Count > 0);

                            // The final-location entry and grid receive the same DataTable
                            // instance as the receivers. Within this request, a change made
                            // through one of them shows in the other.
                            ViewState["tblUbicacionFinal"] = dtReceptores;

                            grdUbicacionFinal.DataSource = dtReceptores;
                            grdUbicacionFinal.DataBind();

                            grdUbicacionFinal.Visible = (dtReceptores.Rows.Count > 0);
                        }

                        // Both branches end with the same information and route refresh, so the
                        // new row is reflected whichever table received it.
                        ActualizaInformacion();
                        ActualizaScriptRuta();
                    }
                    else if (dtUbicaciones.Rows.Count > 1)
                    {
                        // With several matches, a popup lists them. It receives the typed location
                        // number, the entity id and the function name DesplegarUbicacionEmb, and
                        // the typed number is then cleared.
                        ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:window.open('ConsultarUbicaciones.aspx?Numero=" + txtUbicacionEmb.Value + "&IdEntidadP=" + IdEntidad + "&Funcion=DesplegarUbicacionEmb','ConsultarUbicaciones','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');</script>");
                        txtUbicacionEmb.Value = string.Empty;
                    }

                    // The receiver default has its own try whose empty catch swallows any
                    // exception. A bad IdCliente, or a lookup with no rows, stops the defaulting
                    // without any error shown and without affecting the shipper work already done.
                    try
                    {
                        if (Request.QueryString["IdCliente"] != null)
                        {
                            //Asignar la ubicación de recepción con la 1ra de la lista de ubicaciones del cliente:
                            DataTable dtUbicacionesCliente = clsUbicacion.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCliente"].ToString().Trim()), true).Tables[0];

                            // Without IdUbicacionRec, the client's first location is used, but a
                            // non-empty UbicacionReceptor query value replaces it. For example, a
                            // first location "001" and UbicacionReceptor=" 005 " give "005" after
                            // trimming.
                            if ( Request.QueryString["IdUbicacionRec"] == null)
                            {
                                if (dtUbicacionesCliente.Rows.Count > 0)
                                {
                                    txtUbicacionRec.Value = dtUbicacionesCliente.Rows[0]["NumeroUbicacion"].ToString().Trim();

                                    if (Request.QueryString["UbicacionReceptor"] != null && Request.QueryString["UbicacionReceptor"].ToString() != "")
                                        txtUbicacionRec.Value = Request.QueryString["UbicacionReceptor"].ToString().Trim();

                                    // ValUbicacionRec runs only after txtUbicacionRec has been
                                    // given a number. When the client has no locations it is not
                                    // called at all.
                                    ValUbicacionRec();
                                }
                            }
                            else
                            {
                                DataTable dtUbicacionRecepcion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdUbicacionRec"].ToString()), Session["culture"].ToString()).Tables[0];

                                // With IdUbicacionRec, that location's number is used directly. An
                                // empty result throws on Rows[0] and ends up in the silent catch
                                // above.
                                txtUbicacionRec.Value = dtUbicacionRecepcion.Rows[0]["NumeroUbicacion"].ToString().Trim();
                                ValUbicacionRec();
                            }
                        }
                    }
                    catch
                    {
                        //No hago nada..., es para validar si llega del sistema de documentación para asignar la ubicación por default:
                    }
                }
            }
            catch (SupplyTrackValidationException stvex)
            {
                // A validation exception becomes a localized message on custError, and marking the
                // validator invalid makes the page display it. Other exception types are not
                // caught here.
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }

        /// <summary>
        /// Sends the user to a reception page for the document id in txtIdDocumento, which must
        /// parse as an integer. DeterminarRecepcion returns an engine id: 1 leads to the WMS pages
        /// and any other value to the YMS pages. On both paths, exactly one destination location
        /// opens the reception detail for it, and zero or several open the search page.
        /// </summary>
        protected void btnRecepción_Click(object sender, EventArgs e)
        {
            try
            {
                int IdMotorWMS = clsDocumentoTransporte.DeterminarRecepcion(ApplicationSettings.ConnectionString,
                                                                            int.Parse(this.txtIdDocumento.Value.Trim()), Session["culture"].ToString());

                if (IdMotorWMS == 1)
                {
                    System.Data.DataTable dtUbicaciones = clsDocumentoTransporte.ConsultarUbicacionesDestinoXDocumentoTransporte(ApplicationSettings.ConnectionString,
                                                                                                                                int.Parse(this.txtIdDocumento.Value.Trim()),
                                                                                                                                 Session["culture"].ToString(), true);

                    string script = string.Empty;
                    string secondPage = string.Empty;

                    string TrackingNumber = txtIdDocumento.Value.Trim().ToString();

                    // The WMS detail URL carries the location id together with the document id,
                    // passed as IdTrackingNumber.
                    if (dtUbicaciones.Rows.Count.Equals(1))
                        secondPage = "../Web/Forms/Pag_WMSReception.aspx?IdLocation=" + dtUbicaciones.Rows[0]["IdUbicacion"].ToString() + "&IdTrackingNumber=" + TrackingNumber;
                    else
                        secondPage = "../Web/Forms/Pag_SearchWMSReception.aspx";

                    // Passing false lets the current request finish normally instead of being
                    // ended at this call.
                    Response.Redirect(secondPage, false);
                }
                else
                {
                    System.Data.DataTable dtUbicaciones = clsDocumentoTransporte.ConsultarUbicacionesDestinoXDocumentoTransporte(ApplicationSettings.ConnectionString,
                                                                                                                                int.Parse(this.txtIdDocumento.Value.Trim()),
                                                                                                                                 Session["culture"].ToString(), true);
                    string script = string.Empty;

                    //Si la consulta solo devuelve una ubicación se manda directo al detail, sino se manda a la búsqueda:
                    if (dtUbicaciones.Rows.Count.Equals(1))
                        Response.Redirect("~/Web/Forms/Pag_AddYMSReception.aspx?IdLocation=" + dtUbicaciones.Rows[0]["IdUbicacion"].ToString() +
                                          "&IdTransportDocument=" + this.txtIdDocumento.Value.Trim().ToString());

                    // The one-argument Redirect above ends the response, so this line runs only
                    // when the document has zero or several destination locations.
                    Response.Redirect("~/Web/Forms/Pag_SearchYMSReception.aspx");
                }
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }


        /// <summary>
        /// Refreshes the customs list for the export license just chosen, and reports validation
        /// failures through custError.
        /// </summary>
        protected void cmbPatentesExportacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SeleccionarPatentesExportacion();
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }

        /// <summary>
        /// "-1" is the placeholder entry: choosing it empties the customs combo. Any other selected
        /// value must parse as an integer and refills the combo, with Nombre as the text and
        /// IdAduana as the value.
        /// </summary>
        private void SeleccionarPatentesExportacion()
        {
            if( this.cmbPatentesExportacion.SelectedValue != "-1" )
            {
                DataTable dtAduanas = clsEntidad.ConsultarAduanasXPatente(ApplicationSettings.ConnectionString, int.Parse(this.cmbPatentesExportacion.SelectedValue), Session["culture"].ToString()).Tables[0];

                LlenarCombo(this.cmbAduanasExportacion, dtAduanas, "Nombre", "IdAduana", true);
            }
            else
                LimpiarCombo(this.cmbAduanasExportacion);
        }


        /// <summary>
        /// Removes checked shippers. The IdUbicacion text is read from cell 11 of every row whose
        /// chkEliminar in cell 13 is checked, and joined with commas, so ids 4 and 9 give "4,9,".
        /// Both cell indexes follow the grid's column layout, so reordering columns changes what is
        /// read.
        /// </summary>
        protected void grdEmbarcadores_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                if( e.CommandName == "Eliminar")
                {
                    string IdUbicaciones = string.Empty;

                    foreach( System.Web.UI.WebControls.DataGridItem myItem in grdEmbarcadores.Items)
                    {
                        if(((CheckBox)myItem.Cells[13].FindControl("chkEliminar")).Checked)
                            IdUbicaciones += myItem.Cells[11].Text + ",";
                    }

                    //Recorrer el DataTable para borrar los que trae la cadena de IdUbicaciones
                    DataTable dtEmbarcadores = (DataTable)ViewState["tblEmbarcadores"];

                    // For each id, only the first table row with that IdUbicacion is removed, and
                    // the loop breaks right after RemoveAt so no shifted index is visited. If two
                    // rows share an id and only one is checked, the first of them in the table is
                    // removed.
                    string[] IdUbicacion = IdUbicaciones.Split(',');

                    for (int i = 0; i < IdUbicacion.Length; i++)
                    {
                        for (int k = 0; k < dtEmbarcadores.Rows.Count; k++)
                        {
                            if (dtEmbarcadores.Rows[k]["IdUbicacion"].ToString() == IdUbicacion[i].ToString())
                            {
                                dtEmbarcadores.Rows.RemoveAt(k);
                                break;
                            }
                        }
                    }

                    // The reduced table is written back to ViewState so the deletion survives the
                    // next postback.
                    this.ViewState["tblEmbarcadores"] = dtEmbarcadores;

                    this.grdEmbarcadores.DataSource = dtEmbarcadores;
                    this.grdEmbarcadores.DataBind();

                    grdEmbarcadores.Visible = (dtEmbarcadores.Rows.Count > 0);

                    //Actualizar
                    ActualizaInformacion();
                    // Unlike receiver deletion, shipper deletion also refreshes the route script
                    // and the origin-location combo.
                    ActualizaScriptRuta();
                    ActualizarComboUbicacionOrigen();
                }
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }

        /// <summary>
        /// Same deletion scheme as for shippers, reading chkEliminarReceptor in cell 13 and the id
        /// in cell 11. It leaves the final-location table untouched and refreshes only the
        /// information.
        /// </summary>
        protected void grdReceptores_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                if( e.CommandName == "Eliminar" )
                {
                    string IdUbicaciones = string.Empty;

                    foreach( System.Web.UI.WebControls.DataGridItem myItem in grdReceptores.Items )
                    {
                        if(((CheckBox)myItem.Cells[13].FindControl("chkEliminarReceptor")).Checked)
                            IdUbicaciones += myItem.Cells[11].Text + ",";
                    }

                    //Recorrer el DataTable para borrar los que trae la cadena de IdUbicaciones
                    DataTable dtReceptores = (DataTable)ViewState["tblReceptores"];

                    string[] IdUbicacion = IdUbicaciones.Split(',');

                    for (int i = 0; i < IdUbicacion.Length; i++)
                    {
                        for (int k = 0; k < dtReceptores.Rows.Count; k++)
                        {
                            if (dtReceptores.Rows[k]["IdUbicacion"].ToString() == IdUbicacion[i].ToString())
                            {
                                dtReceptores.Rows.RemoveAt(k);
                                break;
                            }
                        }
                    }

                    this.ViewState["tblReceptores"] = dtReceptores;

                    this.grdReceptores.DataSource = dtReceptores;
                    this.grdReceptores.DataBind();

                    grdReceptores.Visible = (dtReceptores.Rows.Count > 0);

                    //Actualizar
                    ActualizaInformacion();
                }
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }

        /// <summary>
        /// Copies the selected equipment row into the edit fields by fixed cell index. Cells whose
        /// text is "&amp;nbsp;", which is how the grid renders an empty value, are skipped so those
        /// text boxes keep their cleared contents.
        /// </summary>
        protected void grdEquipos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtIdPackingList.Value = this.grdEquipos.SelectedItem.Cells[1].Text.Trim();

                // The fields are cleared first only when cell 1 gives a non-empty packing-list id.
                // Showing the packing fields happens in either case.
                if( this.txtIdPackingList.Value.Trim() != string.Empty)
                    LimpiarCamposPacking();

                VisualizarCamposPacking();

                BuscarEnCombo(this.cmbEquipos, this.grdEquipos.SelectedItem.Cells[2].Text.Trim());

                this.txtNumeroEquipo.Text  =  this.grdEquipos.SelectedItem.Cells[3].Text.Trim();

                if( this.grdEquipos.SelectedItem.Cells[12].Text.Trim() != "&nbsp;" )
                    this.txtImporteDeclaradoEquipo.Text   =  this.grdEquipos.SelectedItem.Cells[12].Text.Trim();

                if( this.grdEquipos.SelectedItem.Cells[13].Text.Trim() != "&nbsp;" )
                    this.txtImporteDeclaradoUSDEquipo.Text=  this.grdEquipos.SelectedItem.Cells[13].Text.Trim();

                if( this.grdEquipos.SelectedItem.Cells[14].Text.Trim() != "&nbsp;" )
                    this.txtTotalImporteEquipo.Text       =  this.grdEquipos.SelectedItem.Cells[14].Text.Trim();

                if (this.grdEquipos.SelectedItem.Cells[15].Text.Trim() != "&nbsp;" )
                    this.txtTotalImporteUSDEquipo.Text    =  this.grdEquipos.SelectedItem.Cells[15].Text.Trim();


                if (this.grdEquipos.SelectedItem.Cells[17].Text.Trim() != "&nbsp;" )
                    this.txtNumeroSerie.Text              =  this.grdEquipos.SelectedItem.Cells[17].Text.Trim();

                if( this.grdEquipos.SelectedItem.Cells[18].Text.Trim() != "&nbsp;" )
                    this.txtEntidadFederativa.Text        =  this.grdEquipos.SelectedItem.Cells[18].Text.Trim();

                if( this.grdEquipos.SelectedItem.Cells[19].Text.Trim() != "&nbsp;" )
                    this.txtBultos.Text                   =  this.grdEquipos.SelectedItem.Cells[19].Text.Trim();


                BuscarEnCombo(this.cmbMonedas,   this.grdEquipos.SelectedItem.Cells[10].Text.Trim());

                // Cell 11 holds the rate table id. When present, its data is shown and the button
                // offers to change it. When empty, a red notice appears and the button offers to
                // assign one.
                if (this.grdEquipos.SelectedItem.Cells[11].Text != "&nbsp;" )
                {
                    this.txtIdTabulador.Value = this.grdEquipos.SelectedItem.Cells[11].Text;

                    DesplegarDatosTabulador(this.lblDatosTabulador, int.Parse(this.txtIdTabulador.Value.Trim()));

                    this.btnTabulador.Value = LocRM.GetString("CambiarTabulador");
                }
                else
                {
                    this.lblDatosTabulador.InnerHtml = "<b><font color='red'>" + LocRM.GetString("NoSeRegistroTabulador") + "</font></b>";
                    this.btnTabulador.Value = LocRM.GetString("AsignarTabulador") + "...";
                }

                // Setting SelectedValue to a value not in the list throws. The empty catch then
                // leaves cmbTipoPago enabled with its earlier selection, while a matching value
                // locks the combo.
                try
                {
                    this.cmbTipoPago.SelectedValue  =    this.grdEquipos.SelectedItem.Cells[16].Text.Trim();
                    this.cmbTipoPago.Enabled              =    false;
                }
                catch
                {
                }

                btnTabulador.Visible = true;

                lnkLigarFactura.Visible = true;

                LigarFactura();

                //Saltar de página porque se pierden los controles
                string me = "<script language=javascript>";
                // The startup script posts the page back as soon as it loads.
                me += "__doPostBack('','');";
                me += "</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "me", me);

                this.btnAgregarEquipo.Text      =    LocRM.GetString("Aplicar");
                this.btnEliminarEquipo.Visible  =    true;
                this.valError2.Visible          =    true;
                this.btnLigarFactura.Text       =    LocRM.GetString("LigarAEquipo") + ": " + this.txtNumeroEquipo.Text;
                this.btnEliminarEquipo.Value    =    LocRM.GetString("EliminarEquipoSeleccionado");
                // "E" records the equipment section in txtUbicacionPagina. The packing-list
                // handlers below set "PL" instead.
                txtUbicacionPagina.Value        =    "E";

                // Invoices are queried and the default invoice applied only when the query string
                // carries IdFactura.
                if (Request.QueryString["IdFactura"] != null || Request.QueryString["IdFactura"] != null)
                {
                    this.ConsultarFacturas();

                    FacturaXDefault();
                }
                

            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }

        /// <summary>
        /// For item, alternating and selected rows, localizes the select link in cell 0. It also
        /// turns the link in cell 21 into a javascript: URL that opens the packing settings popup
        /// with the row's id from cell 1 and the number from txtGuia1. Header, footer and edit rows
        /// are left unchanged.
        /// </summary>
        protected void grdEquipos_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                switch( e.Item.ItemType )
                {
                    case System.Web.UI.WebControls.ListItemType.Item:
                    case System.Web.UI.WebControls.ListItemType.AlternatingItem:
                    case System.Web.UI.WebControls.ListItemType.SelectedItem:
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        ((HyperLink)e.Item.Cells[21].Controls[0]).Text = LocRM.GetString("Empaques");
                        string UrlScript = "javascript:var w=window.open('../web/forms/Pop_PackingListSettings.aspx?idPackingList=";
                        UrlScript += e.Item.Cells[1].Text.ToString();
                        UrlScript += "&PackingListNumber=" + txtGuia1.Text;
                        UrlScript += "', 'PackingList', 'width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                        ((HyperLink)e.Item.Cells[21].Controls[0]).NavigateUrl = UrlScript;
                        break;
                }
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }

        /// <summary>
        /// Does not delete anything itself. It registers a script that calls Cargar() and asks for
        /// confirmation with the localized warning. On yes, it posts back with target
        /// EliminarDetallePackingList and the row index as argument, so the third row sends "2".
        /// </summary>
        protected void grdPackingList_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:Cargar(); " +                            "Respuesta=confirm('" + LocRM.GetString("AdvertenciaEliminar") + "');" +                            "if (Respuesta==true)__doPostBack('EliminarDetallePackingList','" + e.Item.ItemIndex.ToString() + "');</script>");
                //Esta validacion es para que al momento de eliminar del grid no valide el packing list.
                txtUbicacionPagina.Value = "PL";
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }

        protected void grdPackingList_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Aqui se consultarán todas las órdenes de un packing list:
            try
            {
                txtUbicacionPagina.Value = "PL";

                string ConnectionString = ApplicationSettings.ConnectionString;

                // Cell 0 of the selected row must hold the packing detail id as an integer.
                System.Data.DataTable dtOrdenes = clsDocumentoTransporte.ConsultarOrdenesXDetallePacking(ConnectionString,
                                                                                                         int.Parse(this.grdPackingList.SelectedItem.Cells[0].Text.Trim()),
                                                                                                         Session["culture"].ToString()).Tables[0];

                // Cell 5 gets an HTML table with one row per order: a link that opens the order
                // detail, the Genero value and the creation date. The date is parsed with
                // DateTime.Parse and shown in short form. Without orders, the cell gets a red
                // notice instead.
                if (dtOrdenes.Rows.Count > 0)
                {
                    //Aqui interpretamos y llenamos la columna de Referencia con la información de las órdenes del PL

                    string EncabezadoTabla = "<div Id='divOrdenes'><table border='1' width='100%' cellspacing=0 bordercolor='#7a96ab'><tr style='color:#FFFFFF;background-color:#7a96ab;font-size:7pt;font-weight:bold;'><td>" + LocRM.GetString("Orden") + "</td><td>" + LocRM.GetString("Genero") + "</td><td>" +    LocRM.GetString("Fecha") + "</td></tr>";
                    string FinTabla = "</table></div>";
                    string InicioFila = string.Empty;
                    int k = 0;

                    for (;k < dtOrdenes.Rows.Count; k++)
                    {
                        DateTime FechaOrden = DateTime.Parse(dtOrdenes.Rows[k]["FechaCreacion"].ToString());
                        InicioFila += "<tr><td><A class='LinkGrid' onclick=window.open('DetalleOrdenCompra.aspx?IdOrden=" + dtOrdenes.Rows[k]["IdOrdenCompra"].ToString() + "','','width=860,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')>" + dtOrdenes.Rows[k]["Orden"].ToString() + "</A></td><td>" + dtOrdenes.Rows[k]["Genero"].ToString() + "</td><td>" + FechaOrden.ToShortDateString() + "</td></tr>" ;
                    }

                    this.grdPackingList.SelectedItem.Cells[5].Text = EncabezadoTabla + InicioFila + FinTabla;
                }
                else
                    this.grdPackingList.SelectedItem.Cells[5].Text = "<font color='red'>" + LocRM.GetString("NoHayOrdenes") + "</font>";

                // The selection is cleared after the cell is filled, so no row stays marked as
                // selected.
                this.grdPackingList.SelectedIndex = -1;
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }

        /// <summary>
        /// Localizes the image link in cell 8 of each data row and may lock its delete checkbox.
        /// </summary>
        protected void grdPackingList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                switch( e.Item.ItemType )
                {
                    case System.Web.UI.WebControls.ListItemType.Item:
                    case System.Web.UI.WebControls.ListItemType.AlternatingItem:
                    case System.Web.UI.WebControls.ListItemType.SelectedItem:

                        // The lock test reads rendered cell text. An empty cell showing "&nbsp;"
                        // counts as no value, and cell 24 must read exactly "True".
                        HyperLink Hyp = (HyperLink)e.Item.Cells[8].Controls[0];
                        Hyp.Text = LocRM.GetString("Imagen");
                        //3-22-2016 se agregó validación para que no se modificara el DL que es PackingList,
                        //que tiene ordenes vinculadas, y este guardado en la BD.
                        if (e.Item.Cells[3].Text != string.Empty && e.Item.Cells[3].Text != "&nbsp;" && e.Item.Cells[24].Text == "True")
                        {
                            (e.Item.FindControl("chkEliminar") as CheckBox).Enabled = false;

                        }

                        break;
                }
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }

        /// <summary>
        /// Handles only item and alternating rows. Controls[1] is the text box inside each template
        /// cell for quantity, amount, USD amount and tariff fraction.
        /// </summary>
        protected void grdDetalleFactura_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType ==    System.Web.UI.WebControls.ListItemType.Item ||
                        e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem)
                {
                    TextBox _txtCantidad     = (TextBox)e.Item.Cells[10].Controls[1];
                    TextBox _txtImporte      = (TextBox)e.Item.Cells[17].Controls[1];
                    TextBox _txtImporteUSD   = (TextBox)e.Item.Cells[18].Controls[1];
                    
                    TextBox _txtFraccion = (TextBox)e.Item.Cells[20].Controls[1];

                    //Default la cantidad con 1,
                    //si la cantidad del detalle de la partida es cero
                    if (_txtCantidad.Text.Trim() == string.Empty)
                    {
                        // The test is on blank text. A blank quantity is shown as 1 in orange, so
                        // values put in by default stand apart from loaded ones.
                        _txtCantidad.Text = "1";
                        _txtCantidad.ForeColor = System.Drawing.Color.Orange;
                    }

                    // The fraction field is editable only when the login in
                    // Session["objLoginInfo"] is in role "1098". A new SecurityBLL is built for
                    // each bound row.
                    _txtFraccion.ReadOnly = !(new SecurityBLL((LoginInfo)this.Session["objLoginInfo"]).IsInRole("1098"));

                    //Si el Importe de la partida es cero, asignarle cero escritura,
                    //para que se pueda editar el campo
                    if (_txtImporte.Text.Trim() == string.Empty)
                    {
                        // Blank amounts become "0.00" in orange so the field still holds an
                        // editable number.
                        _txtImporte.Text       =  "0.00";
                        _txtImporte.ForeColor  = System.Drawing.Color.Orange;
                    }

                    //Si el Importe USD de la partida es cero, asignarle cero escritura,
                    //para que se pueda editar el campo
                    if (_txtImporteUSD.Text.Trim() == string.Empty)
                    {
                        _txtImporteUSD.Text       =  "0.00";
                        _txtImporteUSD.ForeColor  = System.Drawing.Color.Orange;
                    }
                }
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }


        /// <summary>
        /// For data and edit rows, the delete button in cell 16 is hidden when cell 9 reads "F".
        /// Cell 13 is turned red when it parses as a negative number. Cell 13 must be empty or
        /// parse with double.Parse, so -5.5 turns red and 3 stays plain.
        /// </summary>
        protected void grdCargosExtra_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                switch( e.Item.ItemType )
                {
                    case System.Web.UI.WebControls.ListItemType.Item:
                    case System.Web.UI.WebControls.ListItemType.AlternatingItem:
                    case System.Web.UI.WebControls.ListItemType.SelectedItem:
                        ((System.Web.UI.WebControls.Button)(e.Item.Cells[16].FindControl("btnDelete"))).Visible = (e.Item.Cells[9].Text.Trim()  !=  "F");

                        if (e.Item.Cells[13].Text != string.Empty)
                        {
                            if(double.Parse(e.Item.Cells[13].Text) < 0)
                            {
                                e.Item.Cells[13].ForeColor = System.Drawing.Color.Red;
                            }
                        }
                        break;
                    // Edit rows get the same button and negative-amount treatment as normal rows,
                    // so entering edit mode does not bring back the delete button or drop the red
                    // color.
                    case System.Web.UI.WebControls.ListItemType.EditItem:
                        ((System.Web.UI.WebControls.Button)(e.Item.Cells[16].FindControl("btnDelete"))).Visible   = (e.Item.Cells[9].Text.Trim()  !=  "F");

                        if (e.Item.Cells[13].Text != string.Empty)
                        {
                            if (double.Parse(e.Item.Cells[13].Text) < 0)
                            {
                                e.Item.Cells[13].ForeColor = System.Drawing.Color.Red;
                            }
                        }
                        break;
                }
            }
            catch (SupplyTrackValidationException stvex)
            {
                this.custError.ErrorMessage  =  getSupplyTrackErrorMessage(stvex.Message);
                this.custError.IsValid       =  false;
            }
        }


        # endregion
    }
}
