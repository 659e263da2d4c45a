/*
 * Backs a page that edits the packing list of a transport document. It hides or disables controls
 * according to the user's roles. It lets the user add shipper, receiver and final-destination
 * locations, and it emails notifications with generated PDF attachments. The location lists are
 * held as DataTables in ViewState under "tblEmbarcadores", "tblReceptores" and "tblUbicacionFinal"
 * and rebound to their grids after each change. Other methods read ids back from grid cells: cell
 * 11 holds the location id and cell 10 the entity id. Errors are reported through the single
 * custError validator. EnviarNotificacion groups recipients by language and calls EnviarMail once
 * per group before logging.
 */
using System;
using System.Web;
using System.Text;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.Adapters;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using CrystalDecisions.Shared;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Clases;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.Integration.OSC2;
using TalmeRo.eHub.Adapter;
using SupplyTrack.Ehub;
using System.Xml.Serialization;
using TalmeRo.eHub.Common.Interfaces;
using RestSharp;
using Microsoft.Web.GeneratedImage;
using System.Data.SqlClient;
using SupplyTrack.Objects.Reports;


namespace SupplyTrack.Formas
{
    public partial class PackingList : SupplyTrackPage
    {
        /// <summary>
        /// Runs a series of independent role checks, each of which only disables, hides or presets
        /// controls. A user lacking role "1086" is redirected away before the later checks matter.
        /// </summary>
        private void Restricciones()
        {
            SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)(Session["objLoginInfo"]));
            // When the query string has Menu=0, the redirect adds OcultarMenu=1 so the no-access
            // page keeps the same menu mode as the caller.
            if (!objSecurityBLL.IsInRole("1086")) { if (Request.QueryString["Menu"] != null && Request.QueryString["Menu"] == "0") Response.Redirect("noacceso.aspx?OcultarMenu=1"); else Response.Redirect("noacceso.aspx"); }
            if (!objSecurityBLL.IsInRole("803"))
            {
                // Without role "803", every button that edits the document or its equipment is
                // turned off, and the first equipment grid column is hidden.
                btnAplicar.Enabled = false; btnEnviarNotificacion.Visible = false; btnSiguienteDG.Enabled = false; btnNuevoEquipo.Enabled = false; btnAgregarEquipo.Enabled = false; grdEquipos.Columns[0].Visible = false; btnTabulador.Disabled = true; btnEliminarEquipo.Disabled = true; btnImagen.Disabled = true;
            }
            if (!objSecurityBLL.IsInRole("891")) btnRuta.Disabled = true;
            // Column 21 of grdPackingList is hidden together with the invoice-link button, so both
            // depend on the same role.
            if (!objSecurityBLL.IsInRole("892")) { btnLigarFactura.Visible = false; grdPackingList.Columns[21].Visible = false; }
            if (!objSecurityBLL.IsInRole("893"))
            {
                btnNuevoCargo.Enabled = false; grdCargosExtra.Columns[15].Visible = false; grdCargosExtra.Columns[16].Visible = false;
            } if (!objSecurityBLL.IsInRole("895"))
            {
                btnEmpaques.Disabled = true; grdEquipos.Columns[21].Visible = false;
            }
            if (!objSecurityBLL.IsInRole("1085"))
            {
                btnLinkToCargoRelease.Enabled = false;
            }

            // Users in role "1094" get the payment type fixed to index 1. Because the "1095" check
            // runs afterwards, a user holding both roles ends with index 2.
            if (objSecurityBLL.IsInRole("1094"))
            {
                cmbTipoPago.SelectedIndex = 1;
                cmbTipoPago.Enabled = false;
            }

            if (objSecurityBLL.IsInRole("1095"))
            {
                cmbTipoPago.SelectedIndex = 2;
                cmbTipoPago.Enabled = false;
            }
            // Session["Tipo"] must be set, or ToString throws. The following role check can only
            // hide the button further, never show it.
            btnCreateSCMInvoice.Visible = Session["Tipo"].ToString() == "C";

