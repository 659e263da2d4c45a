/*
 * Receives packaging settings as XML through a SOAP web method. It checks the caller's login and
 * validates the document against Empaque.xsd. For each package it resolves the company, catalog
 * ids, part and supplier through the BLL finders, then updates a matching package setting or
 * inserts a new one. The response document is replaced by a single result message. That result is
 * mailed to the given addresses even when an exception occurred. getSettingsObject reads
 * g_idCompany, which Package sets from the login, so settings are looked up for the caller's
 * company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using MELTEMEX.SupplyTrack.Clases;
using System.Xml;
using SupplyTrack.Objects;
using System.Xml.Linq;
using SupplyTrack.BLL;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.Empaque")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Empaque : System.Web.Services.WebService
    {
        /// <summary>
        /// Stays -1 until a login succeeds; getSettingsObject filters the Settings table by this
        /// value.
        /// </summary>
        protected int g_idCompany = -1;

        [WebMethod(EnableSession = true)]
        public System.Xml.XmlDocument Package(System.Xml.XmlDocument XMLdoc, string login, string password, string mails)
        {
            PackageSettings objPackage = new PackageSettings();
            PackageSettingsBLL bllPackage = new PackageSettingsBLL(new LoginInfo());
            PackageSettingsFinder findPackage = new PackageSettingsFinder();
            IList<PackageSettings> listPackage;
            ParteModeloBLL bllParte = new ParteModeloBLL(new LoginInfo());
            ParteModeloFinder findParte = new ParteModeloFinder();
            IList<ParteModelo> listParte;
            EntidadBLL bllEntidad = new EntidadBLL(new LoginInfo());
            EntidadFinder findEntidad = new EntidadFinder();
            IList<Entidad> listEntidad;
            CatPackageTypeBLL bllPackageType = new CatPackageTypeBLL(new LoginInfo());
            CatalogFinder findCatalog = new CatalogFinder();
            IList<CatPackageType> listPackageType;
            CatUseTypeBLL bllUseType = new CatUseTypeBLL(new LoginInfo());
            IList<CatUseType> listUseType;
            // Only used after the try block to turn the final result XML into a dataset for the
            // notification mail.
            XmlDataDocument XmlDataDoc = new XmlDataDocument();
            XElement elemento = new XElement("elemento");
            String Title = Resources.LogMessages.Title + "PackageSettings";
            String Subject = Resources.LogMessages.Subject + "PackageSettings";
            String Body = Resources.LogMessages.Body;
            // A null result means the credentials were rejected; that case yields the
            // NotAuthorized result.
            LoginInfo objLoginInfo = WebServiceClass.GetLoginInfo(login, password);
            bool error = false;
            // Zero means no web-service log row was opened, so the Notified call at the end is
            // skipped.
            int idLogWebService = 0;

            // Exceptions thrown inside, such as a missing element's Value or a failed
            // int/Decimal/bool Parse, are turned into a result message by OnError instead of a
            // SOAP fault.
            try
            {
                if (objLoginInfo != null)
                {
                    g_idCompany = objLoginInfo.IdCompany;

                    // Validates XML
                    if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\Empaque.xsd"), XMLdoc))
                    {
                        // The log row is opened only after both login and schema validation pass.
                        idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, HttpContext.Current.Request.Path);
                        XDocument xdoc = XDocument.Load(new XmlNodeReader(XMLdoc));

                        // Element names are case-sensitive, so only packages under
                        // Root/elemento/package are processed.
                        var packages = from pack in xdoc.Elements("Root").Elements("elemento").Elements("package")
                                       select pack;

                        foreach (XElement pack in packages)
                        {
                            XElement log = pack.Element("Log");
                            // Clears any LogText entries sent in by the caller, so only messages
                            // from this run remain in the package's Log element.
                            log.RemoveNodes();

                            int idCompany = int.Parse(pack.Element("Company").Value);
                            findEntidad.NumeroEntidad = null;
                            objPackage = new PackageSettings();
                            // The company is looked up as an entity of type "C" whose IdCompania
                            // and IdEntidad both equal the number sent in Company.
                            findEntidad.IdCompania = idCompany;
                            findEntidad.IdEntidad = idCompany;
                            findEntidad.TipoEntidad = "C";
                            listEntidad = bllEntidad.Select(findEntidad);
                            // IdEntidad is reset on the shared finder before it is reused for the
                            // supplier and customer lookups below.
                            findEntidad.IdEntidad = 0;
                            if (listEntidad.Count == 0)
                            {
                                error = true;
                                XElement logCompany = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                            }
                            // From here on idCompany holds the id of the entity that was found,
                            // not the raw number from the XML.
                            idCompany = listEntidad[0].IdEntidad;

                            String partModel = pack.Element("PartModel").Value;
                            int type = int.Parse(pack.Element("Type").Value);
                            String supplierCustomer = pack.Element("SupplierCustomer").Value;

                            String packageType = pack.Element("packageType").Value;
                            // The same finder serves both catalog lookups; StringVar4 is
                            // overwritten with the code to search for, and the first match is
                            // taken.
                            findCatalog.StringVar4 = packageType;
                            listPackageType = bllPackageType.Select(findCatalog);
                            objPackage.IdPackageType = int.Parse(listPackageType[0].IdCatalog.ToString());

                            String useType = pack.Element("useType").Value;
                            findCatalog.StringVar4 = useType;
                            listUseType = bllUseType.Select(findCatalog);
                            objPackage.IdUseType = int.Parse(listUseType[0].IdCatalog.ToString());

                            // The XML element Length is stored in the Large property.
                            objPackage.Large = Decimal.Parse(pack.Element("Length").Value);
                            objPackage.Width = Decimal.Parse(pack.Element("width").Value);
                            objPackage.Height = Decimal.Parse(pack.Element("height").Value);
                            objPackage.UnitWeight = Decimal.Parse(pack.Element("unitWeight").Value);
                            objPackage.PackageWeight = Decimal.Parse(pack.Element("packageWeight").Value);
                            objPackage.Capacity = Decimal.Parse(pack.Element("Capacity").Value);
                            objPackage.Active = bool.Parse(pack.Element("active").Value);
                            objPackage.InitialDate = DateTime.Now;

                            // Type selects the part kind: 1 searches parts with Tipo 'P' and
                            // suppliers of type "P", while 0 searches Tipo 'M' and entities of
                            // type "L".
                            findParte.NumeroParteCompania = partModel;

                            if (type == 1)
                            {
                                findParte.Tipo = 'P';
                                listParte = bllParte.Select(findParte);
                                if (listParte.Count == 0)
                                {
                                    error = true;
                                    log.Add(new XElement("LogText", Resources.LogMessages.InvalidCompanyPartNumber));
                                }

                                // The supplier lookup is scoped to the company resolved above, so
                                // the supplier number must belong to that company.
                                findEntidad.TipoEntidad = "P";
                                findEntidad.NumeroEntidad = supplierCustomer;
                                findEntidad.IdCompania = idCompany;
                                listEntidad = bllEntidad.Select(findEntidad);
                                if (listEntidad.Count == 0)
                                {
                                    error = true;
                                    log.Add(new XElement("LogText", Resources.LogMessages.InvalidSupplier));
                                }
                                else
                                {
                                    int idPart = listParte[0].IdParte;
                                    int level = int.Parse(pack.Element("Level").Value);
                                    int settingNumber = int.Parse(pack.Element("SettingNumber").Value);

                                    objPackage.SettingNumber = settingNumber;
                                    // An existing setting is matched on part, level and setting
                                    // number together. For example, part 17 at level 2 with
                                    // setting 1 that already has row 40 is updated as row 40;
                                    // otherwise a new row is inserted.
                                    findPackage.IdPart = idPart;
                                    findPackage.Level = level;
                                    findPackage.NumberSetting = settingNumber;
                                    objPackage.IdPart = idPart;
                                    objPackage.IdSupplier = listEntidad[0].IdEntidad;

                                    listPackage = bllPackage.Select(findPackage);
                                    if (listPackage.Count != 0)
                                    {
                                        objPackage.Level = level;
                                        objPackage.IdPackageSetting = listPackage[0].IdPackageSetting;
                                        bllPackage.Update(objPackage);
                                    }
                                    else
                                    {
                                        bllPackage.Insert(objPackage);
                                    }
                                }
                            }
                            else if (type == 0)
                            {
                                // In this branch the part and the entity are only looked up to set
                                // the error flag; no package setting is saved.
                                findParte.Tipo = 'M';
                                listParte = bllParte.Select(findParte);
                                if (listParte.Count == 0)
                                {
                                    error = true;
                                }
                                else
                                {
                                    findEntidad.TipoEntidad = "L";
                                    findEntidad.NumeroEntidad = supplierCustomer;
                                    listEntidad = bllEntidad.Select(findEntidad);
                                    if (listEntidad.Count == 0)
                                    {
                                        error = true;
                                    }
                                }
                            }

                            // Type values above 1 are reported with the Type log message.
                            if (type > 1)
                            {
                                error = true;
                                log.Add(new XElement("LogText", Resources.LogMessages.Type));
                            }

                            if (error)
                            {
                                // A package that ends with the error flag set is copied into
                                // elemento together with its Log entries.
                                elemento.Add(pack);
                            }
                        }

                        // Closes the log row opened earlier, whether or not any package failed.
                        WebServiceClass.FinishExecution(idLogWebService);
                        // Any package error replaces the whole response with the InvalidXML
                        // message.
                        if (error)
                            XMLdoc = WebServiceClass.XMLResult(Resources.LogMessages.InvalidXML);
                    }
                    else
                    {
                        XMLdoc = WebServiceClass.XMLResult(Resources.LogMessages.InvalidXML);
                        error = true;
                    }
                }
                else
                {
                    XMLdoc = WebServiceClass.XMLResult(Resources.LogMessages.NotAuthorized);
                    error = true;
                }

                // The OK result is used only when neither login, validation nor any package set
                // the error flag.
                if (!error)
                {
                    XMLdoc = WebServiceClass.XMLResult(Resources.LogMessages.OK);
                }
            }
            catch (Exception ex)
            {
                // objLoginInfo may be null here if the exception happened before or during
                // authentication.
                String result = WebServiceClass.OnError(ex, objLoginInfo);
                XMLdoc = WebServiceClass.XMLResult(result);
            }

            // The schema must be loaded into the DataSet before LoadXml so that the result XML is
            // mapped into its tables for the mail. This runs after the try block, so failures are
            // also notified.
            XmlDataDoc.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\Empaque.xsd"));
            XmlDataDoc.LoadXml(XMLdoc.InnerXml);

            Settings objConfig = getSettingsObject();
            // When company settings exist, their PreSubjectText plus a space is prepended. For
            // example, "PRD" and "Subject" become "PRD Subject".
            Subject = Subject.Insert(0, objConfig != null ? objConfig.PreSubjectText + " " : string.Empty);

            WebServiceClass.SendNotification(XmlDataDoc, Subject, Title, Body, mails);
            // Marks the log row as notified, but only when one was opened in this request.
            if (idLogWebService != 0) WebServiceClass.Notified(idLogWebService);

            return XMLdoc;
        }

        /// <summary>
        /// Returns the first Settings row for g_idCompany, or null when none matches.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL bll = new SettingsBLL(new LoginInfo());
            Settings Filter = new Settings();
            IList<Settings> Listado = new List<Settings>();

            Filter.IdCompany = g_idCompany;

            Listado = bll.Select(Filter);

            return (Listado.Count > 0) ? (Listado[0]) : null;
        }
    }
}
