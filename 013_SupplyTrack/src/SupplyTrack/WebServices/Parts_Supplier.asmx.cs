/*
 * Takes an XML batch of parts-per-supplier records and checks the caller's login and the
 * document's schema. For each Part element it checks the company, part, supplier, unit, country,
 * currency and user references, then inserts or updates the part-supplier record and adds its UMT
 * units and line links. Problems go into the LogText children of that Part's Log element. Parts
 * that received any message are sent back under PartsPerSupplier, next to a Result element that
 * reads "LOG MESSAGES" or "OK". The same response is loaded into an XmlDataDocument and mailed to
 * the given addresses unless the result was a clean OK. g_idCompany is set from the login and read
 * afterwards by getSettingsObject, so the mail subject prefix depends on the login step having run
 * earlier in the same call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Mail;
using System.Xml;
using System.Xml.Linq;
using System.Web;
using System.Web.Services;
using System.Resources;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Publishes AddPartsSupplier as a SOAP method under WS-I Basic Profile 1.1. The only instance
    /// state is the company id that links the web method to its settings helper.
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.Parts_Supplier")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class Parts_Supplier : System.Web.Services.WebService
    {
        /// <summary>
        /// Stays -1 until a login succeeds; getSettingsObject filters settings by this value, so a
        /// failed login makes it search with -1.
        /// </summary>
        protected int g_idCompany = -1;

        /// <summary>
        /// Provee un servicio para agregar partes con proveedores.
        /// </summary>
        /// <param name="login">Nombre de usuario.</param>
        /// <param name="password">Contraseña de usuario.</param>
        /// <param name="xmlDoc">Documento XML que contiene los datos a insertar.</param>
        /// <returns>Regresa el documento original con etiquetas que indican fallas.</returns>
        [WebMethod(EnableSession = true)]
        public XmlDocument AddPartsSupplier(XmlDocument xmlDoc, string login, string password, string mails)
        {
            //--LOG------
            SupplyTrack.Objects.LoginInfo loginInfo = new SupplyTrack.Objects.LoginInfo();
            // Zero means no web-service log row was created; every RegisterLogWS_V1,
            // FinishExecution and Notified call below checks for a non-zero id first.
            int webServiceID = 0;
            //-----------

            //RESULTADO
            XmlDocument p_doc;
            // Used only at the end, to hold the response for the notification mail, with its
            // schema read from the same XSD used to check the input.
            XmlDataDocument ds = new XmlDataDocument();
            XDocument docRoot = new XDocument();
            // The response root always ends with a Result element and holds a PartsPerSupplier
            // element only when at least one part is sent back.
            XElement partsResult = new XElement("Root");
            // Collects the Part elements that must be returned to the caller because they were
            // rejected, updated or gained a line message.
            XElement Parts = new XElement("PartsPerSupplier");
            // Default value; every path below, including the catch block, replaces it before the
            // response is built.
            XElement result = new XElement("Result");
            XElement logText;
            // Catalog finders and result lists are reused; a fresh finder is created before each
            // lookup so that criteria from an earlier lookup do not stay set.
            CatalogFinder cFinder = new CatalogFinder();
            IList<CatMeasureUnit> catMUList;
            // These three keys are reassigned for each part that has a valid company and are
            // reused later by the UMT and line steps of the same part.
            string numNP = String.Empty;
            string supplier = String.Empty;
            string supPartNum = String.Empty;
            string applyFactor;
            string factor;
            string methodOfValuation;
            string pais;
            string unitPrice;
            string mon;
            string htsSupplier;
            string desc;
            string height;
            string width;
            string length;
            string weight;
            string dedicatedTime;
            string transitTime;
            string handlingTime;
            string assignedPercentage = String.Empty;
            string buyerUserName = String.Empty;
            string plannerUserName = String.Empty;
            string umParte;
            string lineNumber;
            // Placeholder values that are replaced just below with resource text.
            string Title = "Title";
            string Subject = "Subject";
            string Body = "Body";

            // Title, subject and body of the notification mail; the subject can also receive a
            // prefix from the company settings near the end.
            Title = Resources.LogMessages.Title + " Parts Per Supplier";
            Subject = Resources.LogMessages.Subject + "Parts PerSupplier";
            Body = Resources.LogMessages.Body;

            // Reset for each part; true when any field check of the current part fails, which
            // blocks saving it.
            bool error = false;
            // Reset to true for each part and cleared when a record with the same four keys
            // already exists, which turns the save into an update.
            bool insert = true;
            // Set when any part fails validation and never reset, so one failed part makes the
            // whole result "LOG MESSAGES".
            bool noFalseRows = false;
            // Holds the return of each WebServiceValidation call; -1 means not found, and any
            // other value is the id of the record that was found.
            int pos = -1;
            // True only when the batch finished with no part returned, which is the one case where
            // no mail is sent.
            bool noXMLInfo = false;
            {
                // Any exception thrown from login to the end of the loop is turned into a Result
                // message, and the response below is still built and mailed. Parts already saved
                // before the exception stay saved.
                try
                {
                    //INICIALIZA LOGIN INFO
                    loginInfo = Objects.WebServiceClass.GetLoginInfo(login, password);

                    // A null login skips all processing and all log rows and returns only the
                    // NotAuthorized result.
                    if (loginInfo != null)
                    {

                        g_idCompany = loginInfo.IdCompany;
                        // Opens the web-service log row for this call, keyed by the request path,
                        // and keeps its id for the part-level log entries.
                        webServiceID = Objects.WebServiceClass.InserLogWebService(loginInfo, System.Web.HttpContext.Current.Request.Path);

                        // Each business object is built with the same login so that every lookup
                        // and write is done for the caller's account.
                        PartsXSupplierBLL pxsBLL = new PartsXSupplierBLL(loginInfo);
                        PartesProveedorUMTBLL ppUMTBLL = new PartesProveedorUMTBLL(loginInfo);
                        WarehouseXParteXProveedorBLL wpxpBLL = new WarehouseXParteXProveedorBLL(loginInfo);
                        UbicacionBLL locationBLL = new UbicacionBLL(loginInfo);
                        UserBLL uBLL = new UserBLL(loginInfo);
                        CatalogoBLL cBLL = new CatalogoBLL(loginInfo);
                        ParteXProveedorXLineaBLL pxlBLL = new ParteXProveedorXLineaBLL(loginInfo);
                        CostCenterXParteXProveedorBLL ccpxpBLL = new CostCenterXParteXProveedorBLL(loginInfo);
                        CatMeasureUnitBLL catMUBLL = new CatMeasureUnitBLL(loginInfo);
                        CatCountryBLL catCountryBLL = new CatCountryBLL(loginInfo);
                        CatMaterialTypeBLL catMatTypeBLL = new CatMaterialTypeBLL(loginInfo);
                        CatCurrencyBLL catCurrency = new CatCurrencyBLL(loginInfo);


                        //LOG--------------------
                        IList<PartesProveedorUMT> PPUMTLogList = new List<PartesProveedorUMT>();
                        //LOG--------------------

                        //--FIN DE DECLARACION DE OBJETOS
                        if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\PartsxSupplier.xsd"), xmlDoc))
                        { 
                            // Marks that the current part must be copied into the response; it is
                            // set by errors, updates, bad lines and duplicate line links.
                            bool updated = false;
                            PartsXSupplier pxs = new PartsXSupplier();

                            // Copies the input into a LINQ to XML tree, so the clearing and
                            // message writing below change this copy and the returned Part
                            // elements, not the caller's XmlDocument.
                            XDocument doc = XDocument.Load(new XmlNodeReader(xmlDoc));
                            // Root and PartsPerSupplier are read without null checks; if one were
                            // missing, the exception would end up in the catch block as Result
                            // text.
                            XElement root = doc.Element("Root");
                            XElement pxsInstances = root.Element("PartsPerSupplier");

                            var parts = from p in pxsInstances.Elements("Part")
                                        select p;

                            foreach (XElement xe in parts)
                            {
                                // A new record object for each part keeps ids and values from the
                                // previous part from carrying over.
                                pxs = new PartsXSupplier();

                                // Every Part must have a Log element; its old content is removed
                                // so that only the messages of this call are returned.
                                XElement logs = xe.Element("Log");
                                logs.RemoveNodes();

                                // Per-part flags are reset here because they are declared outside
                                // the loop.
                                insert = true;
                                error = false;
                                updated = false;

                                XNode node = xe;

                                // XmlNode copy of the part, taken after the log was cleared; it is
                                // passed to every RegisterLogWS_V1 call made for this part.
                                XmlNode cn = XMLUtilities.ToXmlDocument(node);
                                
                                string companyNum = xe.Element("CompanyNumber").Value;
                                pxs.CompanyNumber = companyNum;
                                // Turns the company number into an id, or -1. An unknown company
                                // skips every other check for this part, so such a part gets
                                // exactly one message.
                                pos = WebServiceValidation.ValidCompany(companyNum);

                                if (pos == -1)
                                {
                                    error = true;
                                    logText = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                    logs.Add(logText);
                                    if (webServiceID != 0)
                                        Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, Resources.LogMessages.InvalidCompany);
                                }
                                else
                                {
                                    pxs.IdCompania = pos;

                                    //NUMERO DE PARTE DE LA EMPRESA
                                    numNP = xe.Element("CompanyPartNumber").Value;
                                    pxs.CompanyPartNumber = numNP;                                
                                    // Turns the company part number into an id within this
                                    // company, or -1. The 'P' argument is passed as given.
                                    pos = WebServiceValidation.ValidCompanyPart(numNP, companyNum, 'P');

                                    if (pos == -1)
                                    {
                                        error = true;
                                        logText = new XElement("LogText", Resources.LogMessages.InvalidCompanyPartNumber);
                                        logs.Add(logText);
                                        if (webServiceID != 0)
                                            Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, Resources.LogMessages.InvalidCompanyPartNumber);
                                    }
                                    else
                                    {
                                        pxs.IdParte = pos;
                                    }

                                    //PROVEEDOR
                                    supplier = xe.Element("SupplierNumber").Value;
                                    pxs.SupplierNumber = supplier;
                                    // Uses the company id set just above, so the supplier is only
                                    // checked within that company.
                                    pos = WebServiceValidation.ValidChildEntity(pxs.IdCompania, pxs.SupplierNumber, 'P');

                                    if (pos == -1)
                                    {
                                        error = true;
                                        logText = new XElement("LogText", Resources.LogMessages.InvalidSupplier);
                                        logs.Add(logText);
                                        if (webServiceID != 0)
                                            Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, Resources.LogMessages.InvalidSupplier);
                                    }
                                    else
                                    {
                                        pxs.IdProveedor = pos;
                                    }

                                    //NUMERO DE PARTE DEL PROVEEDOR
                                    supPartNum = xe.Element("SupplierPartNumber").Value;
                                    pxs.SupplierPartNumber = supPartNum;

                                    //VALIDAR QUE EXISTA LA PARTE POR PROVEEDOR
                                    PartsXSupplierFinder pxsFinder = new PartsXSupplierFinder();
                                    pxsFinder.CompanyPartNumber = numNP;
                                    pxsFinder.SupplierNumber = supplier;
                                    pxsFinder.SupplierPartNumber = supPartNum;
                                    pxsFinder.CompanyNumber = companyNum;
                                    // Looks up an existing part-supplier record by company,
                                    // company part, supplier and supplier part number. A match
                                    // switches to update mode and takes over that record's id.
                                    IList<PartsXSupplier> pxsList1 = pxsBLL.Select(pxsFinder);

                                    if (pxsList1.Count > 0)
                                    {
                                        insert = false;
                                        pxs.IdParteProveedor = pxsList1[0].IdParteProveedor;
                                    }

                                    // An empty CUM defaults to "SINUMP", which must itself be
                                    // present in the unit catalog or the part is rejected.
                                    pxs.CUM = xe.Element("CUM").Value;
                                    if (String.IsNullOrEmpty(pxs.CUM))
                                    {
                                        pxs.CUM = "SINUMP";
                                    }

                                    //VALIDAR CATALOGOS
                                    cFinder = new CatalogFinder();
                                    cFinder.Nombre = pxs.CUM;
                                    catMUList = catMUBLL.Select(cFinder);
                                    // Looks up the unit by name and uses the first match's id; no
                                    // match rejects the part.
                                    if (catMUList.Count == 0)
                                    {
                                        error = true;
                                        logText = new XElement("LogText", Resources.LogMessages.InvalidUnit + " " + Resources.SupplyTrack.CUM + " : " + pxs.CUM);
                                        logs.Add(logText);
                                        if (webServiceID != 0)
                                            Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, Resources.LogMessages.InvalidUnit + " " + Resources.SupplyTrack.CUM + " : " + pxs.CUM);
                                    }
                                    else
                                    {
                                        pxs.IdUMC = (int?)catMUList[0].IdCatalog;
                                    }

                                    //FACTOR
                                    applyFactor = xe.Element("ApplyFactorOnlyToThisPartAndSupplier").Value;
                                    factor = xe.Element("Factor").Value;
                                    // bool.Parse and float.Parse throw on text they cannot read,
                                    // and float.Parse uses the current culture. Any such exception
                                    // ends the whole batch in the catch block instead of producing
                                    // a LogText entry.
                                    pxs.ApplyFactorOnlyToThisPartAndSupplier = bool.Parse(applyFactor);
                                    pxs.Factor = float.Parse(factor);

                                    methodOfValuation = xe.Element("MethodOfValuation").Value;
                                    pxs.MethodOfValuation = methodOfValuation;

                                    CatalogoFinder catalogoFinder = new CatalogoFinder();
                                    // Searches catalog domain 35 by StringVar1. With no match,
                                    // IdMethodOfValuation stays unset and no message is logged, so
                                    // the part can still be saved.
                                    catalogoFinder.IdDominio = 35;
                                    catalogoFinder.StringVar1 = methodOfValuation;

                                    IList<Catalogo> m_cat = cBLL.Select(catalogoFinder);
                                    if (m_cat.Count != 0)
                                    {
                                        pxs.IdMethodOfValuation = m_cat[0].IdCatalogo;
                                    }

                                    //CATALOGO DE PAIS
                                    pais = xe.Element("Pais").Value;
                                    // Pais is parsed as an integer before the lookup, so
                                    // non-numeric text throws. The country catalog is then
                                    // searched with the raw string in StringVar1.
                                    pxs.Pais = Int32.Parse(pais);

                                    cFinder = new CatalogFinder();
                                    cFinder.StringVar1 = pais;
                                    IList<CatCountry> m_catCountry = catCountryBLL.Select(cFinder);

                                    if (m_catCountry.Count == 0)
                                    {
                                        error = true;
                                        logText = new XElement("LogText", Resources.LogMessages.InvalidCountryCode);
                                        logs.Add(logText);
                                        if (webServiceID != 0)
                                            Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, Resources.LogMessages.InvalidCountryCode);
                                    }
                                    else
                                    {
                                        pxs.IdCountry = (int)m_catCountry[0].IdCatalog;
                                    }

                                    //VALOR
                                    unitPrice = xe.Element("UnitPrice").Value;
                                    // The unit price becomes the record's Cost; Decimal.Parse
                                    // throws on unreadable text.
                                    pxs.Cost = Decimal.Parse(unitPrice);

                                    //CATALOGO DE MONEDA
                                    mon = xe.Element("Currency").Value;
                                    pxs.Currency = mon;

                                    cFinder = new CatalogFinder();
                                    // Currency is matched by its ISO 4217 three-letter code; an
                                    // unknown code rejects the part.
                                    cFinder.CodigoISO3 = mon;
                                    IList<CatCurrency> m_catCurrency = catCurrency.Select(cFinder);

                                    if (m_catCurrency.Count == 0)
                                    {
                                        error = true;
                                        logText = new XElement("LogText", Resources.LogMessages.CurrencyNotFound);
                                        logs.Add(logText);
                                        if (webServiceID != 0)
                                            Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, Resources.LogMessages.CurrencyNotFound);
                                    }
                                    else
                                    {
                                        pxs.IdCurrency = (int?)m_catCurrency[0].IdCatalog;
                                    }


                                    htsSupplier = xe.Element("HTSSupplier").Value;
                                    pxs.HTSSupplier = htsSupplier;

                                    //DESCRIPCION
                                    desc = xe.Element("Description").Value;
                                    // An empty description is stored as "NA", so the record never
                                    // keeps an empty description.
                                    if (desc.Length == 0)
                                    {
                                        desc = "NA";
                                    }
                                    pxs.Description = desc;                                

                                    //ALTURA DE LA PARTE
                                    height = xe.Element("Height").Value;
                                    // Height, width, length and weight are all parsed with
                                    // float.Parse, so each one can end the batch with an
                                    // exception.
                                    pxs.Height = float.Parse(height);

                                    //ANCHO DE LA PARTE
                                    width = xe.Element("Width").Value;
                                    pxs.Width = float.Parse(width);

                                    //LARGO DE LA PARTE
                                    length = xe.Element("Length").Value;
                                    pxs.Length = float.Parse(length);

                                    //PESO DE LA PARTE
                                    weight = xe.Element("Weight").Value;
                                    pxs.Weight = float.Parse(weight);

                                    //TIEMPOS
                                    dedicatedTime = xe.Element("DedicatedTime").Value;
                                    // Dedicated, transit and handling times and the percentage are
                                    // decimals; each Decimal.Parse can throw in the same way.
                                    pxs.DedicatedTime = Decimal.Parse(dedicatedTime);

                                    transitTime = xe.Element("TransitTime").Value;
                                    pxs.TransitTime = Decimal.Parse(transitTime);

                                    handlingTime = xe.Element("HandlingTime").Value;
                                    pxs.HandlingTime = Decimal.Parse(handlingTime);

                                    //PORCENTAJE ASIGNADO
                                    assignedPercentage = xe.Element("AssignedPercentage").Value;
                                    pxs.Porcentaje = Decimal.Parse(assignedPercentage);

                                    pxs.SOLMERENCode = xe.Element("SOLMERENCode").Value;
                                    pxs.Rev = xe.Element("Rev").Value;

                                    //ESTATUS DE LA PARTE
                                    pxs.Status = xe.Element("Status").Value;

                                    // The ReferenceNo element is stored in the record's
                                    // SupplierData field.
                                    pxs.SupplierData = xe.Element("ReferenceNo").Value;

                                    buyerUserName = xe.Element("BuyerUserName").Value;
                                    pxs.BuyerUserName = buyerUserName;
                                    // An empty buyer name skips the lookup. Otherwise the value is
                                    // treated as an employee number, and the first matching user's
                                    // login is stored.
                                    if (buyerUserName.Length > 0)
                                    {
                                        UserFinder userFinder = new UserFinder();
                                        userFinder.NumeroEmpleado = buyerUserName;
                                        IList<User> m_users = uBLL.SelectUserByEmployeeNumber(userFinder);
                                        if (m_users.Count == 0)
                                        {
                                            error = true;
                                            logText = new XElement("LogText", "BuyerUserName: " + Resources.LogMessages.InvalidUserName);
                                            logs.Add(logText);
                                            if (webServiceID != 0)
                                                Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, "BuyerUserName: " + Resources.LogMessages.InvalidUserName);
                                        }
                                        else
                                        {
                                            pxs.BuyerLogin = m_users[0].Login;
                                        }
                                    }

                                    plannerUserName = xe.Element("PlannerUserName").Value;
                                    pxs.PlannerUserName = plannerUserName;
                                    // The planner follows the same rules as the buyer: empty skips
                                    // the lookup, and a name with no match rejects the part.
                                    if (plannerUserName.Length > 0)
                                    {
                                        UserFinder userFinder = new UserFinder();
                                        userFinder.NumeroEmpleado = plannerUserName;
                                        IList<User> m_users = uBLL.SelectUserByEmployeeNumber(userFinder);

                                        if (m_users.Count == 0)
                                        {
                                            error = true;
                                            logText = new XElement("LogText", "PlannerUserName: " + Resources.LogMessages.InvalidUserName);
                                            logs.Add(logText);
                                            if (webServiceID != 0)
                                                Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, "PlannerUserName: " + Resources.LogMessages.InvalidUserName);
                                        }
                                        else
                                        {
                                            pxs.PlannerLogin = m_users[0].Login;
                                        }
                                    }
                                }

                                // A rejected part is not saved. It is returned so that its
                                // messages reach the caller, and it forces the overall "LOG
                                // MESSAGES" result.
                                if (error)
                                {
                                    updated = true;
                                    noFalseRows = true;
                                }
                                else
                                {
                                    if(insert)
                                    {
                                        // The new id returned here is needed below, both as the
                                        // key for the part's line links and for the echoed record.
                                        pxs.IdParteProveedor = pxsBLL.Insert(pxs);
                                    }
                                    else
                                    {
                                        // Updates the existing record. The RegisterUpdate message
                                        // makes the part be returned even though it succeeded.
                                        pxsBLL.UpdatePartSupplier(pxs);
                                        logText = new XElement("LogText", Resources.LogMessages.RegisterUpdate);
                                        logs.Add(logText);
                                        if (webServiceID != 0)
                                            Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, "BuyerUserName: " + Resources.LogMessages.RegisterUpdate);
                                        updated = true;
                                        insert = true;
                                    }
                                }

                                // Units and lines are only processed once the main record is
                                // saved. An error raised inside the UMT loop does not undo that
                                // save and does not stop the line links from being added.
                                if (!error)
                                {
                                    //CONTENIDO DEL ELEMENTO UMT
                                    var UMC = from p in xe.Elements("UMT") select p;
                                    // Collects the UMT_Unit children of every UMT element of the
                                    // part, so a part with no UMT element simply adds no units.
                                    var UMT_Unit = from p in UMC.Elements("UMT_Unit") select p;

                                    foreach (XElement xUMC in UMT_Unit)
                                    {
                                        PartesProveedorUMT pPUMT = new PartesProveedorUMT();
                                        umParte = xUMC.Value;
                                        pPUMT.UMT = umParte;
                                        pPUMT.SupplierPartNumber = supPartNum;
                                        pPUMT.SupplierNumber = supplier;
                                        pPUMT.CompanyNumber = companyNum;
                                        pPUMT.CompanyPartNumber = numNP;
                                        PartesProveedorUMTFinder ppUMTFinder = new PartesProveedorUMTFinder();

                                        ppUMTFinder.SupplierPartNumber = supPartNum;
                                        ppUMTFinder.CompanyNumber = companyNum;
                                        ppUMTFinder.CompanyPartNumber = numNP;
                                        ppUMTFinder.SupplierNumber = supplier;
                                        ppUMTFinder.UMT = umParte;


                                        //Verificar que exista la UMT
                                        if (pPUMT.UMT.Length > 0)
                                        {
                                            
                                            // Empty unit names are skipped entirely. For the
                                            // others, looks up an existing row for this exact
                                            // company, part, supplier and unit combination.
                                            PPUMTLogList = ppUMTBLL.Select(ppUMTFinder);

                                            cFinder = new CatalogFinder();
                                            cFinder.Nombre = pPUMT.UMT;
                                            catMUList = catMUBLL.Select(cFinder);

                                            if (catMUList.Count == 0)
                                            {
                                                error = true;
                                                logText = new XElement("LogText", Resources.LogMessages.InvalidUnit + " UMT : " + umParte);
                                                logs.Add(logText);
                                                if (webServiceID != 0)
                                                    Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, Resources.LogMessages.InvalidUnit + " UMT : " + umParte);
                                            }
                                            else
                                            {
                                                // A unit row is added only when the unit exists in
                                                // the catalog and no matching row exists yet, so
                                                // sending the same batch again adds no duplicates.
                                                if (PPUMTLogList.Count == 0)
                                                {
                                                    ppUMTBLL.Insert(pPUMT);
                                                }
                                            }
                                        }
                                    }

                                    //CONTENIDO DEL ELEMENTO LINES
                                    ParteXProveedorXLinea pxl = new ParteXProveedorXLinea();
                                    // One link object is shared by all lines of the part; only
                                    // IdLine changes on each pass, while the part-supplier id
                                    // stays fixed.
                                    pxl.IdParteProveedor = pxs.IdParteProveedor;
                                    var Lines = xe.Elements("Lines");
                                    var Line = from p in Lines.Elements("Line") select p;

                                    foreach (XElement xLine in Line)
                                    {
                                        lineNumber = xLine.Element("LineNumber").Value;
                                        // Turns the line number into a line id for this company,
                                        // or -1. An unknown line adds a message and returns the
                                        // part, but it does not set error and writes no
                                        // web-service log row.
                                        pos = WebServiceValidation.ValidLine(pxs.IdCompania, lineNumber);

                                        if (pos == -1)
                                        {
                                            logText = new XElement("LogText", Resources.LogMessages.InvalidLineNumber + " - " + lineNumber);
                                            logs.Add(logText);
                                            updated = true;
                                            pxl.IdLine = -1;
                                        }
                                        else
                                        {
                                            pxl.IdLine = pos;
                                        }

                                        if (pxl.IdLine != -1)
                                        {
                                            // A return of 1 means this part-supplier is already
                                            // linked to the line. The link is then reported as a
                                            // duplicate instead of being added again.
                                            pos = WebServiceValidation.ValidParteXLinea(pxl.IdParteProveedor, pxl.IdLine);
                                            if (pos == 1)
                                            {
                                                logText = new XElement("LogText", Resources.LogMessages.PartSuppplierRelationDuplicated + " : " + Resources.SupplyTrack.PartSupplier + "= " + supPartNum + ", " + Resources.SupplyTrack.Line + "= " + lineNumber);
                                                logs.Add(logText);
                                                if (webServiceID != 0)
                                                    Objects.WebServiceClass.RegisterLogWS_V1(loginInfo, webServiceID, cn, Resources.LogMessages.PartSuppplierRelationDuplicated);
                                                updated = true;
                                            }
                                            else
                                            {
                                                pxlBLL.Insert(pxl);
                                            }
                                        }
                                    }
                                }

                                // Only parts that were marked are returned; a part inserted
                                // cleanly with no messages is left out of the response.
                                if (updated)
                                {
                                    Parts.Add(xe);
                                }
                            }

                            // For example, three parts all inserted with no messages give Result
                            // "OK" and no mail. If one of them was an update, it is returned with
                            // RegisterUpdate and the result becomes "LOG MESSAGES".
                            if (noFalseRows)
                            {
                                result = new XElement("Result", "LOG MESSAGES");
                            }
                            else
                            {
                                if (Parts.HasElements)
                                {
                                    result = new XElement("Result", "LOG MESSAGES");
                                }
                                else
                                {
                                    result = new XElement("Result", "OK");
                                    noXMLInfo = true;
                                }
                            }
                            // Closes the log row only on the schema-valid path; the invalid-XML
                            // and exception paths skip it.
                            if (webServiceID != 0)
                                Objects.WebServiceClass.FinishExecution(webServiceID);
                        }
                        else
                        {
                            // Input that fails the PartsxSupplier.xsd check returns only this
                            // message and saves nothing.
                            result = new XElement("Result", Resources.LogMessages.InvalidXML);
                        }
                    }
                    else { result = new XElement("Result", Resources.LogMessages.NotAuthorized); }

                    // PartsPerSupplier goes into the response only when it has content, which
                    // never happens on the unauthorized or invalid-XML paths.
                    if (Parts.HasElements)
                    {
                        partsResult.Add(Parts);
                    }
                }
                catch (Exception ex)
                {
                    // OnError receives the exception together with the login and returns the text
                    // placed in Result. An exception whose message is "XSD Exception" is reported
                    // as invalid XML instead.
                    string Exception = Objects.WebServiceClass.OnError(ex, loginInfo);
                    if (ex.Message == "XSD Exception") result = new XElement("Result", Resources.LogMessages.InvalidXML);
                    else result = new XElement("Result", Exception);
                }
            }
            // Result is added after PartsPerSupplier, so it is always the last child of Root.
            partsResult.Add(result);
            docRoot.Add(partsResult);
            // Converts the LINQ tree back to the XmlDocument type that the web method returns.
            p_doc = XMLUtilities.ToXmlDocument(docRoot);

            XmlDeclaration xmldecl;
            // Places a UTF-8 XML declaration before the root element of the returned document.
            xmldecl = p_doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            p_doc.PrependChild(xmldecl);


            // The schema must be read into the DataSet before the XML is loaded so that the
            // response maps onto tables for the mail.
            ds.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\PartsxSupplier.xsd"));
            ds.LoadXml(p_doc.InnerXml);

            // The settings lookup uses g_idCompany, which is still -1 if the login failed.
            Settings settings = getSettingsObject();

            String detailSubjectPrefix;
            if (settings != null)
            {
                detailSubjectPrefix = settings.PreSubjectText + " ";
                // Inserts the prefix and a space at the start of the subject. For example,
                // PreSubjectText "QA" turns the subject into "QA " followed by the resource
                // subject and "Parts PerSupplier".
                Subject = Subject.Insert(0, detailSubjectPrefix);
            }


            // A mail is sent on every outcome except a clean OK, including the unauthorized,
            // invalid-XML and exception results.
            if (!noXMLInfo)
                Objects.WebServiceClass.SendNotification(ds, Subject, Title, Body, mails);

            // Marks the log row as notified even when no mail was sent, as long as a log row
            // exists.
            if (webServiceID != 0)
                Objects.WebServiceClass.Notified(webServiceID);
            return p_doc;
        }

        /// <summary>
        /// Returns the first settings record of the company stored by the web method, or null when
        /// there is none; the caller then leaves the subject without a prefix.
        /// </summary>
        private SupplyTrack.Objects.Settings getSettingsObject()
        {
            // The settings business object is built with a new, empty LoginInfo instead of the
            // caller's login.
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings settingsFinder = new Settings();
            IList<Settings> settingsList = new List<Settings>();

            // Only IdCompany is set on the finder object, so the company id is the only value the
            // select is given.
            settingsFinder.IdCompany = g_idCompany;
            settingsList = settingsBLL.Select(settingsFinder);

            // When several settings records match, only the first one is used.
            if (settingsList.Count > 0)
                return settingsList[0];
            else
                return null;
        }
    }
}
