/*
 * Suggests shipping equipment for pre-packing configurations and e-mails chosen suggestions to a
 * carrier's contact. SuggestEquipment attaches a supplier part to each configuration. It then
 * builds a first option from each part's own equipment and further options from the equipment
 * catalog. Both builders fill one unit box by box and open another when weight or volume runs out.
 * The SendNotification overloads turn suggestions into an XML document and hand it, with XSLT
 * parameters, to GeneralContentBLL. ParentPage must be set before sending, because the template
 * and schema paths are mapped through it.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Xml;
using System.Xml.Xsl;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

#endregion

namespace SupplyTrack.BLL
{
    public class SuggestedEquipmentBLL : GenericBLL<SuggestedEquipment, SuggestedEquipmentDAL, int, SuggestedEquipment>
    {
        /// <summary>
        /// Its Server object maps the template and schema paths; while it is null, XSL and both
        /// SendNotification overloads throw a NullReferenceException.
        /// </summary>
        private System.Web.UI.Page parentPage;
        public System.Web.UI.Page ParentPage
        {
            get { return parentPage; }
            set { parentPage = value; }
        }

        public SuggestedEquipmentBLL(LoginInfo li) : base(li)
        {
        }

        /// <summary>
        /// Mapped to a physical path relative to the application root on every read.
        /// </summary>
        protected string XSL
        {
            get
            {
                return ParentPage.Server.MapPath ("~/Recursos/Plantillas/PrePackingNotification.xslt");
            }
        }
        /// <summary>
        /// For nOpt of at least 1 this returns nOpt options: the predefined-equipment option first,
        /// then nOpt - 1 catalog options. For nOpt of 1 or less, only the predefined option comes
        /// back.
        /// </summary>
        public IList<EquipmentOption> SuggestEquipment(IList<PackagesConfiguration> lstPrePacking, int nOpt)
        {                                   
            EquipmentBLL bll = new EquipmentBLL(li);
            PartsXSupplier part = new PartsXSupplier();
            PartsXSupplierFinder pf = new PartsXSupplierFinder();
            PartsXSupplierBLL partBll = new PartsXSupplierBLL(li);

            Equipment eq = new Equipment();

            FacturaDetalleBLL facturaDetBll = new FacturaDetalleBLL(li);
            FacturaDetalle facturaDet;

            Factura invoice;
            FacturaBLL facturaBll = new FacturaBLL(li);

            IList<PackagesConfiguration> lstPackConfWithoutEq = new List<PackagesConfiguration>();

            IList<EquipmentOption> lstEquipOptions = new List<EquipmentOption>();
            try
            {

                foreach (PackagesConfiguration packConf in lstPrePacking)
                {
                    // An invoice line looks the part up by the detail's part id and the invoice's
                    // supplier and takes the first match, so at least one match is required.
                    if (packConf.IdInvoiceDetail > 0) //Get the part 
                    {
                        facturaDet = facturaDetBll.Select(packConf.IdInvoiceDetail);
                        invoice = facturaBll.Select(packConf.IdInvoice);

                        pf.IdParte = facturaDet.IdParte;
                        pf.IdProveedor = invoice.IdProveedor;

                        part = partBll.SelectPartXSupplierFull(pf)[0];
                    }
                    else if (packConf.IdReleaseDetail > 0)
                    {
                        part = partBll.SelectByIdReleaseDetail(packConf.IdReleaseDetail);
                    }

                    // GetPredefinedPackageOption reads Part.IdEquipment on every configuration, so
                    // this loop must finish before it runs.
                    packConf.Part = part;
                }

                // Configurations with no equipment id, unknown equipment or equipment too small
                // for one box come back in lstPackConfWithoutEq.
                EquipmentOption predEqOption = GetPredefinedPackageOption(lstPrePacking, out lstPackConfWithoutEq);

                if (lstPackConfWithoutEq.Count > 0)
                {
                    // The leftovers get a single catalog option, and its suggestions are appended
                    // to the predefined option so that option covers them too. A leftover that
                    // fits no catalog entry gets no suggestion at all.
                    lstEquipOptions = GetSuggestedOption(lstPackConfWithoutEq, 1);
                    foreach (SuggestedEquipment se in lstEquipOptions[0].LstSuggestions)
                    {
                        predEqOption.LstSuggestions.Add(se);
                    }
                }

                // The remaining options cover every configuration, including those already placed
                // on predefined equipment. This replaces the list built above, which served only
                // to supply the leftovers' suggestions.
                lstEquipOptions = GetSuggestedOption(lstPrePacking, nOpt - 1);
                lstEquipOptions.Insert(0, predEqOption);
            }
            catch (Exception ex)
            {
                // The wrapper reads the request URL from HttpContext.Current, so this code expects
                // to run inside a web request.
                throw new SupplyTrackUnhandledException(ex, ApplicationSettings.ConnectionString,
                                                        li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstEquipOptions;
        }

        /// <summary>
        /// Builds the option from each part's own equipment and returns, through the out list,
        /// every configuration that could not be placed on it. The equipment must strictly exceed
        /// one box's volume and net weight. The catalog search accepts equal values, so a box
        /// exactly matching its equipment falls back to the catalog.
        /// </summary>
        private EquipmentOption GetPredefinedPackageOption(IList<PackagesConfiguration> lstPrePacking, out IList<PackagesConfiguration> lstWithoutEquipment)
        {
            IList<PackagesConfiguration> lstWEL = new List<PackagesConfiguration>();
            IList<SuggestedEquipment> lstSuggestions = new List<SuggestedEquipment>();

            EquipmentBLL bll = new EquipmentBLL(li);
            EquipmentFinder f;
            Equipment eq;

            SuggestedEquipment sugg = null;
            EquipmentOption predEqOption = new EquipmentOption();
            try
            {
                foreach (PackagesConfiguration packConf in lstPrePacking)
                {
                    if (packConf.Part.IdEquipment > 0)
                    {
                        //Get equipment by id
                        f = new EquipmentFinder();
                        // The login culture is used unchanged here, while the catalog query
                        // expands en and es.
                        f.Culture = li.Culture;
                        f.IdCatalogo = packConf.Part.IdEquipment;

                        eq = bll.SelectObjectEquipmentCatalog(f);

                        if (eq != null && eq.VolumeCapacity > packConf.Volume && eq.EquipmentWeight > packConf.NetWeight) //At least one box fits on the container
                        {
                            sugg = new SuggestedEquipment(eq.IdEquipment, eq.Description, packConf.IdPrePackage, 1, eq.EquipmentWeight, eq.VolumeCapacity);

                            // Example, with the first unit starting at full capacity of 100 weight
                            // and 10 volume and five boxes of 30 and 4. Boxes one and two leave 40
                            // and 2. Box three does not fit, so a second unit opens and 40 and 2
                            // become waste. Box five opens a third unit the same way. The final 70
                            // and 6 are added after the loop, giving Quantity 3, wasted weight 150
                            // and wasted volume 10.
                            for (int pcQuant = 0; pcQuant < packConf.Quantity; pcQuant++)
                            {
                                if ((sugg.AvailableWeight - packConf.NetWeight) < 0 ||
                                    (sugg.AvailableVolume - packConf.Volume) < 0)
                                {
                                    sugg.Quantity += 1;
                                    sugg.WastedVolume += sugg.AvailableVolume;
                                    sugg.WastedWeight += sugg.AvailableWeight;

                                    sugg.AvailableWeight = eq.EquipmentWeight;
                                    sugg.AvailableVolume = eq.VolumeCapacity;
                                }

                                sugg.AvailableWeight -= packConf.NetWeight;
                                sugg.AvailableVolume -= packConf.Volume;
                            }

                            // Space left in the last unit counts as waste as well.
                            sugg.WastedVolume += sugg.AvailableVolume;
                            sugg.WastedWeight += sugg.AvailableWeight;

                            lstSuggestions.Add(sugg);
                        }
                        else
                        {
                            lstWEL.Add(packConf);
                        }
                    }
                    else
                    {
                        lstWEL.Add(packConf);
                    }
                }

                lstWithoutEquipment = lstWEL;

                predEqOption.LstSuggestions = lstSuggestions;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, ApplicationSettings.ConnectionString,
                                                        li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return predEqOption;
        }

        /// <summary>
        /// Returns nOptions options, each with one suggestion per configuration that fits some
        /// catalog entry. Configurations that fit none appear in no option.
        /// </summary>
        private IList<EquipmentOption> GetSuggestedOption(IList<PackagesConfiguration> lstPrePacking, int nOptions)
        {
            IList<PackagesConfiguration> lstWEL = new List<PackagesConfiguration>();
            IList<SuggestedEquipment> lstSuggestions = new List<SuggestedEquipment>();

            EquipmentBLL bll = new EquipmentBLL(li);
            EquipmentFinder f;
            SuggestedEquipment sugg = null;
            EquipmentOption eqOption = new EquipmentOption();

            EquipmentBLL bllEq = new EquipmentBLL(li);
            IList<Equipment> lstEq;
            IList<EquipmentOption> lstOptions = new List<EquipmentOption>();

            int firstOption = 0;
            try
            {
                f = new EquipmentFinder();

                //Order equipment by volume from lowest to highest

                string cult = li.Culture;
                // en and es become en-US and es-MX for the catalog query; any other culture passes
                // unchanged.
                switch (cult)
                {
                    case "en": cult += "-US";
                        break;
                    case "es": cult += "-MX";
                        break;
                }

                f.Culture = cult;

                lstEq = bllEq.SelectOrderedByVolume(f);

                //Create as much options as needed
                for (int i = 0; i < nOptions; i++)
                {
                    eqOption = new EquipmentOption();
                    lstOptions.Add(eqOption);
                }

                foreach (PackagesConfiguration packConf in lstPrePacking)
                {
                    int eqIndex = -1;
                    // eqIndex stops on the last entry of the leading run whose weight and volume
                    // both reach the box's figures. If the first entry is already too small,
                    // eqIndex stays -1 and the configuration is skipped.
                    while ((eqIndex + 1 < lstEq.Count) && (lstEq[eqIndex + 1].EquipmentWeight >= packConf.NetWeight && lstEq[eqIndex + 1].VolumeCapacity >= packConf.Volume))
                        eqIndex++;


                    //Find the equipment that can take that much volume
                    if (eqIndex > -1 && (lstEq[eqIndex].EquipmentWeight >= packConf.NetWeight && lstEq[eqIndex].VolumeCapacity >= packConf.Volume))
                    {
                        int currentIndex = eqIndex;

                        //below function controls if more equipment options are available
                        for (firstOption = 0; firstOption < nOptions; firstOption++)
                        {
                            Equipment eq = lstEq[currentIndex];
                            sugg = new SuggestedEquipment(eq.IdEquipment, eq.Description, packConf.IdPrePackage, 1, eq.EquipmentWeight, eq.VolumeCapacity);

                            // Same box-by-box filling as the predefined option, except the fit
                            // test here also accepts exact equality.
                            for (int pcQuant = 0; pcQuant < packConf.Quantity; pcQuant++)
                            {
                                if ((sugg.AvailableWeight - packConf.NetWeight) < 0 || (sugg.AvailableVolume - packConf.Volume) < 0)
                                {
                                    sugg.Quantity += 1;
                                    sugg.WastedVolume += sugg.AvailableVolume;
                                    sugg.WastedWeight += sugg.AvailableWeight;

                                    sugg.AvailableWeight = eq.EquipmentWeight;
                                    sugg.AvailableVolume = eq.VolumeCapacity;
                                }

                                sugg.AvailableWeight -= packConf.NetWeight;
                                sugg.AvailableVolume -= packConf.Volume;
                            }

                            sugg.WastedVolume += sugg.AvailableVolume;
                            sugg.WastedWeight += sugg.AvailableWeight;

                            currentIndex--;
                            currentIndex = currentIndex < 0 ? eqIndex : currentIndex;
                            lstOptions[firstOption].LstSuggestions.Add(sugg);
                        }
                    }
                    else //No equipment for weight and volume
                    {
                        lstWEL.Add(packConf);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, ApplicationSettings.ConnectionString,
                                                        li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstOptions;
        }

        #region Notification

        /// <summary>
        /// Looks up the carrier and the user behind its contact login, then sends to that user's
        /// e-mail. Unlike the overload taking a URL, this one does not reject an empty contact
        /// login before the lookup.
        /// </summary>
        public void SendNotification(IList<SuggestedEquipment> lstSuggestions, int IdCarrier)
        {
            Transportista carrier;
            TransportistaBLL bll = new TransportistaBLL(li);
            carrier = bll.Select(IdCarrier);

            string subject = "Pre Packing List Equipment Selected";
            string pre = "SupplyTrack-Pre-Packing-List-Equipment";
            string body = "The following equipment have been pre-selected";
            
            User usr;
            UserBLL ubll = new UserBLL(li);
            usr = ubll.Select(carrier.LoginContacto);

            string email = usr.Email;
            XsltArgumentList xslParams = new XsltArgumentList();
            xslParams.AddParam("Body", string.Empty, body);
            xslParams.AddParam("Title", string.Empty, subject);
            // Site gets the DirSitio setting with forward slashes turned into backslashes, while
            // SiteStyle gets it unchanged. DirSitio must exist in appSettings, or ToString throws.
            xslParams.AddParam("Site", string.Empty, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"].ToString().Replace("/", @"\"));
            xslParams.AddParam("SiteStyle", string.Empty, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"].ToString());
            xslParams.AddParam("QuantityTitle", string.Empty, Resources.SupplyTrack.Quantity);
            xslParams.AddParam("EquipmentTitle", string.Empty, Resources.SupplyTrack.Equipment);

            DataSet ds = new DataSet();
            // The suggestions become one table in a DataSet named Suggestions, which the
            // XmlDataDocument exposes as XML under that root name.
            DataTable dt = CollectionHelper.ConvertTo(lstSuggestions);
            
            ds.Tables.Add(dt);
            ds.DataSetName = "Suggestions";
            XmlDataDocument doc = new XmlDataDocument(ds);
            doc.DataSet.EnforceConstraints = false;
            XmlDocument xDoc = doc;

            XmlDataDocument file = new XmlDataDocument();
            // The schema is read into the second document's DataSet before LoadXml, so the copied
            // XML is mapped into tables shaped by it. Its path is resolved relative to the current
            // page, not the application root.
            file.DataSet.ReadXmlSchema(ParentPage.Server.MapPath("..\\..\\Recursos\\XSD\\SuggestedEquipment.xsd"));
            file.LoadXml (doc.InnerXml);

            Settings s = getSettingsObject();

            // When company settings exist, their PreSubjectText and a space are prefixed; a prefix
            // X gives "X SupplyTrack-Pre-Packing-List-Equipment".
            pre = pre.Insert(0, (s != null) ? (s.PreSubjectText + " ") : string.Empty);

            GeneralContentBLL gcb = new GeneralContentBLL(li);
            // Recipients come from GetNotificationsCopyByEmail for the contact's address; the
            // subject text reaches the template only as its Title parameter.
            gcb.EnviarNotificacion(GetNotificationsCopyByEmail(email), pre, file, XSL,
                                   "en", false, xslParams, li.Culture, li.Login, li.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);
        }

        #region overwrite method user for html client
        /// <summary>
        /// Same as the overload above, with two differences. An empty contact login throws
        /// SupplyTrackValidationException. URL is appended to DirSitio before the slashes are
        /// converted, so DirSitio A/ and URL b/c give A\b\c for Site.
        /// </summary>
        public void SendNotification(IList<SuggestedEquipment> lstSuggestions, int IdCarrier, string URL)
        {
            Transportista carrier;
            TransportistaBLL bll = new TransportistaBLL(li);
            carrier = bll.Select(IdCarrier);
            string subject = "Pre Packing List Equipment Selected";
            string pre = "SupplyTrack-Pre-Packing-List-Equipment";
            string body = "The following equipment have been pre-selected";

            //Retrieve User Infomation

            User usr;
            UserBLL ubll = new UserBLL(li);
            if (!string.IsNullOrEmpty(carrier.LoginContacto))
            {
                usr = ubll.Select(carrier.LoginContacto);
            }
            else
            {
                throw new SupplyTrackValidationException("Error Send Notification: Email Carrier");
            }

            string email = usr.Email;
            XsltArgumentList xslParams = new XsltArgumentList();
            xslParams.AddParam("Body", string.Empty, body);
            xslParams.AddParam("Title", string.Empty, subject);
            xslParams.AddParam("Site", string.Empty, (ConfigurationSettings.AppSettings["DirSitio"].ToString() + URL).Replace("/", @"\"));
            xslParams.AddParam("SiteStyle", string.Empty, ConfigurationSettings.AppSettings["DirSitio"].ToString());
            xslParams.AddParam("QuantityTitle", string.Empty, Resources.SupplyTrack.Quantity);
            xslParams.AddParam("EquipmentTitle", string.Empty, Resources.SupplyTrack.Equipment);

            DataSet ds = new DataSet();
            DataTable dt = CollectionHelper.ConvertTo(lstSuggestions);

            ds.Tables.Add(dt);
            ds.DataSetName = "Suggestions";
            XmlDataDocument doc = new XmlDataDocument(ds);
            doc.DataSet.EnforceConstraints = false;
            XmlDocument xDoc = doc;

            XmlDataDocument file = new XmlDataDocument();
            file.DataSet.ReadXmlSchema(ParentPage.Server.MapPath("..\\..\\Recursos\\XSD\\SuggestedEquipment.xsd"));
            file.LoadXml(doc.InnerXml);

            Settings s = getSettingsObject();

            pre = pre.Insert(0, (s != null) ? (s.PreSubjectText + " ") : string.Empty);

            GeneralContentBLL gcb = new GeneralContentBLL(li);
            gcb.EnviarNotificacion(GetNotificationsCopyByEmail(email), pre, file, XSL,
                                   "en", false, xslParams, li.Culture, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
        }
        #endregion

        /// <summary>
        /// Return the current configuration settings object
        /// </summary>
        /// <returns></returns>
        private Settings getSettingsObject()
        {
            // Settings are queried with a new LoginInfo instead of li and filtered only by the
            // current company. The first match is used, and no match returns null, which both
            // senders treat as no subject prefix.
            SettingsBLL bise = new SettingsBLL(new LoginInfo());

            Settings setg = new Settings();
            IList<Settings> lste = new List<Settings>();

            setg.IdCompany = li.IdCompany;
            lste = bise.Select(setg);

            return lste.Count > 0 ? lste[0] : null;
        }
        #endregion
    }
}
