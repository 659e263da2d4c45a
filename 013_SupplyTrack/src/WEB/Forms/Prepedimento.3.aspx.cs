#region Using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Security;
using System.Xml;
using System.Data.SqlClient;
using System.Resources;
using SupplyTrack.WEB.Util;
#if false // a namespace no file declares (SupplyTrack.Formas.Tools); nothing in this file uses it
using SupplyTrack.Formas.Tools;
#endif
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Reports;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.Logger;
using SupplyTrack.Tools.Logger;
using SupplyTrack.Audit.Objects;
using Brimelor.Shared.Tools;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Util.Encryptation;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;
using System.Drawing.Printing;
using System.Net.Mail;
using SupplyTrack.WEB.Logger.Classes;
using SupplyTrack.WEB.Logger.Enums;
using SupplyTrack.WEB.Logger.Util;
using SupplyTrack.WEB.Logger.Objects;
using System.Net.NetworkInformation;
using System.Net.Configuration;
using SupplyTrack.WEB.Util.SMTPInfo;
using System.Security.Cryptography;
using SupplyTrack.WEB.Util.Error;
using SupplyTrack.WEB.Util.Encryptation;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Xml;
using SupplyTrack.WEB.Logger.Classes;
using SupplyTrack.WEB.Logger.Controls;
using SupplyTrack.WEB.Logger.Controls.ControlHandlers;
using SupplyTrack.WEB.Logger.Controls.ControlHandlers.LogHandlers;
using SupplyTrack.WEB.Logger.Enums;
using SupplyTrack.WEB.Logger.Exceptions;
using SupplyTrack.WEB.Logger.Objects;
using SupplyTrack.WEB.Logger.Util;
using SupplyTrack.Enums;
using SupplyTrack.Tools;
using SupplyTrack.Enums;
using SupplyTrack.WEB.Util;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.Util;
using SupplyTrack.WEB.Controls;
using SupplyTrack.Tools;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.Util;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Reports;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using SupplyTrack.Enums;
using SupplyTrack.Enums;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.Util;
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Util;
using System.Xml;
using SupplyTrack.WEB.Util;
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Util;
using System.Xml;
using SupplyTrack.WEB.Util;
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Util;
using System.Xml;
using SupplyTrack.WEB.Util;
using Microsoft.Reporting.WebForms;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using SupplyTrack.WEB.Util;
using SupplyTrack.WEB.Controls;
using System.Linq;
using System.Web.UI.WebControls;
using System.Xml;
#endregion

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Clase que reliza la l&#243;gica de negocios necesaria para la manipulaci&#243;n de la forma de Pedimento.
    /// </summary>
    public partial class Prepedimento : SupplyTrackPage
    {
        #region Custom Events

        #region Remesa

        #region Click Events

        #region btnNewRemesa_Click
        /// <summary>
        /// M&#233;todo para agregar una remesa.
        /// </summary>
        /// <param name="sender">Objeto que manda a llamar al m&#233;todo e identifica al control que realizo la acci&#243;n.</param>
        /// <param name="e">Argumento que contiene la informaci&#243;n del evento.</param>
        protected void btnNewRemesa_Click(object sender, EventArgs e)
        {
            SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
            int id = -1;
            int currentRemesa;
            int lastHistorical = 0;

            int.TryParse(this.txtIdPrepedimento.Value, out id);
            lblMjeError.Text = string.Empty;

            //de acuerdo al id se hacen los binds al grid y los controles que esten dentro de el han
            //sido seteados al visible = false en el evento item created del grid y su fomato sera el que
            //este aplicado dentro de ese mismo evento
            if (id > 0)
            {
                DataSet listRemesas = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_GetRemesas(ApplicationSettings.ConnectionString, id);

                var newRow = listRemesas.Tables[0].NewRow();

                grdRemesas.DataSource = listRemesas;
                grdRemesas.DataBind();

                listRemesas.Tables[0].Rows.Add(newRow);

                foreach (DataRow dr in listRemesas.Tables[0].Rows)
                {
                    if (dr.IsNull("AgregarComentarioFactura")) dr["AgregarComentarioFactura"] = false;
                }

                //Deshabilitar boton de Embarques

                grdRemesas.EditItemIndex = grdRemesas.Items.Count;

                grdRemesas.DataSource = listRemesas;
                grdRemesas.DataBind();

                Button btnEmbarquesRemesas = (Button)this.grdRemesas.Items[grdRemesas.EditItemIndex].FindControl("btnEmbarquesRemesasEdit");

                btnEmbarquesRemesas.Visible = false;
                lblNoDataRemesas.Visible = false;


                //ST-659 Enumerar Remesas Automaticamente
                if (settingsBLL.SelectEnumerateRemesasAutomatically(getLoginInfo().IdCompany))
                {
                    RemesaBLL objRemesas = new RemesaBLL(getLoginInfo());
                    //Obtiene el ultimo id del grid para poner el ultimo item en el ultimo registro
                    TextBox txtRemesaNumber = (TextBox)grdRemesas.Items[grdRemesas.Items.Count - 1].FindControl("txtRemesaNumber");
                    int lastConsecutivo = objRemesas.SelectRemesaNumber(id);
                    
                    if (txtRemesaNumber != null)
                    {
                        if (grdRemesas.Items.Count - 1 > 0 && lastConsecutivo == 0)
                        {
                            for (int i = 0; i < grdRemesas.Items.Count - 1; i++)
                            {
                                //Numero de remesa actual
                                Label lblRemesaNumber = (Label)grdRemesas.Items[i].FindControl("lblRemesaNumber");
                                currentRemesa = Convert.ToInt32(lblRemesaNumber.Text);
                                if (lastHistorical < currentRemesa)//compara el ultimo valor del id anterior es menor al actual
                                {
                                    lastHistorical = currentRemesa;//el actual lo hace el ultimorevisado
                                }
                            }

                            txtRemesaNumber.Text = (lastHistorical + 1).ToString(); //coloca el valor en el control
                        }
                        else
                        {
                            txtRemesaNumber.Text = (lastConsecutivo + 1).ToString();
                            txtRemesaNumber.Text = GetNumeroConsecutivo(id);
                        }
                        txtRemesaNumber.Enabled = false;
                    }
                }
                
                RemesasModuladas();
            }
        }
        #endregion

        #region btnSTCBRemesas_Click
        protected void btnSTCBRemesas_Click(object sender, EventArgs e)
        {
            LoginInfo lInfo = getLoginInfo();
            PedimentoBLL pBLL = new PedimentoBLL(lInfo);
            RemesaBLL remBLL = new RemesaBLL(lInfo);
            Remesa rem = null;
            int cboxRemesaId = -1;
            int countGridRemesa = this.grdRemesas.Items.Count;
            int g = 0;
            CheckBox chBoxSelectRemesa;
            List<int> lstRemesasSelected = new List<int>();
            HiddenField hdFldIdRemesa;
            int prepedimentoId = -1;
            cusErrorRemesas.ErrorMessage = string.Empty;

            int.TryParse(this.txtIdPrepedimento.Value, out prepedimentoId);

            g = 0;

            for (; g < countGridRemesa; g++)
            {
                chBoxSelectRemesa = (CheckBox)this.grdRemesas.Items[g].Cells[13].FindControl("chBoxSelectRemesa");
                if (chBoxSelectRemesa != null)
                {
                    if (chBoxSelectRemesa.Checked)
                    {
                        hdFldIdRemesa = (HiddenField)this.grdRemesas.Items[g].Cells[0].FindControl("IdRemesaHidden");
                        if (hdFldIdRemesa != null)
                        {
                            if (int.TryParse(hdFldIdRemesa.Value, out cboxRemesaId))
                            {
                                lstRemesasSelected.Add(cboxRemesaId);
                            }
                        }
                    }
                }
            }

            XmlDocument resultDoc;
            string msgRemesa;
            char closChNewLine = '\r'; // retorno del cursor
            string finAestrix = ". " + closChNewLine; // Termina en punto y salto de linea para que sea visible en el cuadro de error del Cliente
            EnumPedimentoStatus pedimentoStatus;
            string strError;
            foreach (int idRemesaSend in lstRemesasSelected)
            {
                resultDoc = null;

                rem = remBLL.Select(idRemesaSend);

                msgRemesa = string.Empty;
                if (rem != null)
                {
                    msgRemesa = Resources.SupplyTrack.RemesasNumber + ": " + rem.Number.ToString();
                }

                try
                {
                    resultDoc = remBLL.SendToCustomBrokerSystem(prepedimentoId, idRemesaSend);


                    if (resultDoc != null)
                    {
                        pedimentoStatus = pBLL.GetStatusPedimento(resultDoc);
                        pBLL.UpdateStatusCBS(prepedimentoId, pedimentoStatus);

                        if (pedimentoStatus == EnumPedimentoStatus.Error)
                        {
                            strError = string.Empty;
                            strError = Resources.SupplyTrack.ErrorLog + " " + new SettingsBLL(lInfo).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceRemesa").StringResult;
                            strError = strError + " " + Resources.SupplyTrack.Log + ": " + pBLL.GetLogsStatusPedimento(resultDoc, ",");

                            cusErrorRemesas.ErrorMessage += msgRemesa + " " + strError + finAestrix;
                            cusErrorRemesas.IsValid = false;
                        }
                        else
                        {

                            if (rem != null)
                            {
                                rem.SentCustomBroker = true;
                                rem.DateSentCustomBroker = DateTime.Now;
                                remBLL.Update(rem);
                            }
                        }
                    }
                    else
                    {
                        cusErrorRemesas.ErrorMessage += msgRemesa + " " + Resources.Errors.ErrorCallWebServicesCOVE.Replace("COVE", new SettingsBLL(lInfo).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceRemesa").StringResult) + finAestrix;
                        cusErrorRemesas.IsValid = false;
                    }

                    CargaGrdRemesas(prepedimentoId);
                }
                catch (Exception ex)
                {
                    cusErrorRemesas.ErrorMessage += msgRemesa + " " + ex.Message + finAestrix;
                    cusErrorRemesas.IsValid = false;
                }
            }
        }
        #endregion

        #region btnAddInvoice_Click
        protected void btnAddInvoice_Click(object sender, EventArgs e)
        {
            lblMjeError.Text = string.Empty;
            int id = -1;

            int.TryParse(this.txtIdPrepedimento.Value, out id);

            grdRemesasDetail.EditItemIndex = -1;
            //de acuerdo al id se hacen los binds al grid y los controles que esten dentro de el han
            //sido seteados al visible = false en el evento item created del grid y su fomato sera el que
            //este aplicado dentro de ese mismo evento
            if (id > 0)
            {
                DataSet listRemesasDetail = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_GetRemesasDetail(ApplicationSettings.ConnectionString, id);

                grdRemesasDetail.DataSource = listRemesasDetail;
                grdRemesasDetail.DataBind();

                var newRow = listRemesasDetail.Tables[0].NewRow();

                listRemesasDetail.Tables[0].Rows.Add(newRow);

                grdRemesasDetail.EditItemIndex = grdRemesasDetail.Items.Count;

                grdRemesasDetail.DataSource = listRemesasDetail;
                grdRemesasDetail.DataBind();

                lblNoDataRemesasDetail.Visible = false;
                CargaGrdRemesas(id);
                EstatusBotonesFormularioRemesas();
            }
        }
        #endregion

        #region CargaGrdRemesas
        /// <summary>
        /// M&#233;todo que carga el grid de remesas del pedimento.
        /// </summary>
        /// <param name="p_IdPrepedimento">Identificador del Pedimento.</param>
        private void CargaGrdRemesas(int p_IdPrepedimento)
        {
            DataSet listRemesas = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_GetRemesas(ApplicationSettings.ConnectionString, p_IdPrepedimento);

            grdRemesas.DataSource = listRemesas;
            if (listRemesas.Tables[0].Rows.Count == 0)
            {
                lblNoDataRemesas.Visible = true;
            }
            else
            {
                lblNoDataRemesas.Visible = false;
            }
            grdRemesas.DataBind();

            RemesasModuladas();
        }
        #endregion

        #region CargaGrdRemesasDetail
        /// <summary>
        /// M&#233;todo que carga el grid del detalle de remesas del pedimento.
        /// </summary>
        /// <param name="p_IdPrepedimento">Identificador del Pedimento.</param>
        private void CargaGrdRemesasDetail(int p_IdPrepedimento)
        {
            DataSet listRemesasDetail = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_GetRemesasDetail(ApplicationSettings.ConnectionString, p_IdPrepedimento);

            grdRemesasDetail.DataSource = listRemesasDetail;
            if (listRemesasDetail.Tables[0].Rows.Count == 0)
            {
                lblNoDataRemesasDetail.Visible = true;
            }
            else
            {
                lblNoDataRemesasDetail.Visible = false;
            }
            grdRemesasDetail.DataBind();

            Formato_grdRemesasDetail();
        }
        #endregion

        #region btnPrintRemesa_Click
        /// <summary>
        /// M&#233;todo que imprime la halla de remesa de los pedimientos.
        /// </summary>
        /// <param name="sender">Objeto que manda a llamar al m&#233;todo e identifica al control que realizo la acci&#243;n.</param>
        /// <param name="e">Argumento que contiene la informaci&#243;n del evento.</param>
        protected void btnPrintRemesa_Click(object sender, EventArgs e)
        {
            ReportControl reportControl = null;
            DataSet ds = null;
            ReportFormat format = ReportFormat.PDF;
            Button btnPrint = (Button)sender;
            int iCount = this.grdRemesas.Items.Count;
            Button btnReport = null;
            HiddenField hdFldIdRemesaReport = null;
            int idRemesa = -1;

            for (int i = 0; i < iCount; i++)
            {
                btnReport = (Button)this.grdRemesas.Items[i].Cells[15].FindControl("btnPrintRemesa");
                if (btnReport != null && btnReport.ClientID == btnPrint.ClientID)
                {
                    reportControl = (ReportControl)this.grdRemesas.Items[i].Cells[15].FindControl("ctrlReportRemesa");

                    hdFldIdRemesaReport = (HiddenField)this.grdRemesas.Items[i].Cells[0].FindControl("IdRemesaHidden");

                    break;
                }
            }

            if (reportControl != null)
            {
                format = ReportFormat.PDF;
                if (!int.TryParse(hdFldIdRemesaReport.Value, out idRemesa)) idRemesa = -1;
                ((ReportRemesa)reportControl).IdRemesa = idRemesa;

                if ((ds = reportControl.GenerateDataSource()) != null)
                {
                    ReportTool.SendReport(this.Response, reportControl.ReportVirtualPath, ds, reportControl.GenerateParameters(),
                        reportControl.ReportTitle, format);
                }
            }
        }
        #endregion

        #region btnReporteAuditoria_Click
        protected void btnReporteAuditoria_Click(object sender, EventArgs e)
        {

            try
            {
                DataSet ds = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_Auditoria_Pedimentos(ApplicationSettings.ConnectionString, IdPrepedimento);
                Microsoft.Reporting.WebForms.LocalReport localReport = new Microsoft.Reporting.WebForms.LocalReport();
                string path = System.Web.HttpContext.Current.Server.MapPath("~/WEB/Reports/AuditoriaPedimentos.rdlc");
                localReport.ReportPath = path;
                localReport.DataSources.Add(new ReportDataSource("DataSet1", ds.Tables[0]));
                StringBuilder tableHTML = new StringBuilder();

                string mimeType;
                string encoding;
                string extension;
                Warning[] warnings;
                string[] streams;

                byte[] render = localReport.Render("EXCELOPENXML", null, out mimeType, out encoding, out extension, out streams, out warnings);
                using (FileStream fs = new FileStream(Server.MapPath("ReporteAuditoriaPedimentos.xlsx"), FileMode.Create))
                {
                    fs.Write(render, 0, render.Length);
                }

                FileTool.SendStream(Response, render, "application/vnd.ms-excel", "ReporteAuditoriaPedimentos.xlsx");
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }


        }
        #endregion

        #endregion
        #region Metodos Generales

        #region FillReference
        /// <summary>
        /// M&#233;todo para llenar el campo de la referencia.
        /// </summary>
        private void FillReference()
        {
            PedimentoBLL pBLL = new PedimentoBLL(getLoginInfo());
            string retVal = pBLL.GetPedimentoReference(int.Parse(cmbPatentes.SelectedValue.ToString()), int.Parse(cmbAduanas.SelectedValue.ToString()));

            txtReferencia.Text = retVal;
            UpdatetxtReferencia.Update();
        }
        #endregion

        #region FillNumber
        /// <summary>
        /// M&#233;todo para llenar el campo n&#250;mero.
        /// </summary>
        private void FillNumber()
        {
            PedimentoBLL pBLL = new PedimentoBLL(getLoginInfo());
            txtNumero.Text = pBLL.GetPedimentoNumber(int.Parse(cmbPatentes.SelectedValue.ToString()), int.Parse(cmbAduanas.SelectedValue.ToString()));
        }
        #endregion

        #region CloseRemesa
        /// <summary>
        /// M&#233;todo para cerrar la remesa.
        /// </summary>
        private void CloseRemesa()
        {
            try
            {
                this.lblMjeError.Text = string.Empty;
                int id = -1;
                int designationCountryId = int.MinValue;
                int.TryParse(this.txtIdPrepedimento.Value, out id);
                EnumRemesaClosedEstatus estatus = EnumRemesaClosedEstatus.SinDetalles;
                SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());

                if (grdRemesasDetail.Items.Count > 0)
                {
                    if (this.ViewState["IdPaisOperacion"] != null) designationCountryId = Int32.Parse(this.ViewState["IdPaisOperacion"].ToString());
                    estatus = objPedimentoBLL.CloseRemesa(id, int.Parse(String.IsNullOrEmpty(this.cmbPatentes.SelectedValue) ? "-1" : this.cmbPatentes.SelectedValue)
                        , designationCountryId
                        );
                }
                else
                {
                    CargaGrdRemesas(id);
                    CargaGrdRemesasDetail(id);
                    return;
                }

                switch (estatus)
                {
                    case EnumRemesaClosedEstatus.SinDetalles:
                        custError.ErrorMessage = LocRM.GetString("TraficoSinDetalles");
                        custError.IsValid = false;
                        return;
                    case EnumRemesaClosedEstatus.SinEnviar:
                        cusErrorRemesas.ErrorMessage = Resources.SupplyTrack.RemesasPendigToSend;
                        cusErrorRemesas.IsValid = false;
                        return;
                    case EnumRemesaClosedEstatus.Cerrado:
                        ComesFromCloseRemesa = true;
                        btnCloseRemesa.Enabled = false;
                        btnAddInvoice.Enabled = false;
                        btnSTCBRemesas.Enabled = false;
                        btnNewRemesa.Enabled = false;
                        btnCloseRemesa.Visible = false;
                        this.btnOpenRemesas.Visible = true;
                        if (!securityBLL.IsInRole("1573"))
                        {
                            this.btnOpenRemesas.Visible = false; //#1573
                        }

                        reqTipoCambio.Enabled = true;

                        double exchangeRate = -1;
                        double.TryParse(this.txtTipoCambio.Text, out exchangeRate);

                        if (exchangeRate == 0)
                        {
                            txtTipoCambio.Text = "";

                        }
                        this.OcultaCamposParaFormularioRemesas();

                        break;
                    case EnumRemesaClosedEstatus.ConfirmApertura:
                        while (upDetails.Triggers.Count > 0)
                        {
                            upDetails.Triggers.RemoveAt(0);
                        }

                        grdDetalleTrafico.DataSource = "";
                        grdDetalleTrafico.DataBind();
                        grdDetalleTrafico.Visible = false;
                        tblGrdDetalleTrafico.Visible = false;
                        lblLeyendaPS.Visible = false;
                        btnActualizarTasas.Visible = false;
                        btnActualizarUMCPedimento.Visible = false;



                        upDetails.Update();

                        throw new SupplyTrackValidationException(Resources.Errors.PrepedimentoNotSendToCustomBroker);
                }

                CargaGrdRemesas(id);
                CargaGrdRemesasDetail(id);

                //Realiza el consolidado de referencias en cuanto la remesa sea cerrada
                Pedimento pedimento = objPedimentoBLL.Select(id);
                if ((pedimento != null) && pedimento.Consolidated && pedimento.CreatedBy == "U")
                {
                    IdentificadoresXPedimentoBLL iXpBLL = new IdentificadoresXPedimentoBLL(getLoginInfo());

                    IdentificadoresPedimento iXp = new IdentificadoresPedimento();
                    IdentificadoresPedimento iXpWhere = new IdentificadoresPedimento();
                    int idIdentificatorPC = iXpBLL.SelectIdentificadoresXIdentificador("PC").IdIdentificador;

                    iXp.IdPrepedimento = pedimento.IdPrepedimento;
                    iXp.IdIdentificador = idIdentificatorPC;
                    iXp.Identificador = "PC";
                    iXp.Complemento1 = string.Empty;
                    iXp.Complemento2 = string.Empty;
                    iXp.Complemento3 = string.Empty;
                    iXp.Origen = 'U';
                    iXp.IdPartida = null;

                    iXpWhere.IdIdentificador = idIdentificatorPC;
                    iXpWhere.IdPrepedimento = pedimento.IdPrepedimento;
                    iXpWhere.IdPartida = 0;

                    IList<IdentificadoresPedimento> iXpList = iXpBLL.ValidateIXPExist(iXpWhere);
                    if (iXpList.Count == 0)
                    {
                        iXpBLL.InsertIdentificadoresXPedimento(iXp);
                    }

                    iXp = new IdentificadoresPedimento();
                    idIdentificatorPC = iXpBLL.SelectIdentificadoresXIdentificador("RC").IdIdentificador;

                    RemesaBLL remBLL = new RemesaBLL(getLoginInfo());

                    IList<Remesa> remList = remBLL.SelectRemesasXIdPrepedimento(pedimento.IdPrepedimento);

                    iXp.IdPrepedimento = pedimento.IdPrepedimento;
                    iXp.IdIdentificador = idIdentificatorPC;
                    iXp.Identificador = "RC";
                    iXp.Complemento1 = remList.Count == 1 ? "1" : "1-" + remList.Count.ToString();
                    iXp.Complemento2 = string.Empty;
                    iXp.Complemento3 = string.Empty;
                    iXp.Origen = 'U';
                    iXp.IdPartida = null;

                    iXpWhere = new IdentificadoresPedimento();
                    iXpWhere.IdIdentificador = idIdentificatorPC;
                    iXpWhere.IdPrepedimento = pedimento.IdPrepedimento;
                    iXpWhere.IdPartida = 0;

                    iXpList.Clear();
                    iXpList = iXpBLL.ValidateIXPExist(iXpWhere);
                    if (iXpList.Count == 0)
                    {
                        iXpBLL.InsertIdentificadoresXPedimento(iXp);
                    }
                }
            }
            catch (SupplyTrackValidationException svEx)
            {
                if (svEx.Message.StartsWith(Resources.SupplyTrack.ErrorLog))
                {
                    while (upDetails.Triggers.Count > 0)
                    {
                        upDetails.Triggers.RemoveAt(0);
                    }

                    grdDetalleTrafico.DataSource = "";
                    grdDetalleTrafico.DataBind();
                    grdDetalleTrafico.Visible = false;
                    tblGrdDetalleTrafico.Visible = false;
                    lblLeyendaPS.Visible = false;
                    btnActualizarTasas.Visible = false;
                    btnActualizarUMCPedimento.Visible = false;

                    cusErrorRemesas.ErrorMessage = svEx.Message;
                    cusErrorRemesas.IsValid = false;
                    upDetails.Update();
                }
                else
                {
                    cusErrorRemesas.ErrorMessage = svEx.Message;
                    cusErrorRemesas.IsValid = false;
                }
            }
        }
        #endregion

        #region EstatusBotonesFormularioRemesas
        private void EstatusBotonesFormularioRemesas()
        {
            LoginInfo lInfo = getLoginInfo();
            int id = -1;
            int.TryParse(this.txtIdPrepedimento.Value, out id);
            Pedimento pedimento = objPedimentoBLL.Select(id);
            RemesaBLL remBLL = new RemesaBLL(lInfo);

            Remesa remFinder = new Remesa()
            {
                IdPrepedimento = id
            };

            IList<Remesa> remList = remBLL.Select(remFinder);


            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());

            //Al menos una partida de la patente debe estar autorizada para poder hacer el envio de Remesas
            bool? patenteAutorizada = objPedimentoBLL.IsPatenteAutorizada(int.Parse(String.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));
            if (patenteAutorizada.HasValue && patenteAutorizada.Value)
            {
                btnSTCBRemesas.Visible = true;
            }
            else
            {
                btnSTCBRemesas.Visible = false;
            }

            lblInvoiceRemesaDetail.Visible = true;
            btnNewRemesa.Visible = true;

            btnAddInvoice.Visible = true;

            if (pedimento != null)
            {
                if (pedimento.ConsolidatedClose)
                {
                    btnNewRemesa.Enabled = false;
                    btnSTCBRemesas.Enabled = false;
                    btnAddInvoice.Enabled = false;
                    this.btnCloseRemesa.Visible = false;
                }
                else
                {
                    if (!pedimento.ConsolidatedClose && pedimento.Consolidated)
                    {
                        btnCloseRemesa.Visible = true;
                    }
                    else
                    {
                        btnCloseRemesa.Visible = false;
                    }
                }
            }

            this.btnOpenRemesas.Visible = !this.btnCloseRemesa.Visible;
            if (!securityBLL.IsInRole("1573"))
            {
                this.btnOpenRemesas.Visible = false; //#1573
            }

            if (pedimento.Cerrado)
            {
                this.btnOpenRemesas.Enabled = false;
            }
            else
            {
                this.btnOpenRemesas.Enabled = true;
            }

        }
        #endregion

        #region ConfirmedSendToCustomBroker
        /// <summary>
        /// Env&#237;a los datos al Custom Broker System.
        /// </summary>
        /// <param name="p_IdPrepedimento">Identificador del Pedimento.</param>
        private void ConfirmedSendToCustomBroker(int p_IdPrepedimento)
        {
            PedimentoBLL pedBLL = new PedimentoBLL(getLoginInfo());
            XmlDocument resultDoc = null;
            DivRemesas.Visible = true;
            EstatusBotonesFormularioRemesas();
            btnCloseRemesa.Visible = true;
            this.btnOpenRemesas.Visible = false;

            CargaGrdRemesas(p_IdPrepedimento);
            CargaGrdRemesasDetail(p_IdPrepedimento);

            SendPedimentoStatusToCustomBrokerCall(p_IdPrepedimento);
        }

        private void ConfirmedSendPedimentoCompletoToCustomBroker(int p_IdPrepedimento)
        {
            SendPedimentoCompletoToCustomBrokerCall(p_IdPrepedimento);
        }
        /// <summary>
        /// Envía la información del pedimento completo al Custom Broker System
        /// </summary>
        public void SendPedimentoCompletoToCustomBrokerCall(int p_IdPrepedimento)
        {
            objPedimentoBLL.SendPedimentoCompletoToCustomBrokerCall(p_IdPrepedimento, WSSendPedimentoCompletoToCustomBroker, CallCustomBrokerSystem);
        }

        private void ConfirmedSendPedimentoStatusToCustomBroker(int p_IdPrepedimento)
        {
            SendPedimentoStatusToCustomBrokerCall(p_IdPrepedimento);
        }

        public void SendPedimentoStatusToCustomBrokerCall(int p_IdPrepedimento)
        {
            objPedimentoBLL.SendPedimentoStatusToCustomBrokerCall(p_IdPrepedimento, WSSendStatusPedimentoToCustomBroker, CallCustomBrokerSystem, false, false);
        }
        #endregion

        #region GetExchangeRateOnSelectedPaymentDate
        [WebMethod(true)]
        public static string GetExchangeRateOnSelectedPaymentDate(string DateSelected)
        {
            LoginInfo speedBackeLoginInfo = SupplyTrackPage.getLoginInfo();
            PedimentoBLL xmlBLL = new PedimentoBLL(speedBackeLoginInfo);

            return xmlBLL.GetExchangeRateOnSelectedPaymentDate(DateSelected);
        }
        #endregion

        #region EnableDisableDivPartidas
        public void EnableDisableDivPartidas(bool p_Visible)
        {
            Table2.Visible = p_Visible;
            lblNumeroTrafico.Visible = p_Visible;
            txtNumeroTrafico.Visible = false;
            btnValNumeroTrafico.Visible = false;
            btnNumeroTrafico.Visible = false;

            txtNumeroShipmentTrafico.Visible = p_Visible;
            btnAddShipmentTrafico.Visible = p_Visible;

            lblFacturas.Visible = p_Visible;
            txtNumeroFactura.Visible = p_Visible;
            btnValFactura.Visible = p_Visible;
            btnFactura.Visible = p_Visible;


            lblNumeroEmbarque.Visible = false;
            txtNumeroEmbarque.Visible = false;
            btnAddEmbarque.Visible = false;
        }
        #endregion

        #region btnSTCBPedimentoCompleto_Click
        protected void btnSTCBPedimentoCompleto_Click(object sender, EventArgs e)
        {
            string strScript = "javascript:Respuesta=confirm('" + Resources.SupplyTrack.WantSendToCustomBroker + "');if (Respuesta==true)__doPostBack('ConfirmedSendPedimentoCompletoToCustomBroker','');";

            ScriptManager.RegisterStartupScript(this, this.GetType(), "SentToCustomBrokerConsolidado", strScript, true);
        }
        #endregion

        #region btnSTCBPedimentoConsolidado_Click
        protected void btnSTCBPedimentoConsolidado_Click(object sender, EventArgs e)
        {
            string strScript = "javascript:Respuesta=confirm('" + Resources.SupplyTrack.WantSendToCustomBroker + "');if (Respuesta==true)__doPostBack('ConfirmedSendPedimentoStatusToCustomBroker','');";

            ScriptManager.RegisterStartupScript(this, this.GetType(), "SentPedimentoStatusToCustomBroker_Consolidado", strScript, true);
        }
        #endregion

        #region StatusButtonsSTCB
        public void StatusButtonsSTCB()
        {
            int id = -1;
            if (!int.TryParse(this.txtIdPrepedimento.Value, out id)) return;
            LoginInfo lInfo = getLoginInfo();
            PedimentoBLL pBLL = new PedimentoBLL(lInfo);
            DetallePedimentoBLL detPedBLL = new DetallePedimentoBLL(lInfo);

            bool consolidado = false;
            bool exists = false;
            bool cerrado = false;
            bool remesaExists = false;
            if (EnableRemesa)
            {
                remesaExists = true;
            }
            Pedimento pedimento = pBLL.Select(id);
            if (pedimento != null)
            {
                IList<DetallePedimentoView> detalles = null;
                detalles = detPedBLL.SelectDetailViews(new DetallePedimentoFinder()
                {
                    IdPrepedimento = id
                });

                if (detalles != null && detalles.Count > 0)
                {
                    exists = true;
                }
                else
                {
                    exists = false;
                }

                if (pedimento.Consolidated)
                {
                    consolidado = true;
                }
                else
                {
                    consolidado = false;
                }

                if (consolidado && pedimento.Cerrado) cerrado = true;
            }

            if (consolidado && !cerrado && !exists && CallCustomBrokerSystem && WSSendStatusPedimentoToCustomBroker)
            {
                btnSTCBPedimentoConsolidado.Visible = true;
            }
            else
            {
                btnSTCBPedimentoConsolidado.Visible = false;
            }

            //Al menos una partida de la patente debe estar autorizada para poder hacer el envio del pedimento completo
            bool? patenteAutorizada = pBLL.IsPatenteAutorizada(int.Parse(String.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));
            if ((cerrado || exists || (!exists && !consolidado)) && WSSendPedimentoCompletoToCustomBroker && CallCustomBrokerSystem && patenteAutorizada != null && patenteAutorizada.Value)
            {
                this.btnSTCBPedimentoCompleto.Visible = true;
                PartidaXPedimentoBLL pxpBLL = new PartidaXPedimentoBLL(lInfo);
                int countPxP = pxpBLL.SelectPartidasXPedimentobyIdPedimento(id).Count;
                if (countPxP > 0)
                {
                    this.btnSTCBPedimentoCompleto.Enabled = true;
                }
                else
                {
                    this.btnSTCBPedimentoCompleto.Enabled = false;
                }
            }
            else
            {
                this.btnSTCBPedimentoCompleto.Visible = false;
            }

            if (pedimento != null)
            {
                if (pedimento.Estatus.ToString().ToUpper() == "C" && pedimento.Autorizado == true)
                {
                    this.btnSTCBPedimentoCompleto.Visible = false;
                }
            }
        }
        #endregion

        #region EnableDisableDivRemesas
        /// <summary>
        /// Activa o Desactivatela visualizaci&#243;n de las rmesas.
        /// </summary>
        /// <param name="p_Visible">Esta visible o no el div de remesas.</param>
        public void EnableDisableDivRemesas(bool p_Visible)
        {
            DivRemesas.Visible = p_Visible;
            TableRemesas.Visible = p_Visible;
        }
        #endregion

        #region loadValores
        private void loadValores(DataTable tblFacturas)
        {
            decimal TipoCambio = new decimal(0);

            decimal.TryParse(txtTipoCambio.Text, out TipoCambio);

            string[] result = objPedimentoBLL.GetValoresFromInvoice(tblFacturas, TipoCambio);
            if (result != null && result.Length > 2)
            {
            }
        }
        #endregion

        #region restarValores
        private void restarValores(decimal ValorUSD, decimal ValorC)
        {
            decimal ValorDolar = new decimal(0);
            decimal ValorCom = new decimal(0);
            ValorDolar = decimal.Parse(lblValorDolarTxt.Text);
            ValorCom = decimal.Parse(lblValorComercialTxt.Text);
            int _id;
            if (int.TryParse((string)ViewState["IdPrepedimento"], out _id) && _id > 0)
            {
                Pedimento ped = objPedimentoBLL.restarValores(_id, ValorUSD, ValorC, ValorDolar, ValorCom);
            }
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }

}
