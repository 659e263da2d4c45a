// Written for the build: members of the transport-document page (SupplyTrack.Formas.DocumentoTransporte, many fragments)
// that its fragments call and no fragment declares.
// - EnumExistenceRecepcion: what clsDocumentoTransporte.ExistenciaRecepcionesBL answers (ST_ConsultarExistenciaRecepcionesBL:
//   0 the BL has no receptions, so it may still be changed or deleted as DeleteBLL does; 1 it has receptions).
// - EnumTipoRecepcion: what clsDocumentoTransporte.DeterminarRecepcion answers (1 warehouse/WMS reception, 0 yard/YMS).
// - GenerarTabla: the empty table of final locations the page keeps in ViewState["tblUbicacionFinal"], with the columns
//   the page fills when the user picks a location (the packing-list page builds the same table).
// - updateBtnException: marks the exception button of the BL as the pre-pedimento page does for its document: critical
//   when one of the milestone exceptions of the BL or of its equipments (packing lists) is critical, marked when there are
//   exceptions; hidden while there is no BL.
// - VisualizarCamposIE, DesplegarDatosEntidad: as the packing-list page of the same family has them (the land-transport
//   fields of the instruction letter; the data card of the carrier/entity with its parent carrier).
// - CalcularFechaETA: the arrival by route (RTA) the page shows: shipment date plus the route's longest transit time in
//   hours, worked out by clsDocumentoTransporte.CalcularFecha as the packing-list page does.
// - updateInstructionLetterButton: once the BL is saved (it has an id) the instruction-letter button opens the letter of
//   that BL, as VisualizarCamposIE sets it.
// - btnSiguienteDG_Click, btnNuevo_Click, btnConsultar_Click (wired by InitializeComponent): as Pag_PackingList, the copy
//   of this page, has them (general data checked, then the next section; new/query go to ConsultarDocumentoTransporte).
// - grdCargosExtra_PreRender: the extra charges grid holds only the new charge's row btnNuevoCargo_Click binds in edit
//   mode; once it is saved or cancelled (grdCargosExtra_CancelCommand: EditItemIndex -1, the charge listed in grdServices by
//   ConsultarCargosExtra) the row, which nothing binds again, is taken away and the grid hidden: kept, it was saved twice
//   by a second Update, and the next postback made it again as a plain row, which its edit row's view state does not fit
//   (InvalidCastException in Label.LoadViewState).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.HtmlControls;
using Brimelor.Shared.Enums;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte
    {
        public enum EnumExistenceRecepcion
        {
            NoExistente = 0,
            Existente = 1
        }

        public enum EnumTipoRecepcion
        {
            Patio = 0,
            Almacen = 1
        }

        private DataTable GenerarTabla()
        {
            return new DataTable("Ubicaciones")
            {
                Columns = {
                    new DataColumn("NumeroEntidad", typeof(string)),
                    new DataColumn("TipoEntidad", typeof(string)),
                    new DataColumn("RazonSocial", typeof(string)),
                    new DataColumn("NumeroUbicacion", typeof(string)),
                    new DataColumn("Descripcion", typeof(string)),
                    new DataColumn("Domicilio", typeof(string)),
                    new DataColumn("CP", typeof(string)),
                    new DataColumn("Ciudad", typeof(string)),
                    new DataColumn("Estado", typeof(string)),
                    new DataColumn("Pais", typeof(string)),
                    new DataColumn("IdEntidad", typeof(int)),
                    new DataColumn("IdUbicacion", typeof(int))
                }
            };
        }

        private void updateBtnException()
        {
            int idDocumentoTransporte;
            if (!int.TryParse(txtIdDocumento.Value, out idDocumentoTransporte) || idDocumentoTransporte <= 0)
            {
                exception.Hide = true;
                return;
            }

            ExceptionTrackBLL exceptionBLL = new ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
            List<ExceptionTrack> milestoneExceptions = new List<ExceptionTrack>();

            exception.DocType = DocumentGeneralType.DocumentoTransporte.ToString();
            exception.IdDocument = idDocumentoTransporte;

            DataTable packingLists = clsDocumentoTransporte.ConsultarPackingListXDocumento(ApplicationSettings.ConnectionString, idDocumentoTransporte, Session["culture"].ToString()).Tables[0];
            foreach (DataRow packingList in packingLists.Rows)
            {
                IList<ExceptionTrack> equipmentExceptions = exceptionBLL.GetMilestoneException(DocumentGeneralType.PackingList, int.Parse(packingList["IdPackingList"].ToString()), 0);
                if (equipmentExceptions.Count > 0)
                    milestoneExceptions.Add(equipmentExceptions[0]);
            }

            milestoneExceptions.AddRange(exceptionBLL.GetMilestoneException(DocumentGeneralType.DocumentoTransporte, idDocumentoTransporte, 0));

            if (milestoneExceptions.Count > 0)
            {
                if (milestoneExceptions.Any(ex => ex.Critico == true))
                    exception.MarkExceptionCritical = true;
                else
                    exception.MarkException = true;
            }
        }

        private void VisualizarCamposIE(bool Mostrar)
        {
            lblNumeroSerie.Visible = Mostrar;
            txtNumeroSerie.Visible = Mostrar;
            lblEntidadFederativa.Visible = Mostrar;
            txtEntidadFederativa.Visible = Mostrar;
            lblBultos.Visible = Mostrar;
            txtBultos.Visible = Mostrar;

            trPatentes.Visible = Mostrar;
            trContacto1.Visible = Mostrar;
            trContacto2.Visible = Mostrar;

            btnCartaInstrucciones.Visible = Mostrar;
            if (Mostrar) btnCartaInstrucciones.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=IE&Id=" + txtIdDocumento.Value.Trim() + "','DocumentoTransporte','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
        }

        private void DesplegarDatosEntidad(HtmlGenericControl Etiqueta, int IdEntidad, bool Transportista)
        {
            if (IdEntidad == -1)
            {
                Etiqueta.InnerHtml = string.Empty;
                return;
            }

            string Padre = string.Empty;
            DataTable dtsEntidad;
            if (Transportista)
            {
                dtsEntidad = clsEntidad.ConsultarEntidadYPadre(ApplicationSettings.ConnectionString, IdEntidad).Tables[0];
                Padre = "<br><font color='#ff6633'>(" + LocRM.GetString("Transportistade") + ": " + dtsEntidad.Rows[0]["Padre"].ToString() + ")</font>";
            }
            else dtsEntidad = clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];

            string SitioWeb1 = dtsEntidad.Rows[0]["pgWeb1"].ToString();
            string SitioWeb2 = dtsEntidad.Rows[0]["pgWeb2"].ToString();
            string SitioWeb = LocRM.GetString("SitioWeb");
            string RazonSocial = dtsEntidad.Rows[0]["RazonSocial"].ToString();
            string Numero = dtsEntidad.Rows[0]["NumeroEntidad"].ToString();
            string RFC = dtsEntidad.Rows[0]["RFC"].ToString();
            string Domicilio = dtsEntidad.Rows[0]["Dir1"].ToString();
            string DomicilioFiscal = dtsEntidad.Rows[0]["Dir2"].ToString();
            string Telefono = dtsEntidad.Rows[0]["Telefono1"].ToString();
            string Contacto = dtsEntidad.Rows[0]["Contacto"].ToString();
            string email = dtsEntidad.Rows[0]["email"].ToString();

            Etiqueta.InnerHtml = "<table border='0' cellSpacing='0' width='100%' class='alignIz'><tr><td width='24%' class='alignIz'>" + LocRM.GetString("RazonSocial") + ": </td> <td width='42%' class='labelDistribution'><font color='#1F4F73'><A href='" + SitioWeb2 + "' target=blank>" + RazonSocial + "</A></font>" + Padre + "</td><td rowspan=7 valign=top><A href ='" + SitioWeb1 + "' target='blank'>" + SitioWeb + "</A></td></tr><tr><td class='alignIz'>" + LocRM.GetString("Numero") + ":</td><td class='labelDistribution'><font color='#1F4F73'>" + Numero + "</font></td></tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("RFC") + ":</font></td><td class='labelDistribution'><font color='#1F4F73' size='1'>" + RFC + "</font></td></tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("Domicilio") + ":</font></td><td class='labelDistribution'><font color='#1F4F73' size='1'>" + Domicilio + "</font></td></tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("DomicilioFiscal") + ":</font></td><td class='labelDistribution' ><font color='#1F4F73' size='1'>" + DomicilioFiscal + "</font></td></tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("Telefono") + ":</font></td><td class='labelDistribution'><font color='#1F4F73' size='1'>" + Telefono + "</font></td> </tr><tr><td class='alignIz'><font size='1'>" + LocRM.GetString("Contacto") + ":</font></td><td class='labelDistribution'><font color='#1F4F73' size='1'><A href='mailto:" + email + "'>" + Contacto + "</A></font></td> </tr></table>";
        }

        private void CalcularFechaETA(float Intervalo)
        {
            if (tzShipmentDate.CompanyDateTime == DateTime.MinValue)
                return;

            string FechaSalida = tzShipmentDate.CompanyDateTime.ToString("yyyyMMdd HH:mm");
            DateTime FechaLlegada = Convert.ToDateTime(clsDocumentoTransporte.CalcularFecha(ApplicationSettings.ConnectionString, "H", Intervalo, FechaSalida, 0).Tables[0].Rows[0]["Fecha"].ToString());
            txtFechaRTA.Value = FechaLlegada.ToString(Resources.SupplyTrack.DateTimeFormat);
        }

        private void updateInstructionLetterButton()
        {
            if (btnCartaInstrucciones.Visible && txtIdDocumento.Value.Trim() != string.Empty && txtIdDocumento.Value.Trim() != "-1")
                btnCartaInstrucciones.Attributes["onclick"] = "window.open('ImpresionDocumentos.aspx?Tipo=IE&Id=" + txtIdDocumento.Value.Trim() + "','DocumentoTransporte','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            Response.Redirect("ConsultarDocumentoTransporte.aspx?Opcion=Nuevo", true);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("ConsultarDocumentoTransporte.aspx?Opcion=Consultar", true);
        }

        private void btnSiguienteDG_Click(object sender, EventArgs e)
        {
            try
            {
                if (grdEmbarcadores.Items.Count < 1)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaUbicacionOrigen");
                    custError.IsValid = false;
                    return;
                }
                if (grdReceptores.Items.Count < 1)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaUbicacionDestino");
                    custError.IsValid = false;
                    return;
                }
                if (tzShipmentDate.CompanyDateTime == DateTime.MinValue)
                {
                    custError.ErrorMessage = LocRM.GetString("FechaSalidaReq");
                    custError.IsValid = false;
                    return;
                }

                txtDesplegarDG.Value = "0";
                EncabezadoDI.Visible = true;
                txtDesplegarDI.Value = "1";
                btnSiguienteDG.Visible = false;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException se)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(se.Message);
                custError.IsValid = false;
            }
        }

        protected void grdCargosExtra_PreRender(object sender, EventArgs e)
        {
            if (grdCargosExtra.EditItemIndex < 0)
            {
                grdCargosExtra.DataSource = new object[0];
                grdCargosExtra.DataBind();
                grdCargosExtra.Visible = false;
            }
        }
    }
}