            if (!objSecurityBLL.IsInRole("1000"))
            {
                btnCreateSCMInvoice.Visible = false;
            }

        }


        private void EnviarNotificacionAutorizacion(int idDocumentoTransporte, string accion)
        {
        }

        /// <summary>
        /// Returns false when no actor is configured or no recipient is found, and true once mail
        /// has been sent and logged. A SupplyTrackValidationException is turned into a validator
        /// error and also returns false; any other exception propagates to the caller.
        /// </summary>
        private bool EnviarNotificacion(string accion, int idDocumentoTransporte)
        {
            try
            {
                string strConexion = ApplicationSettings.ConnectionString;
                DataTable tblConfig = clsNotificaciones.ConsultarConfiguracionNotificaciones(strConexion, "PL", accion, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                // Starting with a comma keeps every actor wrapped in commas, so containment tests
                // such as ",PER," match whole tokens only. For example, actors A and B give
                // ",A,B,".
                string strActores = ",";

                foreach (DataRow dr in tblConfig.Rows)
                {
                    // Rows marked Personalizada add no actor of their own; together they
                    // contribute one "PER" token, which the Contains check keeps from repeating.
                    if (!bool.Parse(dr["Personalizada"].ToString())) strActores += dr["Actor"].ToString() + ",";
                    else if (!strActores.Contains(",PER,")) strActores += "PER,";
                }
                // The presence of the SCL actor becomes the flag that EnviarMail receives as its
                // confirmacionLectura argument.
                bool swAnexaReporte = strActores.IndexOf(",SCL,") > -1;
                strActores.Replace("SCL,", string.Empty);
                // A string that is still only "," means the configuration table had no rows, so
                // nothing is sent.
                if (strActores == ",") return false;

                DataTable tblDest = clsNotificaciones.ConsultarDestinatariosNotificacionPackingList(strConexion, idDocumentoTransporte, strActores, User.Identity.Name, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                string strEmails = string.Empty;
                string strIdiomaNotificacion = string.Empty;
                string[] datosBitacora = null;

                // Emails are batched per language, and a batch is sent whenever the language
                // changes. With rows (es,a),(es,b),(en,c), "a,b" is sent in es and "c" is sent
                // after the loop in en. Rows that are not grouped by language produce more than
                // one mail for the same language.
                foreach (DataRow dr in tblDest.Rows)
                {
                    if (dr["IdiomaNotificacion"].ToString() == strIdiomaNotificacion)
                    {
                        strEmails = strEmails + dr["Email"].ToString() + ",";
                        continue;
                    }
                    else
                    {
                        if (strEmails != string.Empty)
                        {
                            // Drops the trailing comma left by the append, so "a,b," becomes "a,b"
                            // before it is handed to EnviarMail.
                            if (strEmails.EndsWith(",")) strEmails = strEmails.Remove(strEmails.Length - 1, 1);

                            datosBitacora = EnviarMail(idDocumentoTransporte, strEmails, strIdiomaNotificacion, swAnexaReporte, accion);
                            strEmails = string.Empty;
                        }

                        strIdiomaNotificacion = dr["IdiomaNotificacion"].ToString();
                        strEmails = strEmails + dr["Email"].ToString() + ",";
                    }
                }

                // Sends the last pending batch. An empty batch here means the recipient query
                // returned no rows, so the method reports that nothing was sent.
                if (strEmails != string.Empty)
                {
                    if (strEmails.EndsWith(",")) strEmails = strEmails.Remove(strEmails.Length - 1, 1);
                    datosBitacora = EnviarMail(idDocumentoTransporte, strEmails, strIdiomaNotificacion, swAnexaReporte, accion);
                    strEmails = string.Empty;
                }
                else
                    return false;

                // The log receives the sender, subject and body from the most recent EnviarMail
                // call only, together with the full recipient table.
                clsNotificaciones.AplicarBitacoraNotificaciones(strConexion, "DT", idDocumentoTransporte, User.Identity.Name, datosBitacora[0], datosBitacora[1], datosBitacora[2], tblDest);
            }
            catch (SupplyTrackValidationException err)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                custError.IsValid = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks up the settings for the logged-in user's company and returns the first match, or
        /// null when none exist. The BLL itself is built with an empty LoginInfo; only the filter
        /// carries the company.
        /// </summary>
        private Settings getSettingsObject()
        {

            SettingsBLL objSettingsBLL = new SettingsBLL(new Objects.LoginInfo());
            Settings objSettingFilter = new Settings();
            IList<Settings> objSettingsIList = new List<Settings>();
            objSettingFilter.IdCompany = getLoginInfo().IdCompany;
            objSettingsIList = objSettingsBLL.Select(objSettingFilter);

            return objSettingsIList.Count > 0 ? objSettingsIList[0] : null;

        }

        /// <summary>
        /// Builds an XML document from the notification data and creates the PDF attachments. It
        /// sends the mail, deletes the temporary files and returns the sender, subject and body for
        /// logging. It reads the first rows of grdEmbarcadores, grdReceptores and every row of
        /// grdEquipos, so those grids must be bound to the current document.
        /// </summary>
        private string[] EnviarMail(int idDocumentoTransporte, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion)
        {
            LoginInfo loginInfo = getLoginInfo();

            DataSet dsDocumentoTransporte = clsNotificaciones.ConsultarDatosNotificacionPackingList(ApplicationSettings.ConnectionString, idDocumentoTransporte, User.Identity.Name, idiomaNotificacion);
            // The tables are named before the nested relation is added so that each equipment row
            // is written inside its document row in the XML. The first table is then renamed to
            // "Table", which the XPath below and the later Tables["Table"] lookups rely on.
            dsDocumentoTransporte.Tables[0].TableName = "DocumentoTransporte";
            dsDocumentoTransporte.Tables[1].TableName = "Equipos";
            dsDocumentoTransporte.Relations.Add("EquiposXDocumentoTransporte", dsDocumentoTransporte.Tables["DocumentoTransporte"].Columns["IdDocumentoTransporte"], dsDocumentoTransporte.Tables["Equipos"].Columns["IdDocumentoTransporte"]).Nested = true;
            dsDocumentoTransporte.Tables[0].TableName = "Table";
            dsDocumentoTransporte.EnforceConstraints = false;
            // The XmlDataDocument exposes the DataSet as XML for the XSLT template. The URL
            // elements appended to the first Table node become extra values the template can read.
            XmlDataDocument xmlServicios = new XmlDataDocument(dsDocumentoTransporte);
            XmlNode datosMail = xmlServicios.SelectSingleNode("//Table");

            XmlElement URLSitio = xmlServicios.CreateElement("URLSitio");
            URLSitio.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            datosMail.AppendChild(URLSitio);
            XmlElement URLSitioEstilo = xmlServicios.CreateElement("URLSitioEstilo");
            URLSitioEstilo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            datosMail.AppendChild(URLSitioEstilo);


            List<string> attachments = new List<string>();
            // The first attachment is the transport document PDF. Its name comes from Guia1 with
            // slashes replaced, so Guia1 "AB/12" gives "DTAB_12.pdf". The path is added even when
            // the PDF is not generated below.
            attachments.Add(Server.MapPath("../Reportes/Temp/DT" + dsDocumentoTransporte.Tables["Table"].Rows[0]["Guia1"].ToString().Replace('\\', '_').Replace('/', '_') + ".pdf"));

            string reporte = string.Empty;
            
            // The transport document PDF is only produced when a shipper exists. The code then
            // also expects a first receiver row, whose cell 11 is parsed as a location id.
            if (grdEmbarcadores.Items.Count > 0)
            {
                int idUbicEmbarcador = int.Parse(grdEmbarcadores.Items[0].Cells[11].Text);
                int idUbicReceptor = int.Parse(grdReceptores.Items[0].Cells[11].Text);

                DataSet dsReporte = clsDocumentoTransporte.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idDocumentoTransporte, idUbicEmbarcador, idUbicReceptor, idiomaNotificacion);
                // The report template file name is taken from the "Reporte" column of the print
                // data, which picks the layout for this document and language.
                reporte = "../Reportes/Guias/" + dsReporte.Tables["Reporte"].Rows[0]["Reporte"].ToString();
                if (reporte != string.Empty)
                {
                    clsImpresionDocumentos.CrearArchivo(
                        Server.MapPath(reporte),
                        dsReporte, ExportFormatType.PortableDocFormat,
                        attachments[0]);
                }
            }

            // Every language other than "es" uses the English packing-list template.
            reporte = "../Reportes/Guias/PackingList_es.rpt";
            if (idiomaNotificacion != "es")
                reporte = "../Reportes/Guias/PackingList_en.rpt";

            int idEquipo;
            string path;
            DataSet ds;
            foreach (DataGridItem di in grdEquipos.Items)
            {
                // Only equipment rows whose cell 1 parses to a positive id get a PDF; rows with
                // blank or non-numeric ids are skipped.
                if (int.TryParse(di.Cells[1].Text.Trim(), out idEquipo) && idEquipo > 0)
                {
                    // The per-equipment name adds the equipment id to the guide, so Guia1 "AB/12"
                    // and equipment 57 give "PLAB_12_57.pdf".
                    path = Server.MapPath("../Reportes/Temp/" + "PL" + dsDocumentoTransporte.Tables["Table"].Rows[0]["Guia1"].ToString().Replace('\\', '_').Replace('/', '_') + '_' + idEquipo.ToString() + ".pdf");
                    attachments.Add(path);

                    ds = clsDocumentoTransporte.ConsultarDatosImpresionPackingList(ApplicationSettings.ConnectionString, idEquipo, idiomaNotificacion, false);

                    clsImpresionDocumentos.CrearArchivo(
                        Server.MapPath(reporte),
                        ds, ExportFormatType.PortableDocFormat,
                        path);

                }


            }

            

            DataRow dr = dsDocumentoTransporte.Tables["Table"].Rows[0];
            // The subject is the localized caption plus the guide number, prefixed by the
            // company's PreSubjectText and a space when settings exist.
            string strSubject = LocRM.GetString("NotificacionPackingList") + " " + dr["Guia1"].ToString();
            Settings settingsObject = getSettingsObject();
            strSubject = strSubject.Insert(0, settingsObject!=null?settingsObject.PreSubjectText + " " : string.Empty);
            
            GeneralContentBLL generalContentBLL = new GeneralContentBLL(new LoginInfo() { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            // The message is sent from the document's URG_Email address with copies resolved from
            // the recipient list and the body rendered by the XSLT. The returned body is kept for
            // logging.
            string body = generalContentBLL.EnviarNotificacion(dr["URG_Email"].ToString(), generalContentBLL.GetNotificationsCopyByEmail(destinatarios), strSubject, xmlServicios,
                Server.MapPath("../Recursos/Plantillas/NotificacionPackingList.xslt"), idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"],
                confirmacionLectura, attachments.ToArray(), loginInfo.Culture, loginInfo.Login, loginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
            
            // A send error only sets the validator message, with the failing addresses appended
            // when present. Processing continues, so the temporary files are still deleted and the
            // log entry is still written.
            if (generalContentBLL.MessageExeption != string.Empty)
            {

                if (generalContentBLL.CorreosExeption == string.Empty)
                    custError.ErrorMessage = generalContentBLL.MessageExeption;
                else
                    custError.ErrorMessage = generalContentBLL.MessageExeption + generalContentBLL.CorreosExeption;
                custError.IsValid = false;

            }

            foreach (string h in attachments)
                File.Delete(h);

            // The caller relies on this order: sender, then subject, then body.
            string[] datos = new string[] { dr["URG_Email"].ToString(), strSubject, body };
            return datos;
        }


        /// <summary>
        /// Resolves the typed shipper location code and adds it to the shipper list. Zero matches
        /// give an error, one match is added, and several matches open a lookup popup.
        /// </summary>
        protected void btnValUbicacionEmb_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtUbicacionEmb.Value = txtUbicacionEmb.Value.Trim();
                if (txtUbicacionEmb.Value.Trim() == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("NoUbicReq");
                    custError.IsValid = false;
                }
                else
                {
                    string loginEmbarcador = string.Empty;
                    int idEntidad = int.MinValue;
                    // The search filters differ by profile. ADMUBIC users embarking search by
                    // their own login, "C" applies no extra filter, and any other profile filters
                    // by the session entity.
                    switch (txtPerfil.Value)
                    {
                        case "ADMUBIC":
                            if (rbtnEmbarcar.Checked)
                                loginEmbarcador = User.Identity.Name;
                            break;
                        case "C":
                            break;
                        default:
                            idEntidad = int.Parse(Session["IdEntidad"].ToString());
                            break;
                    }

                    DataTable tblUbicacionesEmbarcadores = clsUbicacion.BuscarUbicaciones(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), txtUbicacionEmb.Value, loginEmbarcador, idEntidad, Session["culture"].ToString()).Tables[0];
                    switch (tblUbicacionesEmbarcadores.Rows.Count)
                    {
                        case 0:
                            custError.ErrorMessage = LocRM.GetString("NoUbicNoExiste");
                            custError.IsValid = false;
                            break;
                        case 1:
                            // UbicacionValida rejects a location that is already a receiver,
                            // except for operation types 2 and 4.
                            if (UbicacionValida("E", tblUbicacionesEmbarcadores.Rows[0]["IdUbicacion"].ToString()))
                            {
                                DataTable tblEmbarcadores = (DataTable)ViewState["tblEmbarcadores"];
                                // A location already in the list is ignored; the grid and the
                                // typed text stay as they were.
                                DataRow[] drs = tblEmbarcadores.Select("IdUbicacion=" + tblUbicacionesEmbarcadores.Rows[0]["IdUbicacion"].ToString());
                                if (drs.Length < 1)
                                {
                                    DataRow dr = tblEmbarcadores.NewRow();
                                    dr["NumeroEntidad"] = tblUbicacionesEmbarcadores.Rows[0]["NumeroEntidad"];
                                    dr["RazonSocial"] = tblUbicacionesEmbarcadores.Rows[0]["RazonSocial"];
                                    dr["NumeroUbicacion"] = tblUbicacionesEmbarcadores.Rows[0]["NumeroUbicacion"];
                                    dr["Descripcion"] = tblUbicacionesEmbarcadores.Rows[0]["Descripcion"];
                                    dr["Domicilio"] = tblUbicacionesEmbarcadores.Rows[0]["Domicilio"];
                                    dr["CP"] = tblUbicacionesEmbarcadores.Rows[0]["CP"];
                                    dr["Ciudad"] = tblUbicacionesEmbarcadores.Rows[0]["Ciudad"];
                                    dr["Estado"] = tblUbicacionesEmbarcadores.Rows[0]["Estado"];
                                    dr["Pais"] = tblUbicacionesEmbarcadores.Rows[0]["Pais"];
                                    dr["IdEntidad"] = tblUbicacionesEmbarcadores.Rows[0]["IdEntidad"];
                                    dr["IdUbicacion"] = tblUbicacionesEmbarcadores.Rows[0]["IdUbicacion"];
                                    dr["TipoEntidad"] = tblUbicacionesEmbarcadores.Rows[0]["TipoEntidad"];
                                    tblEmbarcadores.Rows.Add(dr);

                                    // The table is written back to ViewState and rebound before
                                    // the origin combo is rebuilt, because
                                    // ActualizarComboUbicacionOrigen reads the grid rows.
                                    ViewState["tblEmbarcadores"] = tblEmbarcadores;
                                    grdEmbarcadores.DataSource = tblEmbarcadores;
                                    grdEmbarcadores.DataBind();

                                    ActualizarComboUbicacionOrigen();
                                    grdEmbarcadores.Visible = tblEmbarcadores.Rows.Count > 0;
                                    txtUbicacionEmb.Value = string.Empty;
                                    ActualizaInformacion();
                                    ActualizaScriptRuta();
                                }
                            }
                            break;

                        default:
                            // The popup receives the typed code, the profile and the name of the
                            // client function that returns the chosen location. The text box is
                            // cleared so the code is not searched again.
                            ClientScript.RegisterStartupScript(GetType(), "me", "<script>javascript:window.open('ConsultarUbicaciones.aspx?Numero=" + txtUbicacionEmb.Value + "&Perfil=" + txtPerfil.Value + "&Funcion=DesplegarUbicacionEmb','ConsultarUbicaciones','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');</script>");
                            txtUbicacionEmb.Value = string.Empty;
                            break;
                    }

                }
                // The sender contact combo is filled from the first shipper's location id (cell
                // 11) whenever the patents row is shown.
                if (grdEmbarcadores.Items.Count > 0 && trPatentes.Visible)
                {
                    if (grdEmbarcadores.Items.Count > 0)
                    {
                        DataTable tblUsuariosEmb = clsAcceso.ConsultarContactoyAdministradoresUbicacion(ApplicationSettings.ConnectionString, int.Parse(grdEmbarcadores.Items[0].Cells[11].Text.Trim())).Tables[0];
                        LlenarCombo(cmbContactoEmisor, tblUsuariosEmb, "Login", "Login", true);

                    }
                }
                // Shows the shipper error label whenever any step above left the validator
                // invalid.
                lblErrorUbicacionEmb.Visible = !custError.IsValid;
            }
            catch (SupplyTrackValidationException err)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                custError.IsValid = false;
            }
        }



        /// <summary>
        /// Rebuilds the origin combo from the shipper grid. Each item shows cell 4 followed by cell
        /// 2 in parentheses and carries the location id from cell 11 as its value.
        /// </summary>
        private void ActualizarComboUbicacionOrigen()
        {
            cmbUbicacionOrigen.Items.Clear();
            for (int index = 0; index < grdEmbarcadores.Items.Count; index++)
            {
                string value = grdEmbarcadores.Items[index].Cells[11].Text.Trim();
                string text = grdEmbarcadores.Items[index].Cells[4].Text.Trim() + " (" + grdEmbarcadores.Items[index].Cells[2].Text.Trim() + ")";
                AgregarItem(cmbUbicacionOrigen, text, value, false);
            }
        }

        protected void btnValUbicacionRec_Click(object sender, System.EventArgs e)
        {
            try { ValUbicacionRec(); }
            catch (SupplyTrackValidationException err)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Resolves a receiver location and adds it to the receiver list. The first match is taken
        /// even when several are found.
        /// </summary>
        private void ValUbicacionRec()
        {
            txtUbicacionRec.Value = txtUbicacionRec.Value.Trim();
            if (txtUbicacionRec.Value.Trim() == string.Empty)
            {
                custError.ErrorMessage = LocRM.GetString("NoUbicReq");
                custError.IsValid = false;
            }
            else
            {
                string logReceptor = string.Empty;
                int idEntidad = int.MinValue;
                switch (txtPerfil.Value)
                {
                    case "ADMUBIC":
                        if (rbtnRecibir.Checked) logReceptor = User.Identity.Name;
                        break;
                    case "C":
                        break;
                    default:
                        idEntidad = int.Parse(Session["IdEntidad"].ToString());
                        break;
                }
                // A numeric IdCliente in the query string replaces the entity filter chosen by
                // profile. A value that fails to parse is ignored, and the profile's filter stays.
                try { if (Request.QueryString["IdCliente"] != null) idEntidad = int.Parse(Request.QueryString["IdCliente"].ToString().Trim()); }
                catch { }

                // A non-empty UbicacionReceptor query value replaces whatever the user typed.
                if (Request.QueryString["UbicacionReceptor"] != null && Request.QueryString["UbicacionReceptor"].ToString() != "") txtUbicacionRec.Value = Request.QueryString["UbicacionReceptor"].ToString().Trim();

                DataTable tblReceptores = clsUbicacion.BuscarUbicaciones(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), txtUbicacionRec.Value, logReceptor, idEntidad, Session["culture"].ToString()).Tables[0];
                if (tblReceptores.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("NoUbicNoExiste");
                    custError.IsValid = false;
                }
                else if (UbicacionValida("R", tblReceptores.Rows[0]["IdUbicacion"].ToString()))
                {
                    DataTable tblUbicacionReceptora = (DataTable)ViewState["tblReceptores"];

                    // When the grid shows no receivers, leftover rows in the ViewState table are
                    // cleared first, so the table matches what the user sees.
                    if (grdReceptores.Items.Count == 0)
                        tblUbicacionReceptora.Clear();

                    DataRow[] drs = tblUbicacionReceptora.Select("IdUbicacion=" + tblReceptores.Rows[0]["IdUbicacion"].ToString());
                    if (drs.Length < 1)
                    {
                        DataRow dr = tblUbicacionReceptora.NewRow();
                        dr["NumeroEntidad"] = tblReceptores.Rows[0]["NumeroEntidad"];
                        dr["RazonSocial"] = tblReceptores.Rows[0]["RazonSocial"];
                        dr["NumeroUbicacion"] = tblReceptores.Rows[0]["NumeroUbicacion"];
                        dr["Descripcion"] = tblReceptores.Rows[0]["Descripcion"];
                        dr["Domicilio"] = tblReceptores.Rows[0]["Domicilio"];
                        dr["CP"] = tblReceptores.Rows[0]["CP"];
                        dr["Ciudad"] = tblReceptores.Rows[0]["Ciudad"];
                        dr["Estado"] = tblReceptores.Rows[0]["Estado"];
                        dr["Pais"] = tblReceptores.Rows[0]["Pais"];
                        dr["IdEntidad"] = tblReceptores.Rows[0]["IdEntidad"];
                        dr["IdUbicacion"] = tblReceptores.Rows[0]["IdUbicacion"];
                        dr["TipoEntidad"] = tblReceptores.Rows[0]["TipoEntidad"];

                        tblUbicacionReceptora.Rows.Add(dr);
                    }

                    // The table is saved and rebound even when the location was already present.
                    ViewState["tblReceptores"] = tblUbicacionReceptora;
                    grdReceptores.DataSource = tblUbicacionReceptora;
                    grdReceptores.DataBind();

                    grdReceptores.Visible = tblUbicacionReceptora.Rows.Count > 0;
                    if (grdReceptores.Items.Count > 0 && trPatentes.Visible)
                    {
                        if (grdReceptores.Items.Count > 0)
                        {
                            // The import patent list is loaded for the country of the first
                            // receiver's entity, read from cell 10.
                            int paisDestino = clsEntidad.ConsultarPaisdEntidad(ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[10].Text.Trim()));
                            DataTable tblPatenteImportacion = clsEntidad.ConsultarPatentesXPais(ApplicationSettings.ConnectionString, paisDestino).Tables[0];
                            LlenarCombo(cmbPatentesImportacion, tblPatenteImportacion, "Nombre", "IdPatente", true);
                            DataTable tblUsuariosRec = clsAcceso.ConsultarContactoyAdministradoresUbicacion(ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[11].Text.Trim())).Tables[0];
                            LlenarCombo(cmbContactoReceptor, tblUsuariosRec, "Login", "Login", true);
                        }
                    }
                    txtUbicacionRec.Value = string.Empty;
                    ActualizaInformacion();
                }

            }

            // Runs after every path, including the error paths, so the patent and contact combos
            // always reflect the first receiver. In this pass the contact combo shows Nombre as
            // text instead of Login.
            if (grdReceptores.Items.Count > 0 && trPatentes.Visible)
            {
                if (grdReceptores.Items.Count > 0)
                {
                    int paisDestino = clsEntidad.ConsultarPaisdEntidad(ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[10].Text.Trim()));
                    DataTable tblPatenteImportacion = clsEntidad.ConsultarPatentesXPais(ApplicationSettings.ConnectionString, paisDestino).Tables[0];
                    LlenarCombo(cmbPatentesImportacion, tblPatenteImportacion, "Nombre", "IdPatente", true);
                    DataTable tblUsuariosRec = clsAcceso.ConsultarContactoyAdministradoresUbicacion(ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[11].Text.Trim())).Tables[0];
                    LlenarCombo(cmbContactoReceptor, tblUsuariosRec, "Nombre", "Login", true);
                }
            }
            // Receiver errors are shown through the same label used for the shipper.
            lblErrorUbicacionEmb.Visible = !custError.IsValid;
        }

        /// <summary>
        /// Returns false when the location is already on the opposite side of the shipment. For "E"
        /// it checks the receiver table, and for "R" it checks the shipper table. Operation types
        /// "2" and "4" accept any location.
        /// </summary>
        private bool UbicacionValida(string tipo, string idUbicacion)
        {
            bool esValida = true;
            if (txtIdTipoOperacion.Value == "2" || txtIdTipoOperacion.Value == "4")
                return esValida;
            try
            {
                DataTable tblUbicacionOrigen;
                DataTable tblUbicacionReceptora;
                DataRow[] drs;
                switch (tipo)
                {
                    case "E":
                        tblUbicacionOrigen = (DataTable)ViewState["tblReceptores"];
                        drs = tblUbicacionOrigen.Select("IdUbicacion=" + idUbicacion);
                        if (drs.Length > 0)
                        {
                            esValida = false;
                        }
                        break;
                    case "R":
                        DataTable tblReceptores = (DataTable)ViewState["tblEmbarcadores"];
                        tblUbicacionReceptora = (DataTable)ViewState["tblReceptores"];
                        drs = tblReceptores.Select("IdUbicacion=" + idUbicacion);
                        if (drs.Length > 0)
                        {
                            esValida = false;
                        }
                        break;
                }

                // The validator's validity is set to the result in every case, so a valid location
                // also clears an earlier invalid state.
                custError.ErrorMessage = LocRM.GetString("ErrorUbicacionOrigen");
                custError.IsValid = esValida;
            }
            catch (SupplyTrackValidationException err)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                custError.IsValid = false;
            }
            return esValida;
        }

        protected void btnValUbicacionFinal_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtUbicacionFinal.Value = txtUbicacionFinal.Value.Trim();
                ValUbicacionFinal();
            }
            catch (SupplyTrackValidationException err)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Sets the single final-destination location. When the table already has one row, that row
        /// is overwritten instead of adding another.
        /// </summary>
        private void ValUbicacionFinal()
        {
            if (txtUbicacionFinal.Value.Trim() == string.Empty)
            {
                custError.ErrorMessage = LocRM.GetString("NoUbicReq");
                custError.IsValid = false;
            }
            else
            {
                string loginReceptor = string.Empty;
                int idEntidad = int.MinValue;
                // A non-empty IdEntidadPadreUbicacion in the query string limits the search to
                // that entity; a non-numeric value throws here.
                if (Request.QueryString["IdEntidadPadreUbicacion"] != null && Request.QueryString["IdEntidadPadreUbicacion"].ToString().Trim() != "")
                    idEntidad = int.Parse(Request.QueryString["IdEntidadPadreUbicacion"].ToString().Trim());
                if (txtPerfil.Value == "ADMUBIC" && rbtnRecibir.Checked)
                    loginReceptor = User.Identity.Name;
                DataTable tblReceptores = clsUbicacion.BuscarUbicaciones(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), txtUbicacionFinal.Value, loginReceptor, idEntidad, Session["culture"].ToString()).Tables[0];
                switch (tblReceptores.Rows.Count)
                {
                    case 0:
                        custError.ErrorMessage = LocRM.GetString("NoUbicNoExiste");
                        custError.IsValid = false;
                        break;
                    case 1:
                        if (UbicacionValida("R", tblReceptores.Rows[0]["IdUbicacion"].ToString()))
                        {

                            DataTable tblUbicacionFinal = (DataTable)ViewState["tblUbicacionFinal"];

                            DataRow dr;

                            // Reuses the existing row when exactly one is present. A new row is
                            // added only when the table is empty.
                            if (tblUbicacionFinal.Rows.Count == 1)
                                dr = tblUbicacionFinal.Rows[0];
                            else
                                dr = tblUbicacionFinal.NewRow();

                            dr["NumeroEntidad"] = tblReceptores.Rows[0]["NumeroEntidad"];
                            dr["RazonSocial"] = tblReceptores.Rows[0]["RazonSocial"];
                            dr["NumeroUbicacion"] = tblReceptores.Rows[0]["NumeroUbicacion"];
                            dr["Descripcion"] = tblReceptores.Rows[0]["Descripcion"];
                            dr["Domicilio"] = tblReceptores.Rows[0]["Domicilio"];
                            dr["CP"] = tblReceptores.Rows[0]["CP"];
                            dr["Ciudad"] = tblReceptores.Rows[0]["Ciudad"];
                            dr["Estado"] = tblReceptores.Rows[0]["Estado"];
                            dr["Pais"] = tblReceptores.Rows[0]["Pais"];
                            dr["IdEntidad"] = tblReceptores.Rows[0]["IdEntidad"];
                            dr["IdUbicacion"] = tblReceptores.Rows[0]["IdUbicacion"];
                            dr["TipoEntidad"] = tblReceptores.Rows[0]["TipoEntidad"];

                            if (tblUbicacionFinal.Rows.Count == 0)
                                tblUbicacionFinal.Rows.Add(dr);

                            grdUbicacionFinal.DataSource = tblUbicacionFinal;
                            grdUbicacionFinal.DataBind();

                            ViewState["tblUbicacionFinal"] = tblUbicacionFinal;

                            txtUbicacionFinal.Value = string.Empty;
                            // The route button becomes usable once a destination exists, and its
                            // script is rebuilt with the new destination id.
                            btnRuta.Visible = true;
                            ActualizaScriptRuta();
                        }
                        break;

                    default:
                        ClientScript.RegisterStartupScript(GetType(), "me", "<script>javascript:window.open('ConsultarUbicaciones.aspx?Numero=" + txtUbicacionFinal.Value + "&Funcion=DesplegarUbicacionFinal','ConsultarUbicaciones','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');</script>");
                        txtUbicacionFinal.Value = string.Empty;
                        break;
                }
            }
            if (grdUbicacionFinal.Items.Count > 0 && trPatentes.Visible)
            {
                // Export patents are loaded for the final location's entity, read from cell 10.
                DataTable tblPatentesExportacion = clsEntidad.ConsultarPatentesXEntidad(ApplicationSettings.ConnectionString, int.Parse(grdUbicacionFinal.Items[0].Cells[10].Text.Trim()), true, Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbPatentesExportacion, tblPatentesExportacion, "Nombre", "IdPatente", true);
            }
            lblErrorUbicacionFinal.Visible = !custError.IsValid;
        }

        /// <summary>
        /// Maps a one-letter entity type to its localized label. A null or unknown code gives an
        /// empty string, and a non-string argument throws on the cast.
        /// </summary>
        public string TipoEntidad(object tipoEntidad)
        {
            switch ((string)tipoEntidad)
            {
                case "A": return LocRM.GetString("AgenteAduanal");
                case "M": return LocRM.GetString("Almacen");
                case "L": return LocRM.GetString("Cliente");
                case "P": return LocRM.GetString("Proveedor");
                case "C": return LocRM.GetString("Compania");
                case "T": return LocRM.GetString("Trasportista");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the route button's client script with the transport type and the ids of the
        /// first shipper and first final location. A missing side leaves its parameter empty, and
        /// the chosen route is returned into txtIdRutaNueva.
        /// </summary>
        private void ActualizaScriptRuta()
        {
            try
            {

                string sOpenScript = "window.open('ConsultarRutasLogisticas.aspx?BL=1&CtlRetorno=txtIdRutaNueva&Opcion=Consultar&IdTipoTransporte=" + txtTipoTransporte.Value;
                sOpenScript += "&IdUbicacionOrigen=";
                if (grdEmbarcadores.Items.Count > 0)
                    sOpenScript += grdEmbarcadores.Items[0].Cells[11].Text;
                sOpenScript += "&IdUbicacionDestino=";
                if (grdUbicacionFinal.Items.Count > 0)
                    sOpenScript += grdUbicacionFinal.Items[0].Cells[11].Text;
                sOpenScript += "','RutaLogistica', 'width=900, height=600, location = no, menubar=no, status=no, toolbar=no, scrollbars=yes, resizable=yes');";
                btnRuta.Attributes.Add("onclick", sOpenScript);
            }
            catch (SupplyTrackValidationException err)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                custError.IsValid = false;
            }

        }

        protected void rbtnEmbarcar_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Switching to embark mode clears the shipper table. Both ViewState keys are then
                // set to that same cleared table, so both grids start empty before the default
                // location is shown.
                DataTable tblUbicacionOrigen = (DataTable)ViewState["tblEmbarcadores"];
                tblUbicacionOrigen.Rows.Clear();
                ViewState["tblEmbarcadores"] = tblUbicacionOrigen;
                ViewState["tblReceptores"] = tblUbicacionOrigen;
                grdEmbarcadores.DataSource = tblUbicacionOrigen;
                grdEmbarcadores.DataBind();
                grdReceptores.DataSource = tblUbicacionOrigen;
                grdReceptores.DataBind();
                DesplegarUbicacionDefault();
                // txtAccion records the chosen mode for the client side and later postbacks.
                txtAccion.Value = "Embarcar";

            }
            catch (SupplyTrackValidationException err)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                custError.IsValid = false;
            }
        }

        protected void rbtnRecibir_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same reset as in embark mode, except that txtAccion records "Recibir".
                DataTable tblUbicacionOrigen = (DataTable)ViewState["tblEmbarcadores"];
                tblUbicacionOrigen.Rows.Clear();
                ViewState["tblEmbarcadores"] = tblUbicacionOrigen;
                ViewState["tblReceptores"] = tblUbicacionOrigen;
                grdEmbarcadores.DataSource = tblUbicacionOrigen;
                grdEmbarcadores.DataBind();
                grdReceptores.DataSource = tblUbicacionOrigen;
                grdReceptores.DataBind();
                DesplegarUbicacionDefault();
                txtAccion.Value = "Recibir";
            }
            catch (SupplyTrackValidationException err)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                custError.IsValid = false;
            }
        }
    }
}
