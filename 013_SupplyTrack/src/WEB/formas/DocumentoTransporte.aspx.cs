using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.SupplyTrack.Objetos;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Framework;
using SupplyTrack.Enums;
using obout_ASPTreeView_2_NET;

using System.Net.Mail;
#if false // a namespace no built file provides; nothing in this file uses it
using SupplyTrack.WEB.Services;
#endif
using MELTEMEX.Framework;
using Brimelor.Logic;
using System.Web.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;




namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte : SupplyTrackPage
    {

        #region Métodos

        #region Cálculos

        private void CalcularTotales()
        {
            try
            {
                double TEUCollect = 0;
                double TEUPrepaid = 0;

                string sMoneda = string.Empty;
                if (ddlBLCurrency.SelectedValue != "-1")
                    sMoneda = " (" + ddlBLCurrency.SelectedItem.Text + ")";

                for (int i = 0; i < grdEquipos.Items.Count; i++)
                {

                    if (grdEquipos.Items[i].Cells[16].Text.Trim() == "C")
                        TEUCollect += float.Parse(grdEquipos.Items[i].Cells[14].Text.Trim());
                    else
                        TEUPrepaid += float.Parse(grdEquipos.Items[i].Cells[14].Text.Trim());
                }

                #region Cámbio Equipos

                if (grdPackingList.Items.Count > 0)
                {
                    string sResumen1 = "<table border='1' width='100%' id='table1' cellspacing=0>" +
                                       "<tr  bgcolor='#dbdfe6'>" +
                                       "<td width=60%><b>" + LocRM.GetString("Equipo") + "</b></td>" +
                                       "<td width=40%><b>" + LocRM.GetString("Factura") + "</b></td>" +
                                       "</tr>";
                    string sResumen2 = "";
                    string sResumen21 = "";
                    string sEquipo = "";
                    string sResumen3 = "</Table>";
                    string sResumenCompleto = "";

                    for (int i = 0; i < grdPackingList.Items.Count; i++)
                    {
                        if (grdPackingList.Items[i].Cells[18].Text.Trim() != sEquipo)
                        {
                            sResumen21 = grdPackingList.Items[i].Cells[2].Text;
                            sEquipo = grdPackingList.Items[i].Cells[18].Text;
                            sResumen2 = sResumen2 + "<tr><td>" + CodificarCelda(sResumen21) + "</td><td>" + CodificarCelda(sEquipo) + "</td></tr>";
                        }
                    }

                    sResumenCompleto = sResumen1 + sResumen2 + sResumen3;

                    string sMensaje = string.Empty;

                    if (Request.QueryString["IdDocumentoTransporte"] != null)
                    {
                        DataTable dtUbicaciones = clsDocumentoTransporte.ConsultarUbicacionesDestinoXDocumentoTransporte(
                                                                                                               ApplicationSettings.ConnectionString,
                                                                                                               int.Parse(Request.QueryString["IdDocumentoTransporte"].ToString()),
                                                                                                               Session["culture"].ToString(), true
                                                                                                            );

                        if (dtUbicaciones.Rows.Count.Equals(0))
                        {

                            sMensaje = LocRM.GetString("MercanciaRecibida");
                        }
                    }
                    lblPL.Text = LocRM.GetString("TotalEquipos") + ": <b>" + grdEquipos.Items.Count.ToString() + "</b><br>" + sMensaje + "<br>" + sResumenCompleto;

                }
                else
                    lblPL.Text = LocRM.GetString("DocumentoNoTienePL");

                #endregion

                #region Cálculos de Total Prepaid y Total Collect

                double TotalPrepaid = 0;
                double TotalCollect = 0;

                double TotalCollectCargos = 0;
                double TotalPrepaidCargos = 0;

                #region Servicios (Terrestres)

                foreach (DataGridItem dgiService in grdServices.Items)
                {
                    foreach (DataGridItem dgiEquipo in grdEquipos.Items)
                    {
                        if (dgiService.Cells[12].Text.Trim() == dgiEquipo.Cells[1].Text.Trim())
                            if (dgiEquipo.Cells[16].Text.Trim() == "P")
                            {
                                TotalPrepaidCargos += double.Parse(dgiService.Cells[10].Text.Trim());
                            }
                            else
                            {
                                TotalCollectCargos += double.Parse(dgiService.Cells[10].Text.Trim());
                            }
                    }
                }

                #endregion

                for (int i = 0; i < grdCargosExtra.Items.Count; i++)
                {
                    if (grdCargosExtra.Items[i].Cells[9].Text.Trim() == "P")
                        TotalPrepaidCargos += float.Parse(grdCargosExtra.Items[i].Cells[11].Text.Trim());
                    else
                        TotalCollectCargos += float.Parse(grdCargosExtra.Items[i].Cells[11].Text.Trim());
                }

                TotalCollect = TEUCollect + TotalCollectCargos;
                TotalPrepaid = TEUPrepaid + TotalPrepaidCargos;

                lblCostoTotal.Text = LocRM.GetString("TotalCollect") + @": <b><font size='2'>" +
                                     TotalCollect.ToString("F4") + @"</font></b> " +
                                     LocRM.GetString("Prepagado") + ": <b><font size='2'>" +
                                     TotalPrepaid.ToString("F4") + sMoneda;
                #endregion

                #region Valor txtTotalCollect y txtTotalPrepaid

                txtTotalCollect.Text = TotalCollect.ToString("F4");
                txtTotalPrepaid.Text = TotalPrepaid.ToString("F4");

                lblMoneda.Text = sMoneda;
                #endregion

                #region Actualizar valor TotalPrepaid y TotalCollect en Documento de Transporte
                clsDocumentoTransporte.ActualizarTotalPrepaidCollect(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value),
                float.Parse(txtTotalPrepaid.Text), float.Parse(txtTotalCollect.Text));
                #endregion

            }
            catch (SupplyTrackValidationException Ex)
            {
                custError.ErrorMessage = Ex.Message;
                custError.IsValid = false;
                txtTotalCollect.ReadOnly = false;
                txtTotalCollect.BorderStyle = BorderStyle.Solid;
            }
        }

        private static string CodificarCelda(string texto)
        {
            return HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(texto));
        }

        /// <summary>
        /// Otiene los datos del Almacenaje a partir de la clave
        /// </summary>
        /// <param name="Etiqueta">Control del HTMl donde se desplegaran los datos de Almacenaje </param>
        private void DesplegarDatosUbicacion(HtmlGenericControl Etiqueta, int IdUbicacion)
        {
            DataTable Datos = clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString,
                                                                       IdUbicacion, Session["culture"].ToString()).Tables[0];
            if (Datos.Rows.Count == 0)
            {
                Etiqueta.InnerHtml = string.Empty;
            }
            else
            {
                string sNumUbicacion = HttpUtility.HtmlEncode(Datos.Rows[0]["NumeroUbicacion"].ToString());
                string sTipoUbicacion = HttpUtility.HtmlEncode(Datos.Rows[0]["NombreTipoUbicacion"].ToString());
                string sDescripcionUbicacion = HttpUtility.HtmlEncode(Datos.Rows[0]["Descripcion"].ToString());
                string sDomicilioUbicacion = HttpUtility.HtmlEncode(Datos.Rows[0]["Domicilio"].ToString());
                string sCpUbicacion = HttpUtility.HtmlEncode(Datos.Rows[0]["CP"].ToString());
                string sPais = HttpUtility.HtmlEncode(Datos.Rows[0]["NombrePais"].ToString());
                string sCiudad = HttpUtility.HtmlEncode(Datos.Rows[0]["Ciudad"].ToString());

                Etiqueta.InnerHtml = "<table border='0'cellspacing='0' style='text-align:left;'>" +
                                     "<tr>" +
                                     "<td style='width:121px;'><label class='labelEtiquetas'>" + LocRM.GetString("Ubicacion") + ":</label></td>" +
                                     "<td style='width:353px;'><label class='labelDistribution'>" + sNumUbicacion + "</label></td>" +
                                     "</tr>" +
                                     "<tr>" +
                                     "<td style='width:121px;'><label class='labelEtiquetas'>" + LocRM.GetString("TipoUbicacion") + ":</label></td>" +
                                     "<td style='width:353px;'><label class='labelDistribution'>" + sTipoUbicacion + "</label></td>" +
                                     "</tr>" +
                                     "<tr>" +
                                     "<td style='width:121px;'><label class='labelEtiquetas'>" + LocRM.GetString("Nombre") + ":</label></td>" +
                                     "<td style='width:353px;'><label class='labelDistribution'>" + sDescripcionUbicacion + "</label></td>" +
                                     "</tr> " +
                                     "<tr>" +
                                     "<td style='width:121px;'><label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></td>" +
                                     "<td style='width:353px;'><label class='labelDistribution'>" + sDomicilioUbicacion + "</label></td>" +
                                     "</tr>" +
                                     "<tr>" +
                                     "<td style='width:121px;'><label class='labelEtiquetas'>" + LocRM.GetString("CP") + ":</label></td>" +
                                     "<td style='width:353px;'><label class='labelDistribution'>" + sCpUbicacion + "</label></td>" +
                                     "</tr> " +
                                     "<tr>" +
                                     "<td style='width:121px;'><label class='labelEtiquetas'>" + LocRM.GetString("Pais") + ":</label></td>" +
                                     "<td style='width:353px;'><label class='labelDistribution'>" + sPais + "</label></td>" +
                                     "</tr>" +
                                     "<tr>" +
                                     "<td style='width:121px;'><label class='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":</label></td>" +
                                     "<td style='width:353px;'><label class='labelDistribution'>" + sCiudad + "</label></td>" +
                                     "</tr>" +
                                     "</table>";
            }
        }

        #endregion

        #region Save and delete grid_Detail_PackingList

        private void EliminarDetallePackingList(int Indice)
        {
            try
            {
                if (!this.IsDocumentUpdatable(true))
                    return;

                DataTable dtPackingRecibido = clsDocumentoTransporte.ValidarPackingRecibido(ApplicationSettings.ConnectionString,
                                             int.Parse(grdPackingList.Items[Indice].Cells[0].Text.Trim())).Tables[0]; //Recibida en YMS

                //Si la mercancía (PackageLine) ya fue recibida no se puede borrar el Equipo
                if (dtPackingRecibido.Rows.Count > 0)
                {
                    string sRecYard_Wm = dtPackingRecibido.Rows[0]["Recibida"].ToString().Trim();
                    if (sRecYard_Wm == "1" || sRecYard_Wm == "True")
                    {
                        ScriptManager.RegisterStartupScript(this.FindControl("udpDivGeneral") as System.Web.UI.UpdatePanel, this.GetType(), "me", "Cargar(); alert('" + this.LocRM.GetString("ErrorEliminarPL") + "');", true);
                        return;
                    }

                    float Cruzadas = float.Parse(dtPackingRecibido.Rows[0]["CantCruzadaUMP"].ToString().Trim());
                    if (Cruzadas != 0)
                    {
                        ScriptManager.RegisterStartupScript(this.FindControl("udpDivGeneral") as System.Web.UI.UpdatePanel, this.GetType(), "me", "Cargar(); alert('" + this.LocRM.GetString("ErrorEliminarPL2") + "');", true);
                        return;
                    }
                }

                clsDocumentoTransporte.EliminarDetallePackingList(ApplicationSettings.ConnectionString,
                                  int.Parse(grdPackingList.Items[Indice].Cells[0].Text.Trim()),//packageline
                                  int.Parse(grdPackingList.Items[Indice].Cells[19].Text.Trim()));//equipmentid

                this.ConsultarPackingList();
                ConsultarFacturas();
                #region Recalcular el costo total en TEU

                CalcularTotales();
                #endregion

                trFacturas.Visible = false;
                trGridFacturas.Visible = false;
                btnLigarFactura.Visible = false;
            }
            catch (SupplyTrackValidationException Ex)
            {
                custError.ErrorMessage = Ex.Message;
                custError.IsValid = false;
            }
        }

        private void Eliminar_DetallePackingList(string Valores, bool cargoRelease)
        {
            if (!this.IsDocumentUpdatable(true))
                return;

            string[] strValores = Valores.Split(',');
            int iPkg = int.Parse(strValores[0]);
            int iEquipo = int.Parse(strValores[1]);

            DataTable dtPackingRecibido = clsDocumentoTransporte.ValidarPackingRecibido(ApplicationSettings.ConnectionString, iPkg).Tables[0]; //Recibida en YMS
            if (dtPackingRecibido.Rows.Count > 0)
            {
                clsDocumentoTransporte.EliminarDetallePackingList(ApplicationSettings.ConnectionString, iPkg, iEquipo);
            }
        }

        #endregion

        #region refrescar grid grdPackingList
        private void ConsultarGrid_DetallePackingList()
        {
            this.ConsultarPackingList();
            ConsultarFacturas();
            #region Recalcular el costo total en TEU

            CalcularTotales();

            #endregion

            trFacturas.Visible = false;
            trGridFacturas.Visible = false;
            btnLigarFactura.Visible = false;
        }
        #endregion

        #region Save and delete grdpacking

        /// <summary>
        /// Realiza la eliminación de un Packing List
        /// </summary>
        private void EliminarPackingList()
        {
            try
            {
                if (!this.IsDocumentUpdatable(true))
                    return;

                if (txtIdPackingList.Value == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("ErrorBorrarEquipos");
                    custError.IsValid = false;
                    return;
                }

                int iPkg = -1;

                foreach (System.Web.UI.WebControls.DataGridItem dgItem in grdEquipos.Items)
                {
                    if (dgItem.Cells[1].Text.Trim() == txtIdPackingList.Value.Trim())
                    {
                        iPkg = int.Parse(dgItem.Cells[1].Text.Trim());
                        break;
                    }
                }

                #region Borrar Documento Packing List

                DataTable dt = clsDocumentoTransporte.EliminarPackingList(ApplicationSettings.ConnectionString,
                                                int.Parse(txtIdPackingList.Value)).Tables[0];

                if ((bool)dt.Rows[0]["RecepcionYMS"])
                    throw new SupplyTrackValidationException("1BLL192");

                if ((bool)dt.Rows[0]["RecepcionWMS"])
                    throw new SupplyTrackValidationException("1BLL193");

                #endregion

                clsDocumentoTransporte.EliminiarCargosExtraXEquipo(ApplicationSettings.ConnectionString,
                                                                    int.Parse(txtIdDocumento.Value.Trim()), iPkg);
            }
            catch (SupplyTrackValidationException Ex)
            {
                if (Ex.Message.StartsWith("1BLL"))
                {
                    custError.ErrorMessage = LocRM.GetString(Ex.Message);
                }
                else
                {
                    custError.ErrorMessage = Ex.Message;
                }
                custError.IsValid = false;
            }
        }
        #endregion

        #region Save and delete grdEquipos

        /// <summary>
        /// Método que consulta el grdEquipos de la forma
        /// </summary>
        private void ConsultarGridEquipos()
        {
            ConsultarEquipos(int.Parse(txtIdDocumento.Value));
            this.ConsultarPackingList();
            ConsultarFacturas();
            #region Recalcular el costo total en TEU

            CalcularTotales();

            #endregion

            grdEquipos.SelectedIndex = -1;
            trFacturas.Visible = false;
            trGridFacturas.Visible = false;
            NuevoEquipo();
        }

        #endregion

        #region Save and delete grdCargosExtra

        private void EliminarCargoExtra(int IdCargoExtra)
        {
            try
            {
                if (!this.IsDocumentUpdatable(true))
                    return;

                int iPackageLine = int.MinValue;

                //Eliminar el cargo extra
                clsDocumentoTransporte.EliminarCargosExtra(ApplicationSettings.ConnectionString, IdCargoExtra);

                //obtener el valor de id packingList
                foreach (System.Web.UI.WebControls.DataGridItem dgItem in grdCargosExtra.Items)
                {
                    if (int.Parse(dgItem.Cells[0].Text.Trim()) == IdCargoExtra)
                    {
                        iPackageLine = int.Parse(dgItem.Cells[19].Text.Trim());
                        break;
                    }
                }
                ConsultarCargosExtra();
                recalcularMontoEquipo(iPackageLine);
                CalcularTotales();
            }
            catch (SupplyTrackValidationException Ex)
            {
                custError.ErrorMessage = Ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion

        #region dtTiposPago
        /// <summary>
        /// Método para consultar los tipos de pago de servicios
        /// fields: Clave, Nombre
        /// </summary>
        /// <returns></returns>
        public DataTable dtTiposPago()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Clave", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("Nombre", System.Type.GetType("System.String")));

            DataRow row = dt.NewRow();
            row["Clave"] = "C";
            row["Nombre"] = (LocRM.GetString("PorCobrar"));
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["Clave"] = "P";
            row["Nombre"] = (LocRM.GetString("Prepagado"));
            dt.Rows.Add(row);

            return dt;
        }
        #endregion

        #region Limites y usuario
        private void Restricciones()
        {
            //No tiene acceso a la opción de menú
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("784"))
                if (Request.QueryString["Menu"] != null && Request.QueryString["Menu"] == "0")
                    Response.Redirect("noacceso.aspx?OcultarMenu=1");
                else
                    Response.Redirect("noacceso.aspx");

            //Guardar cambios
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("803"))
            {

                btnAplicar.Enabled = false;
                btnCloseSend.Enabled = false;
                btnEnviarNotificacion.Visible = false;
                ButtonCancelBL.Enabled = false;
                btnSiguienteDG.Enabled = false;
                //Equipos
                btnNuevoEquipo.Enabled = false;
                btnAgregarEquipo.Enabled = false;
                grdEquipos.Columns[0].Visible = false;
                btnTabulador.Disabled = true;
                btnEliminarEquipo.Disabled = true;
                btnImagen.Disabled = true;
                btnNuevo.Visible = false;
            }

            //Ruta
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("891"))
                btnRuta.Disabled = true;

            //Packing list
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("892"))
            {
                btnLigarFactura.Visible = false;
                grdPackingList.Columns[Col_GrdPackingList_TipoFactura].Visible = false;
            }

            //Seguro
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("893"))
            {
                btnAddInsurance.Disabled = true;
            }

            //Cargos
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1248"))
            {
                btnNuevoCargo.Enabled = false;
                btnAddService.Enabled = false;
                btnAddServiceOrder.Enabled = false;
            }

            //Empaques
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("895"))
            {
                btnEmpaques.Disabled = true;
                grdEquipos.Columns[Col_GrdPackingList_TipoFactura].Visible = false;
            }

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1085"))
            {
                btnLinkToCargoRelease.Enabled = false;
            }

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1268"))
            {
                exception.Hide = true;
            }

            restriccionCustomBrokerInformation();

            LoadPaymentType(DefaultPaymentType);
        }
        #endregion

        #endregion

        #region Notificacion de documentos
        private void EnviarNotificacionAutorizacion(int idDocumentoTransporte, string accion)
        {
            string ConnectionString = ApplicationSettings.ConnectionString;

            DataTable dt = clsNotificaciones.ConsultarConfiguracionNotificaciones(ConnectionString, "DT", accion, int.Parse(Session["IdCompania"].ToString())).Tables[0];
            string Destinatarios = ",";
            foreach (DataRow dr in dt.Rows)
            {
                if (bool.Parse(dr["Personalizada"].ToString()) == false)
                    Destinatarios = Destinatarios + dr["Actor"].ToString() + ",";
                else
                    if (Destinatarios.Contains(",PER,") == false)
                        Destinatarios += "PER,";
            }

            bool BCC = Destinatarios.IndexOf(",SCL,") > -1;
            Destinatarios = Destinatarios.Replace(",SCL,", ",");
            if (Destinatarios == ",")
                return;

            DataTable dtContactos = clsNotificaciones.ConsultarDestinatariosNotificacionDocumentoTransporte(ConnectionString, idDocumentoTransporte, Destinatarios, User.Identity.Name, int.Parse(Session["IdCompania"].ToString())).Tables[0];
            string Email = string.Empty;
            string Idioma = string.Empty;
            string[] sResultado = null;
            foreach (DataRow dr in dtContactos.Rows)
            {
                if (dr["IdiomaNotificacion"].ToString() == Idioma)
                {
                    Email = Email + dr["Email"].ToString() + ",";
                }
                else
                {
                    if (Email != string.Empty)
                    {
                        sResultado = EnviarMail(idDocumentoTransporte, Email, Idioma, BCC, accion, string.Empty);
                        Email = string.Empty;
                    }
                    Idioma = dr["IdiomaNotificacion"].ToString();
                    Email = Email + dr["Email"].ToString() + ",";
                }
            }

            if (Email != string.Empty)
            {
                sResultado = EnviarMailAutorizacion(idDocumentoTransporte, Email, Idioma, BCC, accion);
                Email = string.Empty;
                if (sResultado != null)
                    clsNotificaciones.AplicarBitacoraNotificaciones(ConnectionString, "DT", idDocumentoTransporte, User.Identity.Name, sResultado[0], sResultado[1], sResultado[2], dtContactos);
            }
        }

        private bool EnviarNotificacion(string accion, int idDocumentoTransporte)
        {
            try
            {
                string ConnectionString = ApplicationSettings.ConnectionString;

                DataTable dt = clsNotificaciones.ConsultarConfiguracionNotificaciones(
                                                                                        ConnectionString,
                                                                                        "DT", accion,
                                                                                        int.Parse(Session["IdCompania"].ToString())
                                                                                     ).Tables[0];

                string Destinatarios = ",";
                foreach (DataRow dr in dt.Rows)
                {
                    if (bool.Parse(dr["Personalizada"].ToString()) == false)
                        Destinatarios = Destinatarios + dr["Actor"].ToString() + ",";
                    else
                        if (Destinatarios.Contains(",PER,") == false)
                            Destinatarios += "PER,";
                }

                //Si SCL existe ponerlo como BCC y removerlo de la lista de los demás actores
                bool BCC = Destinatarios.IndexOf(",SCL,") > -1;
                Destinatarios = Destinatarios.Replace(",SCL,", ",");

                if (Destinatarios == ",")
                    return false;

                DataTable dtContactos = clsNotificaciones.ConsultarDestinatariosNotificacionDocumentoTransporte(
                                                                                                                    ConnectionString,
                                                                                                                    idDocumentoTransporte,
                                                                                                                    Destinatarios,
                                                                                                                    User.Identity.Name,
                                                                                                                    int.Parse(Session["IdCompania"].ToString())
                                                                                                                ).Tables[0];

                string Email = string.Empty;
                string Idioma = string.Empty;
                string[] sResultado = null;
                foreach (DataRow dr in dtContactos.Rows)
                {
                    if (dr["IdiomaNotificacion"].ToString() == Idioma)
                    {
                        Email = Email + dr["Email"].ToString() + ",";
                    }
                    else
                    {
                        if (Email != string.Empty)
                        {
                            sResultado = EnviarMail(idDocumentoTransporte, Email, Idioma, BCC, accion, string.Empty);
                            Email = string.Empty;
                        }
                        Idioma = dr["IdiomaNotificacion"].ToString();
                        Email = Email + dr["Email"].ToString() + ",";
                    }
                }

                if (Email != string.Empty)
                {
                    sResultado = EnviarMail(idDocumentoTransporte, Email, Idioma, BCC, accion, string.Empty);
                    Email = string.Empty;
                }
                else
                    return false;

                clsNotificaciones.AplicarBitacoraNotificaciones(ConnectionString, "DT", idDocumentoTransporte, User.Identity.Name, sResultado[0], sResultado[1], sResultado[2], dtContactos);



            }
            catch (SupplyTrackValidationException Ex)
            {
                custError.ErrorMessage = Ex.Message;
                custError.IsValid = false;
                return false;
            }

            return true;
        }
        #endregion
    }
}
