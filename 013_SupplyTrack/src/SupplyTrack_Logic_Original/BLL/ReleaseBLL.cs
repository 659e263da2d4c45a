namespace SupplyTrack.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Net.Mail;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;
    using IBatisNet.DataMapper;
    using SupplyTrack.DAL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.Events;
    using System.Linq;

    public partial class ReleaseBLL : GenericBLL<Release, ReleaseDAL, int, ReleaseFinder>
    {
#if false // XSL, XSLEvent, Report and TemporalFileName stand also in src/PellaTor.WMSLogistics/BLL/ReleaseBLL.cs (built there)
        protected string XSL
        {
            get { return MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetRecibootroXSLPath(); }
        }

        protected string XSLEvent
        {
            get { return MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetEventXSLPath(); }
        }

        protected string Report
        {
            get { return MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetReleaseReportPath(); }
        }

        protected string TemporalFileName
        {
            get { return MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetTemporalPath() + "ReciboOtro"; }
        }
#endif

        private void Accept(ReleaseDetail confirmedReleaseDetail, DateTime? date)
        {
            ReleaseDetail releaseDetail = this.SelectReleaseDetail(confirmedReleaseDetail.IdReleaseDetail);
            releaseDetail.ConfirmedDate = confirmedReleaseDetail.ConfirmedDate;
            releaseDetail.ConfirmedQuantity = confirmedReleaseDetail.ConfirmedQuantity;

            if (releaseDetail.Status == "N" || (releaseDetail.Status == "R" && !releaseDetail.FinalConfirmationDate.HasValue))
            {
                releaseDetail.Status = confirmedReleaseDetail.Status = "C";
                if(date.HasValue) {
                    releaseDetail.ConfirmationDate = date;
                } else {
                    releaseDetail.ConfirmationDate = DateTime.Today;
                }
            }

            this.UpdateReleaseDetail(releaseDetail);

            ReleaseDetailFinder finder = new ReleaseDetailFinder();
            finder.IdReleaseDetailP = releaseDetail.IdReleaseDetail;
            IList<ReleaseDetail> lstDetails = this.SelectReleaseDetail(finder);


            foreach (ReleaseDetail detail in confirmedReleaseDetail.LstConfirmedDetails)
            {
                ReleaseDetail row = detail;
                if (row.IdReleaseDetail > 0)
                {
                    releaseDetail = this.SelectReleaseDetail(row.IdReleaseDetail);
                    lstDetails.Remove(releaseDetail);
                    releaseDetail.ConfirmedDate = row.ConfirmedDate;
                    releaseDetail.ConfirmedQuantity = row.ConfirmedQuantity;
                    releaseDetail.Firm = confirmedReleaseDetail.Firm;
                    if (releaseDetail.Status == "N" || (releaseDetail.Status == "R" && !releaseDetail.FinalConfirmationDate.HasValue))
                    {
                        releaseDetail.Status = row.Status = "C";
                        if (date.HasValue)
                        {
                            releaseDetail.ConfirmationDate = date;
                        }
                        else
                        {
                            releaseDetail.ConfirmationDate = DateTime.Today;
                        }
                    }
                    this.UpdateReleaseDetail(releaseDetail);
                }
                else
                {
                    row.IdRelease = confirmedReleaseDetail.IdRelease;
                    row.IdReleaseDetailP = confirmedReleaseDetail.IdReleaseDetail;
                    row.Firm = confirmedReleaseDetail.Firm;
                    row.Status = "C";

                    if (date.HasValue) {
                        row.ConfirmationDate = date;
                    } else {
                        row.ConfirmationDate = DateTime.Today;
                    }

                    row.IdReleaseDetail = this.InsertReleaseDetail(row);
                }



            }

            foreach (ReleaseDetail confirmed in lstDetails)
            {
                ReleaseDetail row = confirmed;
                this.PhysicalDeleteReleaseDetail(row.IdReleaseDetail);
            }

            return;
        }
        private void AcceptFinal(ReleaseDetail confirmedReleaseDetail, bool byWS, DateTime? date)
        {

            ReleaseDetail releaseDetail = this.SelectReleaseDetail(confirmedReleaseDetail.IdReleaseDetail);

            if (confirmedReleaseDetail.Selected)
            {
                if((releaseDetail.Status == "C" && releaseDetail.FinalConfirmedDate.HasValue) || (releaseDetail.Status == "R" && releaseDetail.FinalAuthorizationDate.HasValue) ||
                    (releaseDetail.Status == "A" && !releaseDetail.FinalAuthorizationDate.HasValue))
                {
                    releaseDetail.FinalConfirmedDate = confirmedReleaseDetail.FinalConfirmedDate;
                    releaseDetail.FinalConfirmedQuantity = confirmedReleaseDetail.FinalConfirmedQuantity;
                    releaseDetail.DockCloseTime = confirmedReleaseDetail.DockCloseTime;
                    if (date.HasValue)
                    {
                        confirmedReleaseDetail.FinalConfirmationDate = releaseDetail.FinalConfirmationDate = date;
                    }
                    else
                    {
                        confirmedReleaseDetail.FinalConfirmationDate = releaseDetail.FinalConfirmationDate = DateTime.Now;
                    }
                    confirmedReleaseDetail.FinalConfirmedBy = releaseDetail.FinalConfirmedBy = li.Login;
                    confirmedReleaseDetail.Status = releaseDetail.Status = "C";
                    releaseDetail.FinalAuthorizationDate = null;
                    releaseDetail.IdCarrier = confirmedReleaseDetail.IdCarrier;
                    this.UpdateReleaseDetail(releaseDetail);

                    if(releaseDetail.FinalConfirmedQuantity < releaseDetail.ConfirmedQuantity)
                        using (ReleaseEventQuantityConfirmedLessThanRequired release = new ReleaseEventQuantityConfirmedLessThanRequired())
                            release.IdReleaseDetail = releaseDetail.IdReleaseDetail;
                    else if (releaseDetail.FinalConfirmedQuantity > releaseDetail.ConfirmedQuantity)
                        using (ReleaseEventQuantityConfirmedGreaterThanRequired release = new ReleaseEventQuantityConfirmedGreaterThanRequired())
                            release.IdReleaseDetail = releaseDetail.IdReleaseDetail;

                    if (releaseDetail.FinalConfirmedDate.Value.CompareTo(releaseDetail.ConfirmedDate.Value) > 0)
                        using (ReleaseEventDateConfirmedLaterThanRequired release = new ReleaseEventDateConfirmedLaterThanRequired())
                            release.IdReleaseDetail = releaseDetail.IdReleaseDetail;
                    else if (releaseDetail.FinalConfirmedDate.Value.CompareTo(releaseDetail.ConfirmedDate.Value) < 0)
                        using (ReleaseEventDateConfirmedEarlierThanRequired release = new ReleaseEventDateConfirmedEarlierThanRequired())
                            release.IdReleaseDetail = releaseDetail.IdReleaseDetail;
                        

                    if (SupplyTrack.Tools.ApplicationSettings.SendToTalmeRo)
                    {
                        if (!byWS)
                        {
                            ReleaseDetailBLL oReceiptDetailBLL = new ReleaseDetailBLL(this.li);
                            if (oReceiptDetailBLL.GenerateXMLConfirmation(releaseDetail.IdReleaseDetail) == null)
                                this.messageExeption = "Release Detail can't send to TalmeRo";
                        }
                    }
                }

            }

            ReleaseDetailFinder finder = new ReleaseDetailFinder();
            finder.IdReleaseDetailP = releaseDetail.IdReleaseDetail;
            IList<ReleaseDetail> lstDetails = this.SelectReleaseDetail(finder);

            foreach (ReleaseDetail confirmedDetail in confirmedReleaseDetail.LstConfirmedDetails)
            {
                if (confirmedDetail.IdReleaseDetail > 0 && confirmedDetail.Selected)
                {
                    releaseDetail = this.SelectReleaseDetail(confirmedDetail.IdReleaseDetail);
                    lstDetails.Remove(releaseDetail);

                    if ((releaseDetail.Status == "C" && releaseDetail.FinalConfirmedDate.HasValue) || (releaseDetail.Status == "R" && releaseDetail.FinalAuthorizationDate.HasValue) ||
                    (releaseDetail.Status == "A" && !releaseDetail.FinalAuthorizationDate.HasValue))
                    {
                        releaseDetail.ConfirmedDate = confirmedDetail.ConfirmedDate;
                        releaseDetail.ConfirmedQuantity = confirmedDetail.ConfirmedQuantity;
                        releaseDetail.DockCloseTime = confirmedDetail.DockCloseTime;
                        confirmedDetail.Firm = releaseDetail.Firm = confirmedReleaseDetail.Firm;

                        if (date.HasValue) {
                            confirmedDetail.FinalConfirmationDate = releaseDetail.FinalConfirmationDate = date;
                        } else {
                            confirmedDetail.FinalConfirmationDate = releaseDetail.FinalConfirmationDate = DateTime.Now;
                        }

                        confirmedDetail.FinalConfirmedBy = releaseDetail.FinalConfirmedBy = li.Login;
                        confirmedDetail.Status = releaseDetail.Status = "C";
                        this.UpdateReleaseDetail(releaseDetail);

                        if (releaseDetail.FinalConfirmedQuantity < releaseDetail.ConfirmedQuantity)
                            using (ReleaseEventQuantityConfirmedLessThanRequired release = new ReleaseEventQuantityConfirmedLessThanRequired())
                                release.IdReleaseDetail = releaseDetail.IdReleaseDetail;
                        else if (releaseDetail.FinalConfirmedQuantity > releaseDetail.ConfirmedQuantity)
                            using (ReleaseEventQuantityConfirmedGreaterThanRequired release = new ReleaseEventQuantityConfirmedGreaterThanRequired())
                                release.IdReleaseDetail = releaseDetail.IdReleaseDetail;

                        if (releaseDetail.FinalConfirmedDate.Value.CompareTo(releaseDetail.ConfirmedDate.Value) > 0)
                            using (ReleaseEventDateConfirmedLaterThanRequired release = new ReleaseEventDateConfirmedLaterThanRequired())
                                release.IdReleaseDetail = releaseDetail.IdReleaseDetail;
                        else if (releaseDetail.FinalConfirmedDate.Value.CompareTo(releaseDetail.ConfirmedDate.Value) < 0)
                            using (ReleaseEventDateConfirmedEarlierThanRequired release = new ReleaseEventDateConfirmedEarlierThanRequired())
                                release.IdReleaseDetail = releaseDetail.IdReleaseDetail;
                    }

                }
                else
                {
                    confirmedDetail.IdRelease = confirmedReleaseDetail.IdRelease;
                    confirmedDetail.IdReleaseDetailP = confirmedReleaseDetail.IdReleaseDetail;
                    confirmedDetail.Firm = confirmedReleaseDetail.Firm;
                    confirmedDetail.Status = "C";
                    if (date.HasValue) {
                        confirmedDetail.FinalConfirmationDate = date;
                    } else {
                        confirmedDetail.FinalConfirmationDate = DateTime.Now;
                    }
                    confirmedDetail.FinalConfirmedBy = li.Login;
                    confirmedDetail.Date = confirmedReleaseDetail.Date;
                    confirmedDetail.ConfirmedDate = confirmedReleaseDetail.ConfirmedDate;
                    confirmedDetail.IdReleaseDetail = this.InsertReleaseDetail(confirmedDetail);
                }
            }

            foreach (ReleaseDetail confirmed in lstDetails)
            {
                this.PhysicalDeleteReleaseDetail(confirmed.IdReleaseDetail);
            }

            return;
        }

        private void UpdateStatus(int idRelease, string status, string remarks, decimal? stock, DateTime? date)
        {
            try
            {

                Release release = this.SelectRelease(idRelease);

                switch (status)
                {
                    case("C"):
                        release.DateAccepted = (date == null) ? DateTime.Now : date;
                        release.AcceptedBy = login;
                        release.Confirmed = true;
                        release.Status = "C";

                        if (stock != null)
                        {
                            OrdenDetalle oOrdenDetalles = SelectOrderDetail(release.IdOrderDetail);
                            Orden oOrden = SelectOrder(oOrdenDetalles.IdOrden);
                            CatalogFinder oCatalog = new CatalogFinder();
                            oCatalog.Type = "W";
                            CatStatusWMS oStatus = this.SelectCatStatusWMS(oCatalog)[0];
                            Inventory oInv = new Inventory();
                            oInv.IdLocation = release.IdOriginLocation;

                            if (oOrden.Compra)
                            {
                                oInv.IdPart = oOrdenDetalles.IdParte;
                                oInv.IdSupplier = oOrden.IdProveedor;
                            }
                            else
                            {
                                oInv.IdModel = oOrdenDetalles.IdParte;
                                oInv.IdCustomer = oOrden.IdProveedor;
                            }

                            oInv.IdCUM = oOrdenDetalles.IdUMC;
                            oInv.IdStatusWMS = (int)oStatus.IdCatalog;
                            oInv.Stock = stock.Value;

                            UpdateLocationInventory(oInv);
                        }
                        break;

                    case ("A"):
                        release.DateAuthorized = (date == null) ? DateTime.Now : date;
                        release.AuthorizedBy = login;
                        release.Status = "A";
                        break;
                    case("R"):
                        release.DateAccepted = null;
                        release.AcceptedBy = string.Empty;
                        release.Status = "R";
                        break;

                    case("CF"):
                        release.DateAcceptedFinal = (date == null) ? DateTime.Now : date;
                        release.FinalAcceptedBy = login;
                        release.Status = "C";
                        break;
                    case ("AF"):
                        release.DateAuthorizedFinal = (date == null) ? DateTime.Now : date;
                        release.FinalAuthorizedBy = login;
                        release.Status = "A";
                        break;
                    case ("RF"):
                        release.DateAuthorizedFinal = (date == null) ? DateTime.Now : date;
                        release.FinalAuthorizedBy = login;
                        release.Status = "R";
                        break;

                }

                this.UpdateRelease(release);

                ReleaseHistoricalStatus oReleaseHistoricalStatus = new ReleaseHistoricalStatus();
                oReleaseHistoricalStatus.IdRelease = idRelease;
                oReleaseHistoricalStatus.Status = release.Status;
                oReleaseHistoricalStatus.Remarks = remarks;
                oReleaseHistoricalStatus.Login = login;
                this.InsertReleaseHistoricalStatus(oReleaseHistoricalStatus);

            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        private void SendMail(int idRelease, string recipients, string language, bool readingConfirmation, string action, string module, DataRow[] drRecipients)
        {
            if (language.Equals("es")) language += "-MX";
            if (language.Equals("en")) language += "-US";

            login = this.SelectLoginToSendMail(idRelease);

            if (!string.IsNullOrEmpty(login))
            {

                DataSet dsNotify = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.SelectReleaseNotificationData(this.Connection, idRelease, login, language);

                dsNotify.EnforceConstraints = false;

                System.Xml.XmlDataDocument xmlDataDoc = new System.Xml.XmlDataDocument(dsNotify);

                XmlNode node = xmlDataDoc.SelectSingleNode("//Table");

                XmlElement element = xmlDataDoc.CreateElement("URLSitio");
                element.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                node.AppendChild(element);
				
                element = xmlDataDoc.CreateElement("URLSitioEstilo");
                element.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                node.AppendChild(element);

                if (action == "Generar" || action == "Solicitud")
                {
                    ReleaseDAL oDal = new ReleaseDAL();
                    Release oPartSupplierCompany = oDal.SelectPartSupplierCompany(idRelease);

                    element = xmlDataDoc.CreateElement("SupplierPart");
                    if (oPartSupplierCompany != null)
                        element.InnerText = (oPartSupplierCompany.SupplierPartNumber != null) ? oPartSupplierCompany.SupplierPartNumber : string.Empty;
                    else
                        element.InnerText = string.Empty;
                    node.AppendChild(element);
                    element = xmlDataDoc.CreateElement("CustomerPart");
                    if (oPartSupplierCompany != null)
                        element.InnerText = (oPartSupplierCompany.CompanyPartNumber != null) ? oPartSupplierCompany.CompanyPartNumber : string.Empty;
                    else
                        element.InnerText = string.Empty;

                    node.AppendChild(element);
                }

                element = xmlDataDoc.CreateElement("Action");
                element.InnerText = action;
                node.AppendChild(element);

                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture(language);

                node = xmlDataDoc.SelectSingleNode("//Table/Date");
                node.InnerText = Convert.ToDateTime(node.InnerText).ToString("D", culture);

                string localPath = TemporalFileName + dsNotify.Tables[0].Rows[0]["Number"].ToString() + ".pdf";

                DataSet dsReport = this.ReleasePrintData(idRelease, language);
                string[,] customReportHeader = this.ReportParameters(language);
                MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(this.Report, dsReport, customReportHeader, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, localPath);

                string strSubject = Resources.SupplyTrack.ResourceManager.GetString("ReleaseNotification", culture) + " " + dsNotify.Tables[0].Rows[0]["Number"].ToString();
                Settings oSettings = getSettingsObject();
                strSubject = strSubject.Insert(0, (oSettings != null ? oSettings.PreSubjectText + " " : string.Empty));

                string dataSentAudit;
                if (action.Equals("Critical"))
                {
                    dataSentAudit = base.EnviarNotificacionCritico(dsNotify.Tables[0].Rows[0]["User_Email"].ToString(),
                                                                        recipients,
                                                                        strSubject,
                                                                        xmlDataDoc,
                                                                        this.XSL,
                                                                        language,
                                                                        System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"],
                                                                        readingConfirmation,
                                                                        new string[] { localPath },
                                                                        this.li.Culture,
                                                                        this.login,
                                                                        this.li.IdCompany,
                                                                        System.Configuration.ConfigurationSettings.AppSettings["DirSitio"], null, false
                    );
                }
                else
                { 
                    dataSentAudit = base.EnviarNotificacion(dsNotify.Tables[0].Rows[0]["User_Email"].ToString(),
                    base.GetNotificationsCopyByEmail(recipients),
                    strSubject,
                    xmlDataDoc,
                    this.XSL,
                    language,
                    System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"],
                    readingConfirmation,
                    new string[] { localPath },
                    this.li.Culture,
                    this.login,
                    this.li.IdCompany,
                    System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]
                    );
                }
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(this.Connection, module, idRelease, login,
                    dsNotify.Tables[0].Rows[0]["User_Email"].ToString(), strSubject,
                    dataSentAudit, drRecipients);

                File.Delete(localPath);
            }
        }

        private Settings getSettingsObject()
        {
           SettingsBLL oSetting = new SettingsBLL(new LoginInfo());
           Settings oSettingFilter = new Settings();
           IList<Settings> lSettings = new List<Settings>();

           oSettingFilter.IdCompany = this.li.IdCompany;
           lSettings = oSetting.Select(oSettingFilter);
           return lSettings.Count > 0 ? lSettings[0] : null;
        }

        private void SendMail(Release release, string recipients, string language, bool readingConfirmation, string action, string module, DataRow[] drRecipients)
        {
            if (language.Equals("es")) language += "-MX";
            if (language.Equals("en")) language += "-US";

            DataSet dsNotify = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.SelectReleaseNotificationData(this.Connection, release.IdRelease, login, language);

            dsNotify.EnforceConstraints = false;

            System.Xml.XmlDataDocument xmlDataDoc = new System.Xml.XmlDataDocument(dsNotify);

            XmlNode node = xmlDataDoc.SelectSingleNode("//Table");

            XmlElement element = xmlDataDoc.CreateElement("URLSitio");
            element.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            node.AppendChild(element);
			
            element = xmlDataDoc.CreateElement("URLSitioEstilo");
            element.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            node.AppendChild(element);

            element = xmlDataDoc.CreateElement("Action");
            element.InnerText = action;
            node.AppendChild(element);

            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture(language);

            XmlNode dateNode = xmlDataDoc.SelectSingleNode("//Table/Date");
            dateNode.InnerText = Convert.ToDateTime(dateNode.InnerText).ToString("D", culture);

            element = xmlDataDoc.CreateElement("Events");
            XmlElement element2;
            IList<ReleaseDetail> LstReleaseDetail = new List<ReleaseDetail>();

            foreach (ReleaseDetail row in release.LstFirmDetails)
            {
                if (row.Selected)
                {
                    element2 = xmlDataDoc.CreateElement("Event");
                    element2.SetAttribute("Date", row.Date.Value.ToString("D", culture));
                    element2.SetAttribute("Quantity", row.Quantity.ToString());
                    element2.SetAttribute("ConfirmedDate", row.ConfirmedDate.Value.ToString("D", culture));
                    element2.SetAttribute("ConfirmedQuantity", row.ConfirmedQuantity.ToString());
                    element2.SetAttribute("FinalConfirmedDate", row.FinalConfirmedDate.Value.ToString("D", culture));
                    element2.SetAttribute("FinalConfirmedQuantity", row.FinalConfirmedQuantity.ToString());
                    element.AppendChild(element2);
                    LstReleaseDetail.Add(row);

                    foreach (ReleaseDetail subrow in row.LstConfirmedDetails)
                    {
                        element2 = xmlDataDoc.CreateElement("Event");
                        element2.SetAttribute("Date", row.Date.Value.ToString("D", culture));
                        element2.SetAttribute("Quantity", row.Quantity.ToString());
                        element2.SetAttribute("ConfirmedDate", subrow.FinalConfirmedDate.Value.ToString("D", culture));
                        element2.SetAttribute("ConfirmedQuantity", subrow.FinalConfirmedQuantity.ToString());
                        element2.SetAttribute("FinalConfirmedDate", subrow.FinalConfirmedDate.Value.ToString("D", culture));
                        element2.SetAttribute("FinalConfirmedQuantity", subrow.FinalConfirmedQuantity.ToString());
                        element.AppendChild(element2);
                        LstReleaseDetail.Add(subrow);
                    }
                }
            }

            node.AppendChild(element);

            string localPath = TemporalFileName + dsNotify.Tables[0].Rows[0]["Number"].ToString() + ".pdf";

            DataSet dsReport = this.ReleasePrintData(release.IdRelease, language);
            string[,] customReportHeader = this.ReportParameters(language);
            MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(this.Report, dsReport, customReportHeader, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, localPath);

            iCalendar oiCalendar = new iCalendar();
            oiCalendar.AddEventFromReleaseDetail(LstReleaseDetail, language);
            string strCalendar = oiCalendar.ToString();
            string strFilename = string.Format("{0}-{1}_{2}.ics", Resources.SupplyTrack.ReleaseEvents, release.Number, System.DateTime.Now.ToString("yyyyMMdd_HHmm"));
            MemoryStream ms = new MemoryStream(Encoding.Default.GetBytes(strCalendar));

            List<System.Net.Mail.Attachment> listAttachments = new List<System.Net.Mail.Attachment>();

            if (File.Exists(localPath))
                listAttachments.Add(new System.Net.Mail.Attachment(localPath));
            if (action == "Autorizar")
                listAttachments.Add(new System.Net.Mail.Attachment(ms, strFilename, "text/calendar"));

                string strSubject = Resources.SupplyTrack.ResourceManager.GetString("ReleaseNotification", culture) + " " + dsNotify.Tables[0].Rows[0]["Number"].ToString();
                
                Settings oSettings = getSettingsObject();
                strSubject = strSubject.Insert(0, (oSettings != null ? oSettings.PreSubjectText + " " : string.Empty));

                string dataSentAudit;
                if (action.Equals("Critical"))
                {
                    dataSentAudit = base.EnviarNotificacionCritico(dsNotify.Tables[0].Rows[0]["User_Email"].ToString(),
                        recipients,
                        strSubject,
                        xmlDataDoc,
                        this.XSLEvent,
                        language,
                        System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"],
                        readingConfirmation,
                        listAttachments,
                        this.li.Culture,
                        this.li.Login,
                        this.li.IdCompany,
                        System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]
                        );
                }
                else { 
                    dataSentAudit = base.EnviarNotificacion(dsNotify.Tables[0].Rows[0]["User_Email"].ToString(),
                        base.GetNotificationsCopyByEmail(recipients),
                        strSubject,
                        xmlDataDoc,
                        this.XSLEvent,
                        language,
                        System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"],
                        readingConfirmation,
                        listAttachments,
                        this.li.Culture,
                        this.li.Login,
                        this.li.IdCompany,
                        System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]
                        );
                }

            MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(this.Connection, module, release.IdRelease, login,
                dsNotify.Tables[0].Rows[0]["User_Email"].ToString(), strSubject,
                dataSentAudit, drRecipients);

            File.Delete(localPath);
        }

    }
}
