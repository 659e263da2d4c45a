/*
 * Exposes one SOAP method, AddParts, that takes an XML batch of part and model records, validates
 * it against the PartsModels schema and inserts or updates each record in the parts master through
 * the business-layer classes. Every PartModel element is resolved field by field against catalogs
 * (company, countries, HTS fraction, units, annex, project, critical level). Failures go into that
 * element's Log node and into the web service execution log. Valid records are saved, mirrored
 * onto a model record with the same company part number, and given their TUM units. The response
 * echoes the processed elements plus a Result of OK or LOG MESSAGES, and when enabled a
 * notification mail goes out for any non-OK result, with its subject prefixed through
 * getSettingsObject, which reads the company id AddParts stored in g_idCompany.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Reporting;
using SupplyTrack.Clases.Reporting;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Document/literal SOAP with bare parameters: each argument of AddParts is its own element in
    /// the SOAP body rather than part of a wrapper element. Requests are dispatched to a method by
    /// the SOAPAction header instead of by the first body element.
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.PartsAndModels")]
    [SoapDocumentService(SoapBindingUse.Literal, SoapParameterStyle.Bare, RoutingStyle = SoapServiceRoutingStyle.SoapAction)]
    [System.ComponentModel.ToolboxItem(false)]
    public class PartsAndModels : System.Web.Services.WebService
    {
        /// <summary>
        /// Company id of the authenticated user, copied from the login in AddParts.
        /// getSettingsObject filters settings by it, so when login fails it stays -1 and the
        /// settings lookup runs with -1.
        /// </summary>
        protected int g_idCompany = -1;
        public Component remoteService = new Component();

        /// <summary>
        /// The first attribute argument is the SOAPAction value matched under the class's
        /// SoapAction routing. Exceptions inside the main try block never surface as SOAP faults;
        /// they are caught and turned into a Result element of the returned document.
        /// </summary>
        [SoapDocumentMethod("urn:brimelor:MLD.WS", RequestNamespace = "urn:brimelor:MLD.WS.DataTransfer", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [WebMethod(EnableSession = true)]
        public XmlNode AddParts(XmlDocument xmlDoc, string login, string password, string mails)
        {
            // Starts as an empty LoginInfo and is replaced by the authenticated one at the top of
            // the try block. The catch passes whatever LI holds at the failure point to OnError.
            LoginInfo LI = new LoginInfo();
            XDocument responder = new XDocument();
            XmlDocument xmlDocResponse;
            XmlDataDocument xdc = new XmlDataDocument();

            SupplyTrack.BLL.ParteModeloBLL BLLPMOD;
            ParteModelo PM;
            SupplyTrack.BLL.ParteUMTBLL BLLpartUMT;
            XElement LogText;
            CatalogoFinder BCEntity;
            Catalogo CatalogMaterialOrigin = null;
            Catalogo valid = null;
            SupplyTrack.BLL.CatalogoBLL BLLCatalog;
            IList<Catalogo> CatalogList;
            IList<ParteUMT> BCPartUMT;
            List<ParteModelo> lstParteModelo = new List<ParteModelo>();

            XElement Root = new XElement("Root");
            XElement MainElements = new XElement("PartsModelsDescription");
            XElement response = new XElement("Result");

            string Title = "Title";
            string Subject = "Subject";
            string Body = "Body";
            int ValidatePartNumber = -1;
            bool hasErrors = false;

            SupplyTrack.BLL.CatMeasureUnitBLL bllMeasureUnit;
            SupplyTrack.BLL.CatCountryBLL bllCountry;
            SupplyTrack.BLL.CatAnnexeBLL bllAnnex;
            SupplyTrack.BLL.CatMaterialTypeBLL bllMaterialType;

            CatalogFinder cf = new CatalogFinder();
            IList<CatMeasureUnit> UMC;
            // Built here with the empty LoginInfo from above, before authentication. The
            // per-element company lookup goes through this instance, not one built from the
            // logged-in user.
            SupplyTrack.BLL.UbicacionBLL UbicacionBLL = new SupplyTrack.BLL.UbicacionBLL(LI);
            Ubicacion UbicacionEmpresa = new Ubicacion();
            Fraccion objFraccion = new Fraccion();
            SupplyTrack.BLL.FraccionBLL fraccionBLL;
            Fraccion insertedFraccion;
            SupplyTrack.BLL.SettingsBLL SettBLL;
            Settings SETT;
            int IdParteIns = -1;
            int IdParteIns2 = -1;
            int i;
            string CompanyPartNumber = string.Empty;
            string ID, Country, PackageType, PartNumber, ProjectName, SKU;
            StringBuilder msgEquivalencia = new StringBuilder();
            bool errU = false;

            bool writeParte = true;
            bool readSendNotification = false;

            // Defaults for the notification mail; near the end the subject is prefixed with the
            // company's PreSubjectText.
            Title = Resources.LogMessages.Title + " Parts And Models";
            Subject = Resources.LogMessages.Subject + "Parts And Models";
            Body = Resources.LogMessages.Body;
            // Stays 0 when login fails. Every RegisterLogWS_V1 call is guarded by it, and
            // FinishExecution and Notified only run when it is positive.
            int idLogWS = 0;

            try
            {
                // Returns null for bad credentials, which leads straight to the NotAuthorized
                // result without reading the XML.
                LI = SupplyTrack.Objects.WebServiceClass.GetLoginInfo(login, password);

                if (LI != null)
                {
                    // Obtener id de compañía
                    g_idCompany = LI.IdCompany;
                    // Registrar inicio ejecución servicio web
                    idLogWS = SupplyTrack.Objects.WebServiceClass.InserLogWebService(LI, HttpContext.Current.Request.Path);

                    // These business objects all share the authenticated LoginInfo. Several steps
                    // inside the loop build fresh SettingsBLL, FraccionBLL and ParteModeloBLL
                    // instances on the same LI instead of reusing these.
                    BLLCatalog = new SupplyTrack.BLL.CatalogoBLL(LI);
                    BLLpartUMT = new SupplyTrack.BLL.ParteUMTBLL(LI);
                    BLLPMOD = new SupplyTrack.BLL.ParteModeloBLL(LI);
                    bllMeasureUnit = new SupplyTrack.BLL.CatMeasureUnitBLL(LI);
                    bllCountry = new SupplyTrack.BLL.CatCountryBLL(LI);
                    bllAnnex = new SupplyTrack.BLL.CatAnnexeBLL(LI);
                    bllMaterialType = new SupplyTrack.BLL.CatMaterialTypeBLL(LI);
                    fraccionBLL = new SupplyTrack.BLL.FraccionBLL(LI);
                    SettBLL = new SupplyTrack.BLL.SettingsBLL(LI);

                    // Server.MapPath resolves the relative schema path from the directory of the
                    // current request. A document that fails validation yields the InvalidXML
                    // result and nothing is written for any element.
                    if (XMLUtilities.ValidateXML(Server.MapPath(@".\XSD\PartsModels.xsd"), xmlDoc))
                    {
                        // Cargar el XML sobre un XDocument
                        XDocument xdocAddParts = XDocument.Load(new XmlNodeReader(xmlDoc));

                        // Only Root/PartsModelsDescription/PartModel elements are processed, in
                        // document order. A missing Root or PartsModelsDescription makes the next
                        // call throw, which ends the request through the catch.
                        XElement _root = xdocAddParts.Element("Root");
                        XElement _descriptions = _root.Element("PartsModelsDescription");
                        var _descr = from p in _descriptions.Elements("PartModel")
                                     select p;
                        foreach (XElement e in _descr)
                        {
                            PM = new ParteModelo();
                            // Obtener todos los nodos del XML y sus valores
                            // Partir de que el log está vacío
                            XElement data = e.Element("Log");
                            // Every PartModel must carry a Log element, since a missing one throws
                            // here. Its old content is removed so the echoed element holds only
                            // messages produced by this call.
                            data.RemoveNodes();

                            // Per-element flags: errU collects any validation failure for this
                            // element, and writeParte turns false when the record already exists.
                            errU = false;
                            writeParte = true;
                            string tipo = e.Element("Type").Value;

                            //   1. Obtener el tipo
                            PM.Tipo = (tipo.Equals("PART") ? 'P' : 'M');
                            // The comparison is exact and case-sensitive: only "PART" makes a part
                            // ('P', TipoP true). Any other value, for example "MODEL" or "part",
                            // is treated as a model ('M').
                            PM.TipoP = (tipo.Equals("PART") ? true : false);
                            XNode node = e;
                            // XmlNode copy of the element, taken before any LogText is added. It
                            // is attached to every RegisterLogWS_V1 entry written for this
                            // element.
                            XmlNode xmlAux = XMLUtilities.ToXmlDocument(node);

                            //   2. Obtener el id de la compañía en base al número proporcionado en el XML
                            string valorPadreAux = e.Element("CompanyNumber").Value;
                            // Looks the company up by its number with type "C"; an IdEntidad of -1
                            // means no match. In that case the whole field-parsing block is
                            // skipped and the element goes straight to the error path with only
                            // this message.
                            Ubicacion id = UbicacionBLL.SelectObjLocationByNumber(valorPadreAux, "C");
                            if (id.IdEntidad == -1)
                            {
                                errU = true;
                                LogText = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                data.Add(LogText);
                                if (idLogWS != 0)
                                    WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidCompany);
                            }
                            else
                            {
                                PM.IdCompania = id.IdEntidad;

                                var bllEntity = new SupplyTrack.BLL.EntidadBLL(LI);
                                EntidadFinder ef = new EntidadFinder();
                                IList<Entidad> lstEntidadFinal = new List<Entidad>();
                                ef.IdEntidad = PM.IdCompania;

                                // The entity number found here feeds every ValidCompanyPart lookup
                                // below. When no entity comes back the element is flagged, but
                                // parsing continues, so further messages can still be logged for
                                // it.
                                lstEntidadFinal = bllEntity.SelectentityById(ef);
                                if (lstEntidadFinal != null && lstEntidadFinal.Count > 0)
                                {
                                    PM.NumeroCompania = lstEntidadFinal[0].NumeroEntidad;
                                }
                                else
                                {
                                    errU = true;
                                    LogText = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                    data.Add(LogText);
                                    if (idLogWS != 0)
                                        WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidCompany);
                                }

                                //   3. Validar que el material exista (por número de parte de la compañía) , antes de hacer el insert/update al maestro de partes
                                CompanyPartNumber = e.Element("CompanyPartNumber").Value;
                                PM.NumeroParteCompania = CompanyPartNumber;
                                // ValidCompanyPart returns the existing record id or -1 for this
                                // company part number and type. A hit clears writeParte, which
                                // sends the element down the update path instead of the insert
                                // path; PM.IdParte carries the id, or -1 until Insert assigns one.
                                ValidatePartNumber = SupplyTrack.Objects.WebServiceValidation.ValidCompanyPart(CompanyPartNumber, PM.NumeroCompania, PM.Tipo);
                                if (ValidatePartNumber != -1)
                                {
                                    writeParte = false;
                                }
                                PM.IdParte = ValidatePartNumber;

                                //   4. Obtener, según el XSD, la descripción del modelo (ya sea en inglés o' en español)
                                Settings sett = new Settings();
                                // The company settings read here decide whether the Spanish
                                // description (DescParte) may be taken from the input at all. When
                                // that setting is off, DescParte is never filled from the XML in
                                // this method.
                                sett = SettBLL.SelectCompany(PM.IdCompania);
                                if (!string.IsNullOrEmpty(e.Element("SpanishDescription").Value))
                                {
                                    if (sett.UpdateMaterialDescriptionESFromSAP)
                                    {
                                        PM.DescParte = e.Element("SpanishDescription").Value;
                                    }
                                }
                                if (!string.IsNullOrEmpty(e.Element("EnglishDescription").Value))
                                {
                                    PM.DescParteIngles = e.Element("EnglishDescription").Value;
                                }
                                // For new records each description falls back to the other
                                // language. Trace: Spanish empty and English "Bolt" gives
                                // DescParteIngles "Bolt" and, if the setting allows, DescParte
                                // "Bolt"; Spanish "Perno" and English empty gives both "Perno";
                                // both filled keeps each in its own field. Existing records only
                                // receive the non-empty values assigned just above.
                                if (writeParte)
                                {
                                    if (string.IsNullOrEmpty(e.Element("SpanishDescription").Value) && !string.IsNullOrEmpty(e.Element("EnglishDescription").Value))
                                    {
                                        if (sett.UpdateMaterialDescriptionESFromSAP)
                                        {
                                            PM.DescParte = e.Element("EnglishDescription").Value;
                                        }
                                        PM.DescParteIngles = e.Element("EnglishDescription").Value;
                                    }
                                    else
                                        if (!string.IsNullOrEmpty(e.Element("SpanishDescription").Value) && string.IsNullOrEmpty(e.Element("EnglishDescription").Value))
                                        {
                                            if (sett.UpdateMaterialDescriptionESFromSAP)
                                            {
                                                PM.DescParte = e.Element("SpanishDescription").Value;
                                            }
                                            PM.DescParteIngles = e.Element("SpanishDescription").Value;
                                        }
                                        else
                                        {
                                            if (sett.UpdateMaterialDescriptionESFromSAP)
                                            {
                                                PM.DescParte = e.Element("SpanishDescription").Value;
                                            }
                                            PM.DescParteIngles = e.Element("EnglishDescription").Value;
                                        }
                                }


                                XElement aux1 = e.Element("PUM");
                                PM.UMP = aux1.Element("Name").Value;
                                valid = new Catalogo();
                                valid.Name = PM.UMP;
                                valid.IdDominio = 15;
                                valid.Description = aux1.Element("Description").Value;

                                // The purchase unit is checked against catalog domain 15 by name
                                // and description. When validCatalog returns null, IdUMP is left
                                // unset and no error is logged.
                                Catalogo valid2 = WebServiceValidation.validCatalog(valid);
                                if (valid2 != null)
                                {
                                    PM.IdUMP = valid2.IdCatalogo;
                                }

                                // Country is optional. Its resolved catalog id always becomes
                                // IdCountryOfOriginERP, but it replaces IdPais and Pais only when
                                // the MaterialHTSCodeUpdate setting is on.
                                if (e.Element("Country") != null)
                                {
                                    ID = e.Element("Country").Value;
                                    // Two-letter codes are matched on StringVar3 and three-letter
                                    // codes on StringVar2. Any other length logs
                                    // InvalidCountryCode and still runs the lookup with an empty
                                    // finder; if that returns nothing, a second InvalidCountryCode
                                    // entry is logged.
                                    if (ID.Length == 2)
                                    {
                                        cf = new CatalogFinder();
                                        cf.StringVar3 = ID;

                                    }
                                    else if (ID.Length == 3)
                                    {
                                        cf = new CatalogFinder();
                                        cf.StringVar2 = ID;
                                    }
                                    else
                                    {
                                        cf = new CatalogFinder();
                                        errU = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidCountryCode);
                                        data.Add(LogText);
                                        if (idLogWS != 0)
                                            WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidCountryCode);
                                    }

                                    var lstCountry = bllCountry.SelectCountryByISO3(cf);
                                    if (lstCountry.Count == 0)
                                    {
                                        errU = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidCountryCode);
                                        data.Add(LogText);
                                        if (idLogWS != 0)
                                            WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidCountryCode);
                                    }
                                    else
                                    {
                                        SupplyTrack.BLL.SettingsBLL settingBLL = new SupplyTrack.BLL.SettingsBLL(LI);
                                        if (settingBLL.SelectColumnValueFromSettinsByColumnNameBool("MaterialHTSCodeUpdate").BoolResult)
                                        {
                                            PM.IdPais = (int)lstCountry[0].IdCatalog;
                                            PM.Pais = ID;
                                        }
                                        PM.IdCountryOfOriginERP = (int)lstCountry[0].IdCatalog;
                                    }
                                }

                                // HTSCountry is read after Country, so when both resolve and
                                // MaterialHTSCodeUpdate is on, IdPais and Pais end up with the
                                // HTSCountry values. It never touches IdCountryOfOriginERP.
                                if (e.Element("HTSCountry") != null)
                                {
                                    ID = e.Element("HTSCountry").Value;
                                    if (ID.Length == 2)
                                    {
                                        cf = new CatalogFinder();
                                        cf.StringVar3 = ID;

                                    }
                                    else if (ID.Length == 3)
                                    {
                                        cf = new CatalogFinder();
                                        cf.StringVar2 = ID;
                                    }
                                    else
                                    {
                                        cf = new CatalogFinder();
                                        errU = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidCountryCode);
                                        data.Add(LogText);
                                        if (idLogWS != 0)
                                            WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidCountryCode);
                                    }

                                    var lstCountry = bllCountry.SelectCountryByISO3(cf);
                                    if (lstCountry.Count == 0)
                                    {
                                        errU = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidCountryCode);
                                        data.Add(LogText);
                                        if (idLogWS != 0)
                                            WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidCountryCode);
                                    }
                                    else
                                    {
                                        SupplyTrack.BLL.SettingsBLL settingBLL = new SupplyTrack.BLL.SettingsBLL(LI);
                                        if (settingBLL.SelectColumnValueFromSettinsByColumnNameBool("MaterialHTSCodeUpdate").BoolResult)
                                        {
                                            int idPaisD = (int)lstCountry[0].IdCatalog;
                                            PM.IdPais = idPaisD;
                                            PM.Pais = ID;
                                        }
                                    }
                                }

                                PM.HTSPlant = e.Element("HTSPlant").Value;
                                
                                // Dots are stripped before any lookup, so "8471.30.01" is searched
                                // and stored as "84713001". A missing HTSPlant or HTSDescription
                                // element throws.
                                PM.HTSPlant = PM.HTSPlant.Replace(".", "");                                
                                
                                PM.HTSDescription = e.Element("HTSDescription").Value;

                                //  5. Si la fracción no existe, crearla
                                MaterialHTSConfigDetail mhd = new MaterialHTSConfigDetail();
                                FraccionBLL bllFraccion = new FraccionBLL(LI);
                                CatalogoBLL bllCatalogo = new CatalogoBLL(LI);
                                StringBuilder sb = new StringBuilder();

                                Settings sett1 = new Settings();
                                SupplyTrack.BLL.SettingsBLL bllS = new SupplyTrack.BLL.SettingsBLL(LI);

                                sett1 = bllS.SelectCompany(PM.IdCompania);
                                // The all-nines code counts as no classification only when the
                                // company's SkipDefaultHTSPlant is set: the fraction id and both
                                // texts are cleared and no fraction is looked up or created.
                                // Otherwise "9999999999" is handled like any other code.
                                if (PM.HTSPlant == "9999999999" && sett1.SkipDefaultHTSPlant)
                                {
                                    PM.IdFraccion = 0;
                                    PM.HTSPlant = string.Empty;
                                    PM.HTSDescription = string.Empty;
                                }
                                else
                                {
                                    // Looks the code up for the country resolved above. A match
                                    // replaces the input text with the catalog's own fraction
                                    // number and description.
                                    Fraccion fraccion = fraccionBLL.GetFraccionByFraccionNumber(PM.HTSPlant, PM.IdPais, false);

                                    if (fraccion != null)
                                    {
                                        PM.IdFraccion = fraccion.IdFraccion;
                                        PM.HTSPlant = fraccion.Fraccion_Number;
                                        PM.HTSDescription = fraccion.Descripcion;
                                    }
                                    else
                                    {
                                        // Unknown codes are created on the fly. For IdPais 193
                                        // only codes of 6 to 8 characters are created, under the
                                        // country catalog entry whose StringVar3 is "MX"; for
                                        // example "84713001" (8) is inserted, while "8471300100"
                                        // (10) is not and leaves IdFraccion as it was.
                                        if (PM.IdPais == 193)
                                        {
                                            if (PM.HTSPlant.Length >= 6 && PM.HTSPlant.Length <= 8 && PM.IdPais > 0)
                                            {
                                                Catalogo paisMexico = bllCatalogo.selectCatalogoCountry(new Catalogo() { StringVar3 = "MX" });
                                                Fraccion nf = new Fraccion() { IdPais = paisMexico.IdCatalogo, Fraccion_Number = PM.HTSPlant };
                                                nf.Descripcion = PM.Descripcion;
                                                nf.Activo = true;

                                                // A non-positive id from Insert leaves the PM
                                                // fraction fields unchanged, and no message is
                                                // logged for it.
                                                int idFraccion = bllFraccion.Insert(nf);
                                                if (idFraccion > 0)
                                                {
                                                    PM.IdFraccion = idFraccion;
                                                    PM.HTSPlant = nf.Fraccion_Number;
                                                    PM.HTSDescription = nf.Descripcion;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Fraccion nf = new Fraccion() { IdPais = PM.IdPais, Fraccion_Number = PM.HTSPlant };
                                            if (nf.Fraccion_Number.ToString() == null)
                                            {
                                                i = 0;
                                                errU = true;
                                                nf.Fraccion_Number = "";
                                                LogText = new XElement(Resources.LogMessages.ErrorHTSCountry);
                                                data.Add(LogText);
                                            }
                                            // New fractions take PM.Descripcion as their
                                            // description, and that text becomes PM.HTSDescription
                                            // when the insert succeeds.
                                            nf.Descripcion = PM.Descripcion;
                                            nf.Activo = true;
                                            string numFraccion = "Num_" + nf.Fraccion_Number.ToString();
                                            // For other countries the fraction is created only
                                            // when a country id is known (IdPais above 0). Without
                                            // one nothing is inserted and a log entry is added
                                            // whose element name is "Num_" plus the code, for
                                            // example Num_84713001, instead of LogText; errU is
                                            // not set, so the element can still be saved.
                                            if (nf.IdPais > 0)
                                            {
                                                i = bllFraccion.Insert(nf);
                                            }
                                            else
                                            {
                                                i = 0;
                                                LogText = new XElement(numFraccion, Resources.LogMessages.ErrorHTSCountry);
                                                data.Add(LogText);
                                            }
                                            if (i > 0)
                                            {
                                                PM.IdFraccion = i;
                                                PM.HTSPlant = nf.Fraccion_Number;
                                                PM.HTSDescription = nf.Descripcion;
                                            }
                                        }
                                    }
                                }

                                //Validacion agregada para evitar error al guardar en empaque departamental
                                if (String.IsNullOrWhiteSpace(PM.HTSDescription))
                                    PM.HTSDescription = "NA";

                                string SNHeight = e.Element("Height").Value;

                                // decimal.Parse uses the server's current culture and throws on
                                // empty or non-numeric text. A throw here ends the whole request
                                // through the catch; no transaction is opened in this method, so
                                // elements handled before this one stay written.
                                PM.Height = decimal.Parse(SNHeight);

                                string SNWitdh = e.Element("Width").Value;

                                PM.Width = decimal.Parse(SNWitdh);

                                string SNLength = e.Element("Length").Value;

                                PM.Length = decimal.Parse(SNLength);

                                FacturaDetalleBLL BLLDetalle = new FacturaDetalleBLL(LI);
                                Catalogo newValid = new Catalogo();
                                Catalogo validDos = new Catalogo();

                                // A missing NetWeight becomes "-1" so it fails the positive test
                                // below; the Weight element must be present.
                                string SNNetWeight = (e.Element("NetWeight") == null) ? "-1" : e.Element("NetWeight").Value;
                                string w = (e.Element("Weight").Value == null) ? "-1" : e.Element("Weight").Value;
                                // Weights are converted only when at least one is positive and
                                // UMWeight carries a non-empty Name that validates in catalog
                                // domain 15; calculateNetWeight gets the value twice plus the
                                // unit's catalog id. Example: NetWeight 2.5 and Weight 0 sets
                                // NetWeight from the conversion and leaves Peso unset; NetWeight 0
                                // and Weight 3 sets NetWeight to -1. A missing or unknown unit
                                // leaves both untouched without logging.
                                if (decimal.Parse(SNNetWeight) > 0 || decimal.Parse(w) > 0)
                                {
                                    XElement umw = e.Element("UMWeight");
                                    string varcatalog = (e.Element("UMWeight") == null) ? null : umw.Element("Name").Value;
                                    if (!string.IsNullOrEmpty(varcatalog))
                                    {
                                        newValid.Name = varcatalog;
                                        newValid.IdDominio = 15;
                                        newValid.Description = umw.Element("Description").Value;

                                        validDos = WebServiceValidation.validCatalog(newValid);
                                        if (validDos != null)
                                        {
                                            if (Decimal.Parse(SNNetWeight) > 0)
                                            {
                                                PM.NetWeight = BLLDetalle.calculateNetWeight(decimal.Parse(SNNetWeight), validDos.IdCatalogo, decimal.Parse(SNNetWeight));
                                            }
                                            else
                                            {
                                                PM.NetWeight = -1;
                                            }

                                            if (decimal.Parse(w) > 0)
                                            {
                                                PM.Peso = BLLDetalle.calculateNetWeight(decimal.Parse(w), validDos.IdCatalogo, decimal.Parse(w));
                                            }
                                        }
                                    }
                                }
                                // An empty annex is allowed; a non-empty one must exist in the
                                // annex catalog or the element is flagged.
                                PM.Annex = e.Element("ClassificationAnnex").Value;
                                if (PM.Annex.Length > 0)
                                {
                                    cf = new CatalogFinder();
                                    cf.Name = PM.Annex;
                                    var numAux = bllAnnex.Select(cf);
                                    if (numAux.Count == 0)
                                    {
                                        errU = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidAnnex);
                                        data.Add(LogText);
                                        if (idLogWS != 0)
                                            WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidAnnex);
                                    }
                                    else
                                    {
                                        PM.IdAnexo = (int)numAux[0].IdCatalog;
                                    }
                                }

                                ProcurementType pType = new ProcurementType();
                                SupplyTrack.BLL.ProcurementTypeBLL bllProcurement = new SupplyTrack.BLL.ProcurementTypeBLL(LI);
                                IList<ProcurementType> lstproc = new List<ProcurementType>();
                                pType.Procurementtype = string.Empty;
                                // A lookup with an empty procurement type supplies the default,
                                // and its first row is read unconditionally, so an empty result
                                // throws. A non-empty ProcurementType element then overrides the
                                // default or flags the element; that failure is written to the
                                // element's Log only, not to the web service log.
                                lstproc = bllProcurement.SelectItemCategoryByProcurementType(pType);
                                PM.IdProcurementType = lstproc[0].IdProcurementType;

                                if (e.Element("ProcurementType") != null && !string.IsNullOrEmpty(e.Element("ProcurementType").Value))
                                {
                                    pType.Procurementtype = e.Element("ProcurementType").Value;
                                    lstproc = bllProcurement.SelectItemCategoryByProcurementType(pType);

                                    if (lstproc.Count > 0)
                                    {
                                        PM.IdProcurementType = lstproc[0].IdProcurementType;
                                    }
                                    else
                                    {
                                        errU = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidProcurementType);
                                        data.Add(LogText);
                                    }
                                }

                                // Unknown material types are ignored silently: IdTipoMaterial is
                                // set only on a match.
                                PM.TypeOfMaterial = e.Element("TypeOfMaterial").Value;
                                if (PM.TypeOfMaterial.Length > 0)
                                {
                                    cf = new CatalogFinder();
                                    cf.Nombre = PM.TypeOfMaterial;
                                    var numAux2 = bllMaterialType.Select(cf);
                                    if (numAux2.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        PM.IdTipoMaterial = (int)numAux2[0].IdCatalog;
                                    }
                                }

                                string SNnumeroSerieObligatorio = e.Element("SerialNumberMandatory").Value;
                                // bool.Parse accepts only the words true and false, in any case
                                // and with surrounding spaces; a value such as "1" or "0" throws.
                                // The same holds for Bulk, Commodity, Vehicle, LineStopper, Activo
                                // and EqualToModel below.
                                bool varSNnumeroSerieObligatorio = bool.Parse(SNnumeroSerieObligatorio);
                                PM.NumerosSerieObligatorio = varSNnumeroSerieObligatorio;

                                string sn = e.Element("SerialNumber").Value;
                                PM.NumeroSerie = sn;

                                PM.NombreProyecto = e.Element("ProjectName").Value;
                                if (PM.NombreProyecto.Length > 0)
                                {
                                    BCEntity = new CatalogoFinder();
                                    // Project names are checked in catalog domain 30; an unknown
                                    // non-empty name flags the element.
                                    BCEntity.IdDominio = 30;
                                    BCEntity.Nombre = PM.NombreProyecto;
                                    CatalogList = BLLCatalog.Select(BCEntity);
                                    if (CatalogList.Count == 0)
                                    {
                                        errU = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidProjectName);
                                        data.Add(LogText);
                                        if (idLogWS != 0)
                                            WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidProjectName);
                                    }
                                    else
                                    {
                                        PM.IdProyecto = CatalogList[0].IdCatalog;
                                    }
                                }

                                string granel = e.Element("Bulk").Value;
                                bool varGranel = bool.Parse(granel);
                                PM.Granel = varGranel;
                                string commodity = e.Element("Commodity").Value;
                                bool varCommodity = bool.Parse(commodity);
                                PM.Commodity = varCommodity;
                                string vehiculo = e.Element("Vehicle").Value;
                                bool varVehiculo = bool.Parse(vehiculo);
                                PM.Vehiculo = varVehiculo;
                                string lineStopper = e.Element("LineStopper").Value;
                                bool varLineStopper = bool.Parse(lineStopper);
                                PM.LineStopper = varLineStopper;

                                string activo = e.Element("Activo").Value;
                                bool varActivo = bool.Parse(activo);
                                PM.Activo = varActivo;

                                XElement Element = e.Element("RelateToModel");
                                // EqualToModel
                                string equalToModel = Element.Element("EqualToModel").Value;
                                bool varEqualToModel = bool.Parse(equalToModel);
                                PM.EqualToModel = varEqualToModel;
                                // ModelNumber
                                PM.ModelNumber = Element.Element("ModelNumber").Value;
                                // Relating to a model is valid only for parts: a model element
                                // with EqualToModel true is flagged. For a part, ModelNumber must
                                // name an existing model of the same company, whose id becomes
                                // IdPadre; an empty or unknown number flags the element.
                                if (PM.EqualToModel)
                                {
                                    if (PM.Tipo == 'M')
                                    {
                                        errU = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.ModelCantRelateToModel);
                                        data.Add(LogText);
                                    }
                                    else
                                    {
                                        if (PM.ModelNumber.Length > 0)
                                        {
                                            // Verificar que exista en la BD
                                            ValidatePartNumber = SupplyTrack.Objects.WebServiceValidation.ValidCompanyPart(PM.ModelNumber, PM.NumeroCompania, 'M');
                                            if (ValidatePartNumber == -1)
                                            {
                                                errU = true;
                                                LogText = new XElement("LogText", Resources.LogMessages.RelatedModelNumberNotFound);
                                                data.Add(LogText);
                                                if (idLogWS != 0)
                                                    WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.RelatedModelNumberNotFound);
                                            }
                                            else
                                            {
                                                PM.IdPadre = ValidatePartNumber;
                                            }
                                        }
                                        else
                                        {
                                            errU = true;
                                            LogText = new XElement("LogText", Resources.LogMessages.MissingRelatedModelNumber);
                                            data.Add(LogText);
                                            if (idLogWS != 0)
                                                WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.MissingRelatedModelNumber);
                                        }
                                    }
                                }

                                // Company: Group
                                PM.GroupName = e.Element("GroupName").Value;
                                // ValidatePartNumber is reused as a scratch result for group,
                                // family and critical level, and is recomputed before the save
                                // steps read it again. Group and family are matched per company
                                // with 'G' and 'F'; unknown names leave IdGroup and IdFamily unset
                                // without logging.
                                if (PM.GroupName.Length > 0)
                                {
                                    ValidatePartNumber = SupplyTrack.Objects.WebServiceValidation.ValidFamilyOrGroup(PM.IdCompania, PM.GroupName, 'G');
                                    if (ValidatePartNumber == -1)
                                    {
                                    }
                                    else
                                    {
                                        PM.IdGroup = ValidatePartNumber;
                                    }
                                }
                                // Family
                                PM.FamilyName = e.Element("FamilyName").Value;

                                if (PM.FamilyName.Length > 0)
                                {
                                    ValidatePartNumber = SupplyTrack.Objects.WebServiceValidation.ValidFamilyOrGroup(PM.IdCompania, PM.FamilyName, 'F');
                                    if (ValidatePartNumber == -1)
                                    {
                                    }
                                    else
                                    {
                                        PM.IdFamily = ValidatePartNumber;
                                    }
                                }
                                // CriticalLevel
                                PM.CriticalLevel = e.Element("CriticalLevel").Value;
                                if (PM.CriticalLevel.Length > 0)
                                {
                                    // Critical level, unlike group and family, must resolve when
                                    // given; -1 flags the element.
                                    ValidatePartNumber = SupplyTrack.Objects.WebServiceValidation.ValidCriticalLevel(PM.CriticalLevel);
                                    if (ValidatePartNumber == -1)
                                    {
                                        errU = true;
                                        LogText = new XElement("LogText", Resources.LogMessages.InvalidCriticalLevel);
                                        data.Add(LogText);
                                        if (idLogWS != 0)
                                            WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidCriticalLevel);
                                    }
                                    else
                                    {
                                        PM.IdCriticalLevel = ValidatePartNumber;
                                    }
                                }

                                //Tolerance
                                string tol = e.Element("Tolerance").Value;
                                // Culture-dependent like the decimal fields above; empty text
                                // throws.
                                PM.Tolerance =  float.Parse(tol);
                            }
                                                        
                            // A flagged element is echoed with its Log and nothing is saved for
                            // it, and hasErrors turns the final Result into LOG MESSAGES.
                            if (errU)
                            {
                                MainElements.Add(e);
                                hasErrors = true;
                            }
                            else
                            {
                                if (writeParte)
                                {
                                    // New record: inserted with the type read from the input, and
                                    // its id kept in IdParteIns for the TUM step.
                                    PM.IdParte = BLLPMOD.Insert(PM);

                                    IdParteIns = PM.IdParte;
                                    bool hasFraccionResp = true;

                                    FraccionBLL BLLFraccion = new FraccionBLL(LI);
                                    // Links the new record to the HTS fraction when one exists for
                                    // the final HTSPlant and IdPais.
                                    Fraccion existFraccion = BLLFraccion.GetFraccionByFraccionNumber(PM.HTSPlant, PM.IdPais, false);
                                    if (existFraccion != null && existFraccion.IdFraccion > 0)
                                    {
                                        BLLPMOD.UpdateRelMaterialHTSCodeV2(PM.IdParte, existFraccion.IdFraccion, PM.IdPais);
                                    }
                                    else
                                    {
                                        hasFraccionResp = false;
                                    }

                                    // Insertar el modelo en sí, hasta el final, porque depende del campo equalToModel
                                    // Preguntar si existe, y en base a eso insertar
                                    ValidatePartNumber = SupplyTrack.Objects.WebServiceValidation.ValidCompanyPart(CompanyPartNumber, PM.NumeroCompania, 'M');

                                    // From here PM describes a model with the same company part
                                    // number, looked up just above. For a PART input with no such
                                    // model, a second record is inserted as a model with its id in
                                    // IdParteIns2, so one PART element can yield two records; if
                                    // the model exists it is updated from the same data instead.
                                    PM.Tipo = 'M';
                                    PM.TipoP = false;

                                    // PM.Tipo stays 'M' for the rest of this element, including
                                    // the TUM lookup below.
                                    if (ValidatePartNumber == -1)
                                    {
                                        // No existe, insertar
                                        PM.IdParte = BLLPMOD.Insert(PM);
                                        IdParteIns2 = PM.IdParte;
                                        Fraccion existFraccion2 = BLLFraccion.GetFraccionByFraccionNumber(PM.HTSPlant, PM.IdPais, false);
                                        if (existFraccion2 != null && existFraccion2.IdFraccion > 0)
                                        {
                                            BLLPMOD.UpdateRelMaterialHTSCodeV2(PM.IdParte, existFraccion2.IdFraccion, PM.IdPais);
                                            hasFraccionResp = true;
                                        }
                                        else
                                        {
                                            hasFraccionResp = false;
                                        }
                                    }
                                    else
                                    {
                                        // Ya existe, actualizar
                                        PM.IdParte = ValidatePartNumber;
                                        // Existing model: PM.IdParte is switched to the model id,
                                        // so the update writes this element's field values onto
                                        // the model record.
                                        BLLPMOD.UpdateParteModeloFromWS(PM);

                                        // When MaterialHTSCodeUpdate is on and the fraction
                                        // exists, both the material/HTS relation and the
                                        // per-country HTS record for this id are refreshed;
                                        // otherwise the stored classification is left alone.
                                        if (new SupplyTrack.BLL.SettingsBLL(LI).SelectColumnValueFromSettinsByColumnNameBool("MaterialHTSCodeUpdate").BoolResult)
                                        {
                                            Fraccion existFraccion2 = BLLFraccion.GetFraccionByFraccionNumber(PM.HTSPlant, PM.IdPais, false);
                                            if (existFraccion2 != null && existFraccion2.IdFraccion > 0)
                                            {
                                                PartHTSCodeBLL bllHTSCode = new PartHTSCodeBLL(LI);
                                                PartHTSCode objHTSCode = new PartHTSCode();

                                                objHTSCode.IdCountry = PM.IdPais;
                                                objHTSCode.IdHTSCode = PM.IdFraccion;
                                                objHTSCode.IdParte = PM.IdParte;

                                                BLLPMOD.UpdateRelMaterialHTSCodeV2(PM.IdParte, existFraccion2.IdFraccion, PM.IdPais);
                                                bllHTSCode.UpdateHTSCodebyIdParteIdCountry(objHTSCode);
                                            }

                                        }

                                        // Update Country of Origin
                                        Settings settU = new Settings();
                                        SupplyTrack.BLL.SettingsBLL bllSU = new SupplyTrack.BLL.SettingsBLL(LI);
                                        settU = bllSU.SelectCompany(PM.IdCompania);
                                        // Country of origin is recomputed through
                                        // UpdateCountryOrigenParteXProveedor only when the company
                                        // enables UpdateCoutryOfOriginParts and
                                        // IdCountryOfOriginERP is not -1.
                                        if (settU.UpdateCoutryOfOriginParts)
                                        {
                                            SupplyTrack.BLL.ParteModeloBLL parteModelBLL = new SupplyTrack.BLL.ParteModeloBLL(LI);
                                            if (PM.IdCountryOfOriginERP != -1)
                                                parteModelBLL.UpdateCountryOrigenParteXProveedor(PM.IdParte);
                                        }
                                    }
                                    // Because e already has a parent in the input document,
                                    // MainElements.Add stores a copy; TUM messages added to e
                                    // after this line are not part of the response. No
                                    // RegisterUpdate message is logged on this insert path.
                                    MainElements.Add(e);
                                }
                                else
                                {
                                    // Existing record: updated in place with the id found by
                                    // ValidCompanyPart, and IdParteIns takes that id for the TUM
                                    // step. Country of origin and HTS classification then follow
                                    // the same settings checks as on the insert path.
                                    BLLPMOD.UpdateParteModeloFromWS(PM);
                                    IdParteIns = PM.IdParte;

                                    // Update Country of Origin
                                    Settings sett3 = new Settings();
                                    SupplyTrack.BLL.SettingsBLL bllS3 = new SupplyTrack.BLL.SettingsBLL(LI);
                                    sett3 = bllS3.SelectCompany(PM.IdCompania);
                                    if (sett3.UpdateCoutryOfOriginParts)
                                    {
                                        SupplyTrack.BLL.ParteModeloBLL parteModelBLL = new SupplyTrack.BLL.ParteModeloBLL(LI);
                                        if (PM.IdCountryOfOriginERP != -1)
                                            parteModelBLL.UpdateCountryOrigenParteXProveedor(PM.IdParte);
                                    }

                                    if (new SupplyTrack.BLL.SettingsBLL(LI).SelectColumnValueFromSettinsByColumnNameBool("MaterialHTSCodeUpdate").BoolResult)
                                    {
                                        Fraccion existFraccion2 = fraccionBLL.GetFraccionByFraccionNumber(PM.HTSPlant, PM.IdPais, false);
                                        if (existFraccion2 != null && existFraccion2.IdFraccion > 0)
                                        {
                                            PartHTSCodeBLL bllHTSCode = new PartHTSCodeBLL(LI);
                                            PartHTSCode objHTSCode = new PartHTSCode();

                                            objHTSCode.IdCountry = PM.IdPais;
                                            objHTSCode.IdHTSCode = PM.IdFraccion;
                                            objHTSCode.IdParte = PM.IdParte;

                                            BLLPMOD.UpdateRelMaterialHTSCodeV2(PM.IdParte, existFraccion2.IdFraccion, PM.IdPais);
                                            bllHTSCode.UpdateHTSCodebyIdParteIdCountry(objHTSCode);
                                        }
                                    }


                                    // Same mirroring as for new records: look up a model with this
                                    // company part number and write PM to it as a model.
                                    ValidatePartNumber = SupplyTrack.Objects.WebServiceValidation.ValidCompanyPart(CompanyPartNumber, PM.NumeroCompania, 'M');

                                    PM.Tipo = 'M';
                                    PM.TipoP = false;

                                    // HTSCountry is resolved again here. A failure now sets errU
                                    // after the records above are already saved; that only skips
                                    // the TUM step and does not set hasErrors.
                                    if (e.Element("HTSCountry") != null)
                                    {
                                        ID = e.Element("HTSCountry").Value;
                                        if (ID.Length == 2)
                                        {
                                            cf = new CatalogFinder();
                                            cf.StringVar3 = ID;

                                        }
                                        else if (ID.Length == 3)
                                        {
                                            cf = new CatalogFinder();
                                            cf.StringVar2 = ID;
                                        }
                                        else
                                        {
                                            cf = new CatalogFinder();
                                            errU = true;
                                            LogText = new XElement("LogText", Resources.LogMessages.InvalidCountryCode);
                                            data.Add(LogText);
                                            if (idLogWS != 0)
                                                WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidCountryCode);
                                        }

                                        var lstCountry = bllCountry.SelectCountryByISO3(cf);
                                        if (lstCountry.Count == 0)
                                        {
                                            errU = true;
                                            LogText = new XElement("LogText", Resources.LogMessages.InvalidCountryCode);
                                            data.Add(LogText);
                                            if (idLogWS != 0)
                                                WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidCountryCode);
                                        }
                                        else
                                        {
                                            SupplyTrack.BLL.SettingsBLL settingBLL = new SupplyTrack.BLL.SettingsBLL(LI);
                                            if (settingBLL.SelectColumnValueFromSettinsByColumnNameBool("MaterialHTSCodeUpdate").BoolResult)
                                            {
                                                int idPaisD = (int)lstCountry[0].IdCatalog;
                                                PM.IdPais = idPaisD;
                                                PM.Pais = ID;
                                            }
                                        }
                                    }

                                    Settings sett2 = new Settings();
                                    SupplyTrack.BLL.SettingsBLL bllS = new SupplyTrack.BLL.SettingsBLL(LI);

                                    sett2 = bllS.SelectCompany(PM.IdCompania);
                                    // HTSPlant and HTSDescription are reset from the raw input
                                    // with dots removed, so the model record receives the input
                                    // text rather than the catalog fraction number and description
                                    // resolved earlier. IdFraccion keeps its earlier value unless
                                    // the all-nines code is skipped.
                                    PM.HTSPlant = e.Element("HTSPlant").Value;
                                    
                                    PM.HTSPlant = PM.HTSPlant.Replace(".", "");

                                    PM.HTSDescription = e.Element("HTSDescription").Value;
                                    if (PM.HTSPlant == "9999999999" && sett2.SkipDefaultHTSPlant)
                                    {
                                        PM.IdFraccion = 0;
                                        PM.HTSPlant = string.Empty;
                                        PM.HTSDescription = string.Empty;
                                    }

                                    // A newly inserted model gets only the fraction relation and
                                    // does not set IdParteIns2. An existing one is updated, gets
                                    // the country of origin and HTS refresh, and its id is kept in
                                    // IdParteIns2 for the TUM step.
                                    if (ValidatePartNumber == -1)
                                    {
                                        // No existe, insertar
                                        PM.IdParte = BLLPMOD.Insert(PM);

                                        Fraccion existFraccion2 = fraccionBLL.GetFraccionByFraccionNumber(PM.HTSPlant, PM.IdPais, false);
                                        if (existFraccion2 != null && existFraccion2.IdFraccion > 0)
                                        {
                                            BLLPMOD.UpdateRelMaterialHTSCodeV2(PM.IdParte, existFraccion2.IdFraccion, PM.IdPais);
                                        }

                                    }
                                    else
                                    {
                                        // Ya existe, actualizar
                                        PM.IdParte = ValidatePartNumber;
                                        IdParteIns2 = PM.IdParte;
                                        BLLPMOD.UpdateParteModeloFromWS(PM);

                                        // Update Country of Origin
                                        Settings sett4 = new Settings();
                                        SupplyTrack.BLL.SettingsBLL bllS4 = new SupplyTrack.BLL.SettingsBLL(LI);
                                        sett4 = bllS4.SelectCompany(PM.IdCompania);
                                        if (sett4.UpdateCoutryOfOriginParts)
                                        {
                                            SupplyTrack.BLL.ParteModeloBLL parteModelBLL = new SupplyTrack.BLL.ParteModeloBLL(LI);
                                            if (PM.IdCountryOfOriginERP != -1)
                                                parteModelBLL.UpdateCountryOrigenParteXProveedor(PM.IdParte);
                                        }

                                        if (new SupplyTrack.BLL.SettingsBLL(LI).SelectColumnValueFromSettinsByColumnNameBool("MaterialHTSCodeUpdate").BoolResult)
                                        {
                                            Fraccion existFraccion2 = fraccionBLL.GetFraccionByFraccionNumber(PM.HTSPlant, PM.IdPais, false);
                                            if (existFraccion2 != null && existFraccion2.IdFraccion > 0)
                                            {
                                                PartHTSCodeBLL bllHTSCode = new PartHTSCodeBLL(LI);
                                                PartHTSCode objHTSCode = new PartHTSCode();

                                                objHTSCode.IdCountry = PM.IdPais;
                                                objHTSCode.IdHTSCode = PM.IdFraccion;
                                                objHTSCode.IdParte = PM.IdParte;

                                                BLLPMOD.UpdateRelMaterialHTSCodeV2(PM.IdParte, existFraccion2.IdFraccion, PM.IdPais);
                                                bllHTSCode.UpdateHTSCodebyIdParteIdCountry(objHTSCode);
                                            }
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(msgEquivalencia.ToString()))
                                    {
                                        //Si hubo excepción al validar algún código HTS
                                        data.Add(new XElement("LogText", msgEquivalencia.ToString()));
                                    }

                                    // RegisterUpdate is recorded on this path, both in the
                                    // element's Log and in the web service log.
                                    LogText = new XElement("LogText", Resources.LogMessages.RegisterUpdate);
                                    data.Add(LogText);
                                    if (idLogWS != 0)
                                        WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.RegisterUpdate);
                                    // Stored as a copy, as on the insert path. writeParte is set
                                    // back to true, so after the loop it is true whenever the last
                                    // element was saved.
                                    MainElements.Add(e);
                                    writeParte = true;
                                }

                            }
                            // Generar los nodos TUM

                            if (!errU)
                            {
                                // TUM units are processed only for elements that passed
                                // validation, and each TUM/TUM_Unit text is handled on its own.
                                var partsUM = e.Elements("TUM");
                                var words = from p in partsUM.Elements("TUM_Unit")
                                            select p;

                                foreach (XElement e1 in words)
                                {
                                    ParteUMT partUM = new ParteUMT();

                                    string uumm = e1.Value;
                                    partUM.UMT = uumm;
                                    partUM.PartNumber = CompanyPartNumber;
                                    partUM.IdCompany = PM.IdCompania;

                                    ParteUMTFinder Finder = new ParteUMTFinder();
                                    Finder.PartNumber = CompanyPartNumber;
                                    Finder.UMT = uumm;
                                    Finder.CompanyNumber = valorPadreAux;
                                    // PM.Tipo is 'M' at this point, so the existence check looks
                                    // for model-type unit rows of this company and part number.
                                    Finder.Type = PM.Tipo;

                                    if (partUM.UMT.Length > 0)
                                    {
                                        CatalogFinder cf2 = new CatalogFinder();
                                        cf2.Nombre = partUM.UMT;
                                        // A named unit must exist in the measure-unit catalog. An
                                        // unknown one logs UMTNotFound with #UMT# replaced by the
                                        // unit text, for example "KG", and is skipped.
                                        var UMClist = bllMeasureUnit.Select(cf2);
                                        if (UMClist.Count == 0)
                                        {
                                            errU = true;
                                            LogText = new XElement("LogText", Resources.LogMessages.UMTNotFound.Replace("#UMT#", uumm));
                                            data.Add(LogText);
                                            if (idLogWS != 0)
                                                WebServiceClass.RegisterLogWS_V1(LI, idLogWS, xmlAux, Resources.LogMessages.InvalidUnit + Resources.LogMessages.UMTNotFound.Replace("#UMT#", uumm));
                                        }
                                        else
                                        {
                                            // When no unit row exists yet, one is inserted for
                                            // each id saved for this element (IdParteIns, then
                                            // IdParteIns2), and partUM.IdParte is restored
                                            // afterwards.
                                            IList<ParteUMT> parteList = BLLpartUMT.Select(Finder);
                                            if (parteList.Count == 0)
                                            {
                                                int IdParteAux = partUM.IdParte;
                                                if (IdParteIns != -1)
                                                {
                                                    partUM.IdParte = IdParteIns;
                                                    BLLpartUMT.Insert(partUM);
                                                }
                                                if (IdParteIns2 != -1)
                                                {
                                                    partUM.IdParte = IdParteIns2;
                                                    BLLpartUMT.Insert(partUM);
                                                }
                                                partUM.IdParte = IdParteAux;
                                            }
                                            // Each found unit sets IdUMC and rewrites PM through
                                            // UpdateParteModeloFromWS, so with several units the
                                            // last one in the list is the last value written.
                                            PM.IdUMC = (int)UMClist[0].IdCatalog;
                                            BLLPMOD.UpdateParteModeloFromWS(PM);
                                        }
                                    }
                                    else
                                    {
                                        // An empty TUM_Unit takes the unit tied to the HTS
                                        // fraction instead. This happens only when IdFraccion is
                                        // not -1, the company enables MaterialHTSCodeUpdate and
                                        // the fraction reports a non-zero unit id; the part's unit
                                        // rows are then replaced by that unit for each saved id.
                                        if (PM.IdFraccion != -1)
                                        {
                                            Settings settRUMT = new Settings();
                                            SupplyTrack.BLL.SettingsBLL bllSRU = new SupplyTrack.BLL.SettingsBLL(LI);
                                            settRUMT = bllSRU.SelectCompany(PM.IdCompania);
                                            if (settRUMT.MaterialHTSCodeUpdate)
                                            {
                                                // A result of 0 means the fraction has no unit, and
                                                // both inserts below are skipped.
                                                int IdUMT = fraccionBLL.GetHTScodeIdUMT(PM.IdFraccion);
                                                string strConection = ApplicationSettings.ConnectionString;

                                                partUM.IdUMT = IdUMT;
                                                if (IdParteIns != -1)
                                                {
                                                    if (IdUMT != 0)
                                                    {
                                                        partUM.IdParte = IdParteIns;
                                                        //Primero eliminar los que estén amarrados a la fracción
                                                        clsPartes.EliminarPartesUMT(strConection, partUM.IdParte);
                                                        BLLpartUMT.insertUMT(partUM);
                                                    }
                                                }
                                                if (IdParteIns2 != -1)
                                                {
                                                    if (IdUMT != 0)
                                                    {
                                                        partUM.IdParte = IdParteIns2;
                                                        //Primero eliminar los que estén amarrados a la fracción
                                                        clsPartes.EliminarPartesUMT(strConection, partUM.IdParte);
                                                        BLLpartUMT.insertUMT(partUM);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Mandar correo a soporte técnico de los que no se procesaron
                        if (hasErrors)
                        { response = new XElement("Result", "LOG MESSAGES"); }
                        else
                        {
                            // Without errors the Result is LOG MESSAGES only if elements were
                            // echoed and writeParte, as left by the last element, is false.
                            // Otherwise it is OK, and readSendNotification then suppresses the
                            // mail.
                            if (MainElements.HasElements && !writeParte)
                            {
                                response = new XElement("Result", "LOG MESSAGES");
                            }
                            else
                            {
                                response = new XElement("Result", "OK");
                                readSendNotification = true;
                            }
                        }

                        // Marks the logged execution finished only on the path where the XML
                        // validated; unauthorized and invalid requests, and those that threw, skip
                        // this call.
                        if (idLogWS > 0)
                            WebServiceClass.FinishExecution(idLogWS);
                    }
                    else
                    {
                        response = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    response = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }

                //Respuesta
                if (MainElements.HasElements)
                {
                    // Processed elements come before the Result element in Root; after an
                    // exception they are not added.
                    Root.Add(MainElements);
                }

            }
            catch (Exception Fault)
            {
                // OnError receives LI as it stood at the failure, which is the empty initial
                // object if GetLoginInfo itself threw.
                string message = SupplyTrack.Objects.WebServiceClass.OnError(Fault, LI);

                // Only an exception whose message is exactly "XSD Exception" maps to the
                // InvalidXML result; any other shows the text returned by OnError.
                if (Fault.Message == "XSD Exception")
                    response = new XElement("Result", Resources.LogMessages.InvalidXML);
                else
                    response = new XElement("Result", message);
            }

            // Result is always added, so every response has a Root with a Result child, after
            // PartsModelsDescription when that is present.
            Root.Add(response);

            responder.Add(Root);
            xmlDocResponse = XMLUtilities.ToXmlDocument(responder);
            XmlDeclaration xmldecl;
            // Declares version 1.0 and UTF-8 at the top of the returned document.
            xmldecl = xmlDocResponse.CreateXmlDeclaration("1.0", "UTF-8", null) as XmlDeclaration;
            xmlDocResponse.PrependChild(xmldecl);
            // The schema is read into the DataSet before the XML is loaded so the response maps
            // onto its tables. This XmlDataDocument is used only for the notification mail.
            xdc.DataSet.ReadXmlSchema(Server.MapPath(@".\XSD\PartsModels.xsd"));
            xdc.LoadXml(xmlDocResponse.InnerXml);


            //     Enviar notificación por correo
            Settings objAux = getSettingsObject();
            // Prefixes the subject with the company's PreSubjectText and a space; with no settings
            // row the subject stays as it is.
            Subject = Subject.Insert(0, objAux != null ? objAux.PreSubjectText + " " : string.Empty);
            // A mail goes out only when the Result was not OK (errors, invalid XML, unauthorized
            // or exception) and the application setting allows it. A mail failure is written to
            // the error log and does not change the response.
            if (!readSendNotification)
            {
                if (ApplicationSettings.SendWebServiceNotification)
                {
                    try
                    {
                        SupplyTrack.Objects.WebServiceClass.SendNotification(xdc, Subject, Title, Body, mails);
                    }
                    catch (Exception fault)
                    {
                        ErrorLog.Insert(fault);
                    }
                }
            }

            // Marks the execution as notified whenever an execution log exists, whether or not a
            // mail was actually sent.
            if (idLogWS > 0)
                WebServiceClass.Notified(idLogWS);

            return xmlDocResponse;
        }
        /// <summary>
        /// Returns the first settings row for g_idCompany, or null when there is none, so it must
        /// run after AddParts has set that field. The BLL here is built with a new, empty LoginInfo
        /// rather than the authenticated one.
        /// </summary>
        private Settings getSettingsObject()
        {
            SupplyTrack.BLL.SettingsBLL BLL = new SupplyTrack.BLL.SettingsBLL(new LoginInfo());

            Settings obj = new Settings();

            // Filtrar
            IList<Settings> lst = new List<Settings>();

            obj.IdCompany = g_idCompany;
            lst = BLL.Select(obj);

            return lst.Count > 0 ? lst[0] : null;
        }
    }
}
