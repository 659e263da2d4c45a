/*
 * Exposes a SOAP method that upserts measurement units sent as XML. It authenticates the caller,
 * logs the call, checks the entity number, validates the document against the unit XSD, and then
 * inserts or updates each unit in the catalog and in the DTS measurement unit table. The request
 * document doubles as the response: inserted units are removed from it, updated ones get a
 * LogError/Error note, and a Result element is added. Unless every unit was inserted, the final
 * document is loaded into a schema-backed data document and mailed to the given addresses, with
 * the subject prefixed from the company's settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.ComponentModel;
using System.Xml.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Logic;
using SupplyTrack.BLL;
using System.Collections;
using System.Data;
using SupplyTrack.Servicios.Classes;
using Newtonsoft.Json;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Descripción breve de MeasurementUnit
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.MeasurementUnit")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class MeasurementUnit : System.Web.Services.WebService
    {
        public Component remoteService = new Component();
        /// <summary>
        /// Holds the caller's company id once login succeeds and stays -1 otherwise;
        /// getSettingsObject filters settings by it.
        /// </summary>
        protected int g_idCompany = -1;

        public MeasurementUnit()
        {
        }
         

        [WebMethod(EnableSession = true)]
        public XmlDocument UpdateMeasurementUnit(XmlDocument XMLdoc, string login, string password, string mails, int NumEntidad)
        {
            #region CatalogFinder
            string result;
            CatalogFinder catalogFinder = new CatalogFinder();
            Catalogo catalogo = new Catalogo();
            DTSMeasurementUnit dtsMeasurementUnit = new DTSMeasurementUnit();
            LoginInfo loginInfo = new LoginInfo();
            XmlDataDocument datadoc = new XmlDataDocument();
            // With no resolver the document does not fetch external DTDs or entities while
            // loading.
            datadoc.XmlResolver = null;
            LogWebService logWebService = new LogWebService();
            DTSMeasurementUnitBLL dtsMeasurementUnitBLL = new DTSMeasurementUnitBLL(loginInfo);
            string subjectWarning = string.Empty;
            string subject = string.Empty;
            string body = string.Empty;
            subjectWarning = Resources.LogMessages.Title + " Measurement units";
            subject = Resources.LogMessages.Subject + "MEASUREMENT UNITS";
            body = Resources.LogMessages.Body;

            #endregion


            int id = 0;
            try
            {
                loginInfo = WebServiceClass.GetLoginInfo(login, password);
                // The call is logged before any checks; the returned id is later passed to
                // FinishExecution and Notified, and stays 0 if this line is never reached.
                id = WebServiceClass.InserLogWebService(loginInfo, HttpContext.Current.Request.Path);
                MeasurementUnitBLL measurementUnitBLL = null;
                // measurementUnitBLL is only created for a known login, and the unit loop below
                // only runs inside the loginInfo != null branch.
                if (loginInfo != null)
                {
                    g_idCompany = loginInfo.IdCompany;
                    measurementUnitBLL = new MeasurementUnitBLL(loginInfo);
                }
                #region Valid Entity

                XmlDataDocument xmlEntity = new XmlDataDocument(); //Documento XML        
                xmlEntity.XmlResolver = null;
                EntidadBLL EntidadBLL = new EntidadBLL(new LoginInfo());
                Entidad Entidad = new Entidad();
                // The entity is looked up by the number the caller passed, using a fresh LoginInfo
                // rather than the caller's.
                Entidad = EntidadBLL.Select(NumEntidad);
                int success = -1;
                // success stays -1 when no entity is found, so an unknown number and a failed
                // company check both give the InvalidCompany response.
                if (Entidad != null)
                    success = WebServiceValidation.ValidCompanyXNumber(Entidad.NumeroEntidad);
                // InvalidCompany is only reported for an authenticated caller; a null loginInfo
                // falls through to NotAuthorized whatever the entity check returned.
                if (success == -1 && loginInfo != null)
                {
                    XMLdoc = WebServiceClass.XMLResult(Resources.LogMessages.InvalidCompany);
                }
                else
                    if (loginInfo != null)
                    {                        
                        xmlEntity.LoadXml(XMLdoc.OuterXml);
                        // A document that fails the XSD check gets an InvalidXML response and
                        // nothing is written.
                        if (MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\Unidad_de_medida.xsd"), xmlEntity))
                        {
                            XDocument xDoc1 = XDocument.Load(new XmlNodeReader(xmlEntity));
                            var Root = xDoc1.Elements("Root");
                            var measurementUnits = Root.Elements("unidades");
                            var values = measurementUnits.Elements("unidadMedida").Select(measurementUnit => measurementUnit);
                            // currentNode walks the request's unidadMedida nodes in step with the
                            // loop over values, so both must keep the same order; each branch
                            // below advances it by one node.
                            XmlNode currentNode = XMLdoc.SelectSingleNode("descendant::unidadMedida");
                            foreach (var measurementUnit in values)
                            {
                                #region IdDomain,Name,Description,Activo,NumeroEntidad
                                catalogo.IdDominio = 15; //Dominio CAMPO ID               
                                catalogo.Name = measurementUnit.Element("name").Value; 
                                catalogo.Nombre = measurementUnit.Element("nombre").Value;
                                catalogo.Description = measurementUnit.Element("description").Value;
                                catalogo.Descripcion = measurementUnit.Element("descripcion").Value;
                                catalogo.StringVar4 = measurementUnit.Element("tipoUnidadMedida").Value;
                                catalogo.Activo = true;
                                catalogo.NumeroEntidad = Convert.ToString(NumEntidad);
                                #endregion
                                // Existence is checked by the unit's nombre. A new name goes to
                                // the insert branch, and a known one goes to the update branch.
                                if(!measurementUnitBLL.Exist(measurementUnit.Element("nombre").Value, loginInfo))
                                {
                                    string nombre = Convert.ToString(measurementUnitBLL.Select(catalogo, "Select"));

                                    catalogo.StringVar3 = nombre;
                                    measurementUnitBLL.Insert(catalogo);
                                    dtsMeasurementUnit.IdCompany = NumEntidad;
                                    dtsMeasurementUnit.Code = measurementUnit.Element("code").Value;
                                    dtsMeasurementUnit.Description = measurementUnit.Element("description").Value;
                                    // After the catalog insert, the new catalog id is read back
                                    // with SelectCatalogId so the DTS record can point to it.
                                    dtsMeasurementUnit.IdMeasurementUnit = measurementUnitBLL.Select(catalogo, "SelectCatalogId");
                                    dtsMeasurementUnitBLL.Insert(dtsMeasurementUnit);

                                    // The inserted unit is removed from the response. The next
                                    // sibling is taken first because a removed node has no
                                    // siblings. The removal assumes the unit nodes are children of
                                    // the first child of the document's first node.
                                    XmlNode siguiente = currentNode.NextSibling;
                                    XMLdoc.ChildNodes[0].ChildNodes[0].RemoveChild(currentNode);
                                    currentNode = siguiente;
                                }
                                else
                                {
                                    // Updates look up the existing catalog id, then write the DTS
                                    // record with the same code and description fields an insert
                                    // uses.
                                    int IdCatalogo =  measurementUnitBLL.Select(catalogo, "SelectCatalogId");
                                    string nombre = Convert.ToString(measurementUnitBLL.Select(catalogo, "Select"));
                                    catalogo.StringVar3 = nombre;
                                    catalogo.IdCatalogo = IdCatalogo;
                                    measurementUnitBLL.Update(catalogo);
                                    dtsMeasurementUnit.IdCompany = NumEntidad;
                                    dtsMeasurementUnit.Code = measurementUnit.Element("code").Value;
                                    dtsMeasurementUnit.Description = measurementUnit.Element("description").Value;
                                    dtsMeasurementUnit.IdMeasurementUnit = measurementUnitBLL.Select(catalogo, "SelectCatalogId");
                                    dtsMeasurementUnitBLL.Update(dtsMeasurementUnit);
                                    XmlNode Error = currentNode;
                                    // If the unit's last child already has an Error element, its
                                    // text is overwritten; otherwise a LogError element with an
                                    // Error child is appended. Either way each updated unit ends
                                    // with one RegisterUpdate note.
                                    if (Error.LastChild["Error"] != null)
                                    {
                                        Error.LastChild["Error"].InnerText = Resources.LogMessages.RegisterUpdate;
                                        XMLdoc.ChildNodes[0].ChildNodes[0].ReplaceChild(Error, currentNode);
                                    }
                                    else
                                    {
                                        XmlElement LogError = XMLdoc.CreateElement("LogError");
                                        currentNode.AppendChild(LogError);

                                        XmlElement ErrorNode = XMLdoc.CreateElement("Error");
                                        ErrorNode.InnerText = Resources.LogMessages.RegisterUpdate;
                                        LogError.AppendChild(ErrorNode);
                                    }
                                    currentNode = currentNode.NextSibling;       
                                }

                            }
                            // A Result element is added under the document's first node only if
                            // the request did not already contain one.
                            if (XMLdoc.SelectSingleNode("descendant::Result") == null)
                            {
                                XmlNode Datos = XMLdoc.FirstChild;
                                XmlElement Result = XMLdoc.CreateElement("Result");
                                Datos.AppendChild(Result);
                            }

                            // No child nodes left under unidades means every unit was inserted and
                            // removed; three new units give an empty list and the OK result.
                            // Returning here skips FinishExecution, the notification mail and
                            // Notified.
                            if (XMLdoc.SelectSingleNode("descendant::unidades").ChildNodes.Count == 0)
                            {
                                currentNode = XMLdoc.SelectSingleNode("descendant::Result");
                                currentNode.InnerText = Resources.LogMessages.OK;
                                return XMLdoc;
                            }
                            else
                            {
                                // Any remaining child, such as an updated unit, gives the
                                // LogMessage result and falls through to the notification below.
                                currentNode = XMLdoc.SelectSingleNode("descendant::Result");
                                currentNode.InnerText = Resources.LogMessages.LogMessage;
                                WebServiceClass.FinishExecution(id);
                            }
                            
                    }
                    else
                    {
                        XMLdoc = WebServiceClass.XMLResult(Resources.LogMessages.InvalidXML);
                    }                        
                }
                    else
                    {
                        XMLdoc = WebServiceClass.XMLResult(Resources.LogMessages.NotAuthorized);
                    }


                #endregion
            }
            catch (Exception ex)
            {
                // Any exception in the steps above replaces the response with an error document
                // and still reaches the notification step.
                result = WebServiceClass.OnError(ex, loginInfo);
                XMLdoc = WebServiceClass.XMLResult(result);
            }
            // The schema is read into the data document's DataSet before the response XML is
            // loaded, so SendNotification receives the response as schema-shaped data.
            datadoc.DataSet.ReadXmlSchema(Server.MapPath("./XSD/Unidad_de_medida.xsd"));
            datadoc.LoadXml(XMLdoc.InnerXml);
            Settings oSettings = getSettingsObject();
            // The company's PreSubjectText and a space are put in front of the subject; with no
            // settings row the subject is unchanged.
            subject = subject.Insert(0, oSettings != null ? oSettings.PreSubjectText + " " : string.Empty);
            WebServiceClass.SendNotification(datadoc, subject, subjectWarning, body, mails);
            // Notified is only recorded when the log insert returned an id.
            if (id != 0) WebServiceClass.Notified(id);
            return XMLdoc;
        }

        /// <summary>
        /// Queries settings filtered by g_idCompany and returns the first row, or null when none
        /// match; if login failed, the filter uses -1.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL cMGR = new SettingsBLL(new LoginInfo());
            Settings s = new Settings();
            IList<Settings> lits = new List<Settings>();
            s.IdCompany = g_idCompany;
            lits = cMGR.Select(s);
            return lits.Count > 0 ? lits[0] : null;
        }
    }
}
