using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;
using System.Xml;
using System.Net.Mail;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.WSNotificationsEngine;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PartialShipments : SupplyTrackPage
    {
        protected int status = 4;
        protected string createdBy = null;

#if false // declared in src/AWBPartialShipments/Pop_PartialShipments.aspx.cs (fullest: IdPartialShipment, IdCompany, TipoOperacion, CreateBy, IdRemesaSelected, IsParteII)
        protected int IdPartialShipment { get { return IdEntity; } }
        public string IdCompany { get { return getLoginInfo().IdCompany; } }
        public string TipoOperacion { get { return cmbTypeOperation.SelectedValue; } }
        public string CreateBy { get { return rblCreatedBy.SelectedValue; } }
        private int IdRemesaSelected
        {
            get
            {
                int response = 0;
                if (ddlRemesa.Visible)
                {
                    response = Convert.ToInt32(ddlRemesa.SelectedValue);
                }
                return response;
            }
        }
        protected bool IsParteII
        {
            get
            {
                return Boolean.Parse(hdIsParteII.Value);
            }
        }
#endif

        public string IsValidToPrintParteIIURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pop_PartialShipments.aspx/IsValidToPrintParteII";

        protected void btnDescargarRBSXMLITN_OnClick(object sender, EventArgs e)
        {
            PartialShipmentBLL pShipment = new PartialShipmentBLL(getLoginInfo());
            ContainerBLL cont = new ContainerBLL(getLoginInfo());
            SettingsBLL set = new SettingsBLL(getLoginInfo());

            IList<string> MissingFields = new List<string>();
            XmlDocument xmlDoc = new XmlDocument();

            IList<Container> xcont = new List<Container>();

            Settings ConfigSet = new Settings();

            bool SelectContainerRBSFile = false;

            hdnTipoXML.Value = "0";
            ConfigSet = set.SelectAppInfoITNRBS(getLoginInfo().IdCompany);
            SelectContainerRBSFile = ConfigSet.SelectContainerRBSystemFile;
            txtMsg.Text = string.Empty;

            lblEnvioCorreoMsj.Visible = false;

            xcont = cont.SelectContainerByIdPartialShipment(IdPartialShipment);
            hdnEnvioXMLCorreo.Value = "0";

            if (xcont.Count > 1 && SelectContainerRBSFile)
            {
                LoadDdlContainerXMLFile(xcont);
                dlgXMLFileContainers.VisibleOnLoad = true;
            }
            else
            {
                MissingFields = pShipment.ValidateFielsdXML(IdPartialShipment, false);
                if (MissingFields.Count > 0)
                {
                    foreach (String missingField in MissingFields)
                    {
                        txtMsg.Text = txtMsg.Text + missingField + '\n';
                    }
                    hdnTipoXML.Value = "2";
                    dlgXMLFileIncomplete.VisibleOnLoad = true;
                }
                else
                {
                    xmlDoc = pShipment.GetXMLELLETECFile(IdPartialShipment, false, xcont);
                    DownloadXMLELLETEC(xmlDoc);
                }
            }
        }
        protected void rblTipoXML_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadControlesEmailXML();
            dlgEnvioEmailXMLITN.VisibleOnLoad = true;
        }
        protected void LoadControlesEmailXML()
        {
            SettingsBLL setBLL = new SettingsBLL(getLoginInfo());
            Settings Info = new Settings();

            if (rblTipoXML.SelectedValue == "1")
            {
                Info = setBLL.SelectAppInfoITN(getLoginInfo().IdCompany);
                if (Info != null)
                {
                    txtAsunto.Text = Info.EMailXMLSubjectDefault;
                    txtEmails.Text = Info.EMailsXMLDefault;
                    txtMensaje.Text = Info.EMailXMLBodyDefault;
                }
            }
            else
            {
                Info = setBLL.SelectAppInfoITNRBS(getLoginInfo().IdCompany);
                if (Info != null)
                {
                    txtAsunto.Text = Info.EMailXMLSubjectDefaultRBS;
                    txtEmails.Text = Info.EMailsXMLDefaultRBS;
                    txtMensaje.Text = Info.EMailXMLBodyDefaultRBS;
                }
            }
            lblEnvioCorreoMsj.Visible = false;
        }
        protected void btnClosedlgEnvioEmail_OnClick(object sender, EventArgs e)
        {
            dlgEnvioEmailXMLITN.VisibleOnLoad = false;
            lblEnvioCorreoMsj.Visible = false;
        }
        protected void btnContinuarEnvioEmailXMLITN_OnClick(object sender, EventArgs e)
        {
            PartialShipmentBLL pShipment = new PartialShipmentBLL(getLoginInfo());
            ContainerBLL cont = new ContainerBLL(getLoginInfo());
            IList<string> MissingFields = new List<string>();
            XmlDocument xmlDoc = new XmlDocument();

            IList<Container> xcont = new List<Container>();

            SettingsBLL set = new SettingsBLL(getLoginInfo());
            Settings ConfigSet = new Settings();

            txtMsg.Text = string.Empty;
            lblEnvioCorreoMsj.Visible = false;

            xcont = cont.SelectContainerByIdPartialShipment(IdPartialShipment);
            ConfigSet = set.SelectAppInfoITNRBS(getLoginInfo().IdCompany);
            bool SelectContainerRBSFile = ConfigSet.SelectContainerRBSystemFile;

            hdnEnvioXMLCorreo.Value = "1";

            if (xcont.Count > 1 && SelectContainerRBSFile)
            {
                LoadDdlContainerXMLFile(xcont);
                if (rblTipoXML.SelectedValue == "1")
                {
                    hdnTipoXML.Value = "1";
                }
                else
                {
                    hdnTipoXML.Value = "0";
                }
                dlgXMLFileContainers.VisibleOnLoad = true;
            }
            else
            {
                if (rblTipoXML.SelectedValue == "1")
                {
                    MissingFields = pShipment.ValidateFielsdXML(IdPartialShipment, true);
                }
                else
                {
                    MissingFields = pShipment.ValidateFielsdXML(IdPartialShipment, false);
                }

                if (MissingFields.Count > 0)
                {
                    foreach (String missingField in MissingFields)
                    {
                        txtMsg.Text = txtMsg.Text + missingField + '\n';
                    }

                    if (rblTipoXML.SelectedValue == "1")
                    {
                        hdnTipoXML.Value = "1";
                    }
                    else
                    {
                        hdnTipoXML.Value = "2";
                    }
                    dlgXMLFileIncomplete.VisibleOnLoad = true;
                }
                else
                {
                    try
                    {
                        if (rblTipoXML.SelectedValue == "1")
                        {
                            xmlDoc = pShipment.GetXMLELLETECFile(IdPartialShipment, true, xcont);
                        }
                        else
                        {
                            xmlDoc = pShipment.GetXMLELLETECFile(IdPartialShipment, false, xcont);
                        }

                        EmailTemplate mail = new EmailTemplate();
                        string[] strCorreo = txtEmails.Text.Split(';');
                        mail.To = pShipment.parse_address_list(strCorreo);
                        mail.Subject = txtAsunto.Text;
                        mail.IsHtml = true;
                        mail.Priority = PriorityEnum.High;
                        mail.Importance = ImportanceEnum.Low;
                        mail.Attachments = new AttachmentTemplate[] { new AttachmentTemplate { BinaryData = pShipment.getByteFile(xmlDoc), FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml", ContentType = "text/xml" } };
                        mail.Body = txtMensaje.Text;

                        NotificationsEngine.SendEmail(mail);

                        lblEnvioCorreoMsj.Visible = true;
                        lblEnvioCorreoMsj.Text = Resources.SupplyTrack.Sent;
                    }
                    catch (Exception ex)
                    {
                        int ErrorLogID = ErrorLog.Insert(ex);
                        lblEnvioCorreoMsj.Visible = true;
                        lblEnvioCorreoMsj.Text = Resources.SupplyTrack.Unsent + " Error ID: " + ErrorLogID;
                    }
                }
            }
        }
        public IList<Container> ValidarContenedoresCompletos()
        {
            LoginInfo lInf = getLoginInfo();

            IList<Container> CntsEnGrid = getListContainer();
            IList<Container> CntsIncompletos = new List<Container>();
            CodigosBLL codigosBLL = new CodigosBLL(lInf);
            bool isTypeInAnexo22 = false;

            foreach (Container cnt in CntsEnGrid)
            {
                isTypeInAnexo22 = codigosBLL.SelectContainerTypeInAnexo22(cnt.IdContainerType);
                if (cnt.IdContainerType == null || cnt.Nombre == "" || !isTypeInAnexo22)
                {
                    CntsIncompletos.Add(cnt);
                }
            }

            return CntsIncompletos;
        }
        protected void btnContinuaDescargarXMLITN_OnClick(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            PartialShipmentBLL pShipment = new PartialShipmentBLL(getLoginInfo());

            IList<Container> lstCont = new List<Container>();
            IList<string> MissingFields = new List<string>();
            Container contSingle = new Container();

            bool isXmlITN = true;
            if (hdnTipoXML.Value == "0")
            {
                isXmlITN = false;
            }

            //Verify if any container is selected
            if (ddlContainerXMLFile.SelectedValue != "-1")
            {
                contSingle.IdContainer = Convert.ToInt32(ddlContainerXMLFile.SelectedValue);
                contSingle.container = ddlContainerXMLFile.SelectedItem.Text;
                lstCont.Add(contSingle);
            }

            xmlDoc = pShipment.GetXMLELLETECFile(IdPartialShipment, isXmlITN, lstCont);
            if (MissingFields.Count > 0)
            {
                foreach (string missingField in MissingFields)
                {
                    txtMsg.Text = txtMsg.Text + missingField + '\n';
                }
                dlgXMLFileIncomplete.VisibleOnLoad = true; ;
            }
            else if (hdnEnvioXMLCorreo.Value == "0")
            {
                DownloadXMLELLETEC(xmlDoc);
            }
            else if (hdnEnvioXMLCorreo.Value == "1")
            {
                sendEmailXMLFile(xmlDoc);
            }

            dlgXMLFileContainers.VisibleOnLoad = false;
        }
        protected void btnClosedlgXMLFileContainers_OnClick(object sender, EventArgs e)
        {
            dlgXMLFileContainers.VisibleOnLoad = false;
        }
        private void LoadDdlContainerXMLFile(IList<Container> lstContainers)
        {
            ddlContainerXMLFile.Visible = true;
            ddlContainerXMLFile.Items.Clear();
            ddlContainerXMLFile.SelectedIndex = -1;
            ddlContainerXMLFile.SelectedValue = null;
            ddlContainerXMLFile.ClearSelection();
            ddlContainerXMLFile.DataSource = lstContainers.OrderBy(item => item.container);
            ddlContainerXMLFile.DataTextField = "container";
            ddlContainerXMLFile.DataValueField = "IdContainer";
            ddlContainerXMLFile.DataBind();
            ddlContainerXMLFile.Items.Insert(0, "(---)");
            ddlContainerXMLFile.Items[0].Value = "-1";
        }
        protected void btnContinueXMLDownload_OnClick(object sender, EventArgs e)
        {
            PartialShipmentBLL pShipment = new PartialShipmentBLL(getLoginInfo());
            ContainerBLL cont = new ContainerBLL(getLoginInfo());
            SettingsBLL set = new SettingsBLL(getLoginInfo());

            XmlDocument xmlDoc = new XmlDocument();
            IList<Container> xcont = new List<Container>();
            Settings ConfigSet = new Settings();
            bool SelectContainerGralFile = false;

            if (hdnTipoXML.Value == "1")
            {
                hdnTipoXML.Value = "1";
                ConfigSet = set.SelectAppInfoITN(getLoginInfo().IdCompany);
                SelectContainerGralFile = ConfigSet.SelectContainerIMXSOLFile;

                xcont = cont.SelectContainerByIdPartialShipment(IdPartialShipment);

                if (xcont.Count > 1 && SelectContainerGralFile)
                {
                    LoadDdlContainerXMLFile(xcont);
                    dlgXMLFileContainers.VisibleOnLoad = true;
                }
                else
                {
                    xmlDoc = pShipment.GetXMLELLETECFile(IdPartialShipment, true, xcont);
                }
            }
            else if (hdnTipoXML.Value == "2")
            {
                ConfigSet = set.SelectAppInfoITNRBS(getLoginInfo().IdCompany);
                SelectContainerGralFile = ConfigSet.SelectContainerRBSystemFile;

                xcont = cont.SelectContainerByIdPartialShipment(IdPartialShipment);

                if (xcont.Count > 1 && SelectContainerGralFile)
                {
                    LoadDdlContainerXMLFile(xcont);
                    dlgXMLFileContainers.VisibleOnLoad = true;
                }
                else
                {
                    xmlDoc = pShipment.GetXMLELLETECFile(IdPartialShipment, false, xcont);
                }
            }

            if (hdnEnvioXMLCorreo.Value == "0")
            {
                DownloadXMLELLETEC(xmlDoc);
            }
            else if (hdnEnvioXMLCorreo.Value == "1")
            {
                sendEmailXMLFile(xmlDoc);
            }

            dlgXMLFileIncomplete.VisibleOnLoad = false;
        }
        private void sendEmailXMLFile(XmlDocument xmlDoc)
        {
            try
            {
                PartialShipmentBLL pShipment = new PartialShipmentBLL(getLoginInfo());

                EmailTemplate mail = new EmailTemplate();
                string[] strCorreo = txtEmails.Text.Split(';');
                mail.To = pShipment.parse_address_list(strCorreo);
                mail.Subject = txtAsunto.Text;
                mail.IsHtml = true;
                mail.Priority = PriorityEnum.High;
                mail.Importance = ImportanceEnum.Low;
                mail.Attachments = new AttachmentTemplate[] { new AttachmentTemplate { BinaryData = pShipment.getByteFile(xmlDoc), FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml", ContentType = "text/xml" } };
                mail.Body = txtMensaje.Text;

                NotificationsEngine.SendEmail(mail);

                lblEnvioCorreoMsj.Visible = true;
                lblEnvioCorreoMsj.Text = Resources.SupplyTrack.Sent;
            }
            catch (Exception ex)
            {
                int ErrorLogID = ErrorLog.Insert(ex);
                lblEnvioCorreoMsj.Visible = true;
                lblEnvioCorreoMsj.Text = Resources.SupplyTrack.Unsent + " Error ID: " + ErrorLogID;
            }
        }

        /// <summary>
        /// Boton que muestra el Modal de visualizacion de Pedimentos
        /// </summary>
        protected void btnPedimentos_OnClick(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            ds = ObtenerPedimentosXEmbarque();

            if (ds != null)
            {
                dlgPedimentos.VisibleOnLoad = true;
                grdPedimentos.DataSource = ds.Tables[0];
                grdPedimentos.DataBind();

                PartialShipmentSubdivisionBLL psdBLL = new PartialShipmentSubdivisionBLL(getLoginInfo());
                IList<PartialShipmentSubdivision> psdList = new List<PartialShipmentSubdivision>();

                psdList = psdBLL.SelectPartialShipmentSubdivisionByIdPartialShipment(this.IdPartialShipment);
                if (psdList.Count > 0)
                {
                    foreach (PartialShipmentSubdivision psd in psdList)
                    {
                        for (int k = 0; k < grdPedimentos.Rows.Count; k++)
                        {
                            if (int.Parse(grdPedimentos.Rows[k].Cells[0].Text) == psd.IdDetallePrepedimento && psd.IdDetallePrepedimento.HasValue)
                            {
                                CheckBox cb = (CheckBox)grdPedimentos.Rows[k].Cells[6].FindControl("chkSelect");
                                cb.Checked = true;
                            }
                            else if (int.Parse(grdPedimentos.Rows[k].Cells[1].Text) == psd.IdRemesa && psd.IdRemesa.HasValue)
                            {
                                CheckBox cb = (CheckBox)grdPedimentos.Rows[k].Cells[6].FindControl("chkSelect");
                                cb.Checked = true;
                            }
                        }
                    }
                }

                UpdPedimentos.Update();
            }
        }

        /// <summary>
        /// Llama al procedimiento ObtenerPedimentosXEmbarque para obtener la lista de pedimentos / remesas relacionadas al Embarque.
        /// </summary>
        public DataSet ObtenerPedimentosXEmbarque()
        {
            DataSet response = new DataSet();

            response = null;
            if (this.IdPartialShipment > 0)
            {
                LoginInfo lInf = getLoginInfo();
                SqlParameter[] parameters = new SqlParameter[2];

                parameters[0] = new SqlParameter("@IdPartialShipment", this.IdPartialShipment);
                parameters[1] = new SqlParameter("@Culture", lInf.Culture);
                response = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ObtenerPedimentosXEmbarque", parameters);
            }
            return response;
        }

        public void MostarBtnPedimentos()
        {
            DataSet ds = new DataSet();
            ds = ObtenerPedimentosXEmbarque();

            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 1)
                {
                }
                else
                {
                }
            }
            else
            {
            }
        }

        protected void btnAplicarPedimentos_OnClick(object sender, EventArgs e)
        {
            PartialShipmentSubdivision psd = new PartialShipmentSubdivision();
            PartialShipmentSubdivisionBLL psdBLL = new PartialShipmentSubdivisionBLL(getLoginInfo());

            for (int k = 0; k < grdPedimentos.Rows.Count; k++)
            {
                CheckBox cb = (CheckBox)grdPedimentos.Rows[k].Cells[6].FindControl("chkSelect");
                if (cb.Checked)
                {
                    if (!string.IsNullOrEmpty(grdPedimentos.Rows[k].Cells[0].Text) && grdPedimentos.Rows[k].Cells[0].Text != "&nbsp;")
                    {
                        if (int.Parse(grdPedimentos.Rows[k].Cells[0].Text) > 0)
                        {
                            psd.IdDetallePrepedimento = int.Parse(grdPedimentos.Rows[k].Cells[0].Text);
                            psd.IdPartialShipment = this.IdPartialShipment;
                            psd.Origen = 'E';
                            psd.FechaCreacion = DateTime.Now;
                            psdBLL.InsertPartialShipmentSubdivision(psd);
                        }
                    }
                    else if (!string.IsNullOrEmpty(grdPedimentos.Rows[k].Cells[1].Text) && grdPedimentos.Rows[k].Cells[1].Text != "&nbsp;")
                    {
                        if (int.Parse(grdPedimentos.Rows[k].Cells[1].Text) > 0)
                        {
                            psd.IdDetallePrepedimento = int.Parse(grdPedimentos.Rows[k].Cells[1].Text);
                            psd.IdPartialShipment = this.IdPartialShipment;
                            psd.Origen = 'E';
                            psd.FechaCreacion = DateTime.Now;
                            psdBLL.InsertPartialShipmentSubdivision(psd);
                        }
                    }
                }
            }
        }

        private void LoadDDLRemesa()
        {
            var objBLL = new RemesaBLL(getLoginInfo());
            IList<Remesa> objResult = new List<Remesa>();

            objResult = objBLL.SelectRemesasXIdPrepedimento(int.Parse(hdfAcIdPedimento.Value));

            ddlRemesa.DataTextField = "Number";
            ddlRemesa.DataValueField = "IdRemesa";
            ddlRemesa.DataSource = objResult;
            ddlRemesa.DataBind();

            ListItem lt = new ListItem("(------)", "-1");
            ddlRemesa.Items.Insert(0, lt);
            ddlRemesa.SelectedIndex = -1;

            if (IdRemesaSelected > 0)
            {
                ddlRemesa.SelectedValue = IdRemesaSelected.ToString();
            }
        }

        protected void btnPedimento_OnClick(object sender, EventArgs e)
        {
            int prepedimentoId = int.Parse(hdfAcIdPedimento.Value);
            if (prepedimentoId > 0)
            {
                PedimentoBLL objBLL = new PedimentoBLL(getLoginInfo());
                var objResult = objBLL.Select(prepedimentoId);

                hdIsParteII.Value = objBLL.IsPedimentoParteII(prepedimentoId).ToString();

                if (objResult.Consolidated)
                {
                    lblRemesa.Visible = true;
                    ddlRemesa.Visible = true;
                    cvDdlRemesa.Visible = true;

                    //load ddlRemesa
                    LoadDDLRemesa();
                }
                else
                {
                    lblRemesa.Visible = false;
                    ddlRemesa.Visible = false;
                    cvDdlRemesa.Visible = false;

                    //load gridMerchandises
                    loadGridMerchandises();
                    udpMerchandises.Update();

                    //Llamar a aplicar porque a veces queda mal las fracciones arancelarias
                    if (!txtCarrier.valueID.Equals(String.Empty) && txtCarrier.valueID != "0")
                        btnApply_OnClick(null, new EventArgs());
                }
            }
        }

        protected void btnContinueCB_Click(object sender, EventArgs e)
        {
            hdnSelectedRB.Value = rblCreatedBy.SelectedValue;
            inicializar();

            trCreatedBy.Visible = false;
            upCreatedBy.Update();
        }

        protected void ddlRemesa_SelectedIndexChanged(object sender, EventArgs e)
        {
            hdnIdRemesaSelected.Value = ddlRemesa.SelectedValue;
            loadGridMerchandises();
            udpMerchandises.Update();

            //Llamar a aplicar porque a veces queda mal las fracciones arancelarias
            if (!txtCarrier.valueID.Equals(String.Empty) && txtCarrier.valueID != "0")
                btnApply_OnClick(null, new EventArgs()); 
        }

        protected void grdMerchandise_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                if (CreateBy == "P")
                {
                    Label lblLabelHeader = (Label)e.Row.Cells[0].FindControl("grdlblInvoiceNumberHeader");
                    if (lblLabelHeader != null)
                    {
                        lblLabelHeader.Text = Resources.SupplyTrack.PedimentNumber;
                    }
                }
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (CreateBy == "P" && !IsParteII)
                {
                    TextBox tbCMU = (TextBox)e.Row.Cells[4].FindControl("grdtxtCMUQuantity");
                    if (tbCMU != null)
                    {
                        tbCMU.Visible = false;
                    }

                    RegularExpressionValidator revCMU = (RegularExpressionValidator)e.Row.Cells[4].FindControl("ReggrdtxtCMUQuantity");
                    if (revCMU != null)
                    {
                        revCMU.Visible = false;
                    }
                    //UMTB
                    TextBox tbTUM = (TextBox)e.Row.Cells[6].FindControl("grdtxtTUMQuantity");
                    if (tbTUM != null)
                    {
                        tbTUM.Visible = false;
                    }

                    RegularExpressionValidator revTUM = (RegularExpressionValidator)e.Row.Cells[6].FindControl("ReggrdtxtTUMQuantity");
                    if (revTUM != null)
                    {
                        revTUM.Visible = false;
                    }
                }
                else
                {
                    Label lblCMU = (Label)e.Row.Cells[4].FindControl("grdlblCMUQuantity");
                    if (lblCMU != null)
                    {
                        lblCMU.Visible = false;
                    }

                    Label lblTUM = (Label)e.Row.Cells[6].FindControl("grdlblTUMQuantity");
                    if (lblTUM != null)
                    {
                        lblTUM.Visible = false;
                    }
                }
            }
        }

        protected void grdShipments_SelectedIndexChanged(object sender, EventArgs e)
        {
            rblCreatedBy.SelectedValue = "P";
            hdnSelectedRB.Value = rblCreatedBy.SelectedValue;

            GridViewRow row = grdShipments.SelectedRow;

            HiddenField hdfIdPrepedimento = (HiddenField)row.FindControl("IdPrepedimento");
            HiddenField hdfIdRemesa = (HiddenField)row.FindControl("IdRemesa");
            HyperLink hypElNumeroPedimento = (HyperLink)row.FindControl("NumeroPedimento");
            hdfAcIdPedimento.Value = hdfIdPrepedimento.Value;

            if (!String.IsNullOrEmpty(hdfIdRemesa.Value))
            {
                hdnIdRemesaSelected.Value = hdfIdRemesa.Value;
            }

            string databindData = hypElNumeroPedimento.Text + " / " +
                                                            grdShipments.Rows[row.RowIndex].Cells[1].Text + " / " +
                                                            grdShipments.Rows[row.RowIndex].Cells[2].Text + " / " +
                                                            grdShipments.Rows[row.RowIndex].Cells[3].Text;


            acPedimento.Text = databindData;
            acPedimento.Enabled = false;

            PedimentoBLL objBLL = new PedimentoBLL(getLoginInfo());
            var objResult = objBLL.Select(int.Parse(hdfIdPrepedimento.Value));
            hdIsParteII.Value = objBLL.IsPedimentoParteII(int.Parse(hdfIdPrepedimento.Value)).ToString();

            lblPedimentos.Visible = true;
            acPedimento.Visible = true;
            btnPedimento.Visible = true;
            lblInvoiceNumber.Visible = false;
            txtInvoiceNumber.Visible = false;
            btnV.Visible = false;
            btnID.Visible = false;

            if (objResult.Consolidated)
            {
                lblRemesa.Visible = true;
                ddlRemesa.Visible = true;
                cvDdlRemesa.Visible = true;

                //load ddlRemesa
                LoadDDLRemesa();
                ddlRemesa.SelectedValue = hdfIdRemesa.Value;
                ddlRemesa.Enabled = false;

                //load gridMerchandises
                loadGridMerchandises();
                udpMerchandises.Update();
            }
            else
            {
                lblRemesa.Visible = false;
                ddlRemesa.Visible = false;
                cvDdlRemesa.Visible = false;

                //load gridMerchandises
                loadGridMerchandises();
                udpMerchandises.Update();

                if (!txtCarrier.valueID.Equals(String.Empty) && txtCarrier.valueID != "0")
                    btnApply_OnClick(null, new EventArgs());
            }

            dlgShipments.VisibleOnLoad = false;
            hdnShowDlgShipments.Value = "0";
        }

        protected void grdShipments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HiddenField hdfIdPrepedimento = (HiddenField)e.Row.FindControl("IdPrepedimento");
                HyperLink lnkNumeroPedimento = (HyperLink)e.Row.FindControl("NumeroPedimento");
                if (lnkNumeroPedimento != null)
                {
                    lnkNumeroPedimento.NavigateUrl = "javascript:var w =window.open('../../formas/Prepedimento.aspx?Menu=0&IdPrepedimento=" + hdfIdPrepedimento.Value + "&IdTipoOperacion=" + this.TipoOperacion + "','Pedimento','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                }
            }
        }
    }
}
