/*
 * Imports EEI XML messages and ties them to cargo releases. LoadXML deserializes the message and
 * resolves the sender to a company through GetIdCompany. It then saves the header through the
 * Insert override, which reuses the row with the same shipment reference instead of adding a
 * second one. Next it pushes the ITN onto matching cargo releases according to a setting, and
 * finally saves the lines and upserts the parties under the header id. SearchCargoReleasesByEEI
 * and SearchEEIsByCargoRelease do the matching in each direction, GetHTMLView renders the stored
 * XML through an XSLT template, and a company id of -1 means not resolved throughout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DAL;

using SupplyTrack.Objects.WSXSD;

namespace SupplyTrack.BLL
{
    public class EEIBLL : GenericBLL<EEI, EEIDAL, int, EEIFinder> 
    {
        public EEIBLL(LoginInfo li): base(li) 
        {
        }

        /// <summary>
        /// Returns EntidadBLL.ValidateCompany's answer for the sender with a null second argument;
        /// Insert and Update treat -1 as not found, and LoadXML accepts only values above 0.
        /// </summary>
        public int GetIdCompany(EEI p_objEEI)
        {
            int intResult = -1;
            EntidadBLL tmpEntidadBLL = new EntidadBLL(li);
            intResult = tmpEntidadBLL.ValidateCompany(p_objEEI.Sender, null);
            
            return intResult;
        }

        public int GetIdTransportDocument(EEI p_objEEI)
        {
            int intResult = -1;
            DocumentoTransporteFinder tmpDocumentoTransporteFinder = new DocumentoTransporteFinder();
            DocumentoTransporteBLL tmpDocumentoTransporteBLL = new DocumentoTransporteBLL(li);
            IList<DocumentoTransporte> tmpList = null;

            tmpDocumentoTransporteFinder.IdCompania = p_objEEI.IdCompany;
            // The transportation reference is preferred, with the shipment reference as the
            // fallback when it is null or empty.
            tmpDocumentoTransporteFinder.NumeroGuia = !String.IsNullOrEmpty(p_objEEI.TransportationReferenceNumber) ? p_objEEI.TransportationReferenceNumber : p_objEEI.ShipmentReferenceNumber;

            tmpList = tmpDocumentoTransporteBLL.Select(tmpDocumentoTransporteFinder);

            // Only the first match counts, and -1 is returned when the search yields null or an
            // empty list.
            if (tmpList != null && tmpList.Count > 0)
            {
                intResult = tmpList[0].IdDocumentoTransporte;
            }
           
            return intResult;
        }
        /// <summary>
        /// Inserts the p_obj eei.
        /// </summary>
        /// <param name="p_objEEI">The p_obj eei.</param>
        /// <returns></returns>
        public override int Insert(EEI p_objEEI)
        {
            int intResult = -1;
            EEIDAL tmpEEIDAL = new EEIDAL();
            EEIFinder tmpEEIFinder = new EEIFinder();
            // A company id set by the caller is kept. Only -1 triggers a lookup from the sender,
            // and if that also yields -1, nothing is saved and -1 is returned.
            p_objEEI.IdCompany = p_objEEI.IdCompany == -1 ? GetIdCompany(p_objEEI) : p_objEEI.IdCompany;

            if (p_objEEI.IdCompany != -1)
            {
                tmpEEIFinder.ShipmentReferenceNumber = p_objEEI.ShipmentReferenceNumber;
                IList<EEI> tmpList = tmpEEIDAL.Select(tmpEEIFinder);
                // This is an upsert keyed on shipment reference: the first row found is reused
                // only if its reference equals the incoming one exactly (case-sensitive ==),
                // whatever rule the finder applies. For example, stored row 7 with reference
                // SR-100 and an incoming SR-100 sets IdEEI to 7, updates the row and returns 7;
                // otherwise a new row is inserted and its id returned.
                if(tmpList != null && tmpList.Count>0)
                    if (p_objEEI.ShipmentReferenceNumber == tmpList[0].ShipmentReferenceNumber)
                    {
                        intResult = p_objEEI.IdEEI = tmpList[0].IdEEI;
                        base.Update(p_objEEI);
                    }
                    else { intResult = base.Insert(p_objEEI); }
                else { intResult = base.Insert(p_objEEI); }
            }
            
            return intResult;
        }
        /// <summary>
        /// Updates the specified EEI.
        /// </summary>
        /// <param name="p_objEEI">The p_obj eei.</param>
        public override void Update(EEI p_objEEI)
        {
            EEIDAL tmpEEIDAL = new EEIDAL();
            EEIFinder tmpEEIFinder = new EEIFinder();
            // Uses the same company and shipment-reference matching as Insert, so an Update for an
            // unmatched reference inserts a new row, and that row's id is not handed back.
            p_objEEI.IdCompany = p_objEEI.IdCompany == -1 ? GetIdCompany(p_objEEI) : p_objEEI.IdCompany;

            if (p_objEEI.IdCompany != -1)
            {
                tmpEEIFinder.ShipmentReferenceNumber = p_objEEI.ShipmentReferenceNumber;
                IList<EEI> tmpList = tmpEEIDAL.Select(tmpEEIFinder);
                if (tmpList != null && tmpList.Count > 0)
                    if (p_objEEI.ShipmentReferenceNumber == tmpList[0].ShipmentReferenceNumber)
                    {
                        p_objEEI.IdEEI = tmpList[0].IdEEI;
                        base.Update(p_objEEI);
                    }
                    else { base.Insert(p_objEEI); }
                else { base.Insert(p_objEEI); }
            }
        }

        /// <summary>
        /// Loads the XML.
        /// </summary>
        /// <param name="xmlDoc">The XML doc.</param>
        /// <returns></returns>
        public ResultObjects LoadXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogwebService, WSTransferParam objWSTransferParam)
        {
            ResultObjects objResultObjects = new ResultObjects();
            EEIBLLDetail tmpEEIDetailBLL = new EEIBLLDetail(li);
            EEIPartiesBLL tmpEEIPartiesBLL = new EEIPartiesBLL(li);
            CargoReleaseBLL tmpCargoReleaseBLL = new CargoReleaseBLL(li);
            CargoReleaseDAL tmpCargoReleaseDAL = new CargoReleaseDAL();
            XmlDocument xmlDocResult = new XmlDocument();
            // A null resolver stops the result document from fetching external resources such as
            // DTDs while it loads.
            xmlDocResult.XmlResolver = null;
            XmlNode nodLog;

            int intIdEEI = -1, intIdCargoRelease = -1;
            object myObj = null;

            // The reader parses a copy of the document's text. Only a root element named EEI is
            // accepted; any other root throws NotSupportedException before anything is saved.
            using (XmlReader xRdr = XmlReader.Create(new StringReader(xmlDoc.InnerXml)))
            {
                xRdr.MoveToContent();


                switch (xRdr.Name)
                {
                    case "EEI":
                        myObj =
                          ((XmlSerializer)
                            new XmlSerializer(typeof(XSDEEI)))
                          .Deserialize(xRdr);

                        break;
                    default:
                        throw new NotSupportedException("Unexpected: " + xRdr.Name);
                }
            }
            // xmlDocResult is a second copy of the incoming XML; log entries are added to it, and
            // it is returned as the result.
            xmlDocResult.LoadXml(xmlDoc.InnerXml);

            if (myObj != null)
            {
                #region Load EEI

                XSDEEI typEEI = (XSDEEI)myObj;

                // The EEI element is the node handed to AddLogResult if the company lookup fails.
                nodLog = xmlDocResult.SelectSingleNode("descendant::EEI");

                EEI objEEI = new EEI();
                // The raw message is stored with the header so that GetHTMLView can render it
                // later.
                objEEI.XML = xmlDoc.InnerXml;
                objEEI.Sender = typEEI.sender.ToString();

                idCompany = GetIdCompany(objEEI);

                // Unknown senders, with a result of 0 or less, skip all saving and go to the
                // logging branch below.
                if (idCompany > 0)
                {
                    // Setting IdCompany before Insert means the override does not look the company
                    // up again.
                    objEEI.IdCompany = idCompany;
                    objEEI.MessageType = typEEI.messageType;
                    objEEI.BatchID = typEEI.batchID.ToString();
                    objEEI.Receiver = typEEI.receiver;
                    objEEI.TransportationReferenceNumber = typEEI.TRANSPORTATIONREFERENCENUMBER;
                    objEEI.ShipmentReferenceNumber = typEEI.SHIPMENTREFERENCENUMBER;
                    objEEI.BatchControlNumber = typEEI.BATCHCONTROLNUMBER.ToString();
                    objEEI.CarrierID = typEEI.CARRIERID;
                    objEEI.CarrierName = typEEI.CARRIERNAME;
                    objEEI.EntryNumber = typEEI.ENTRYNUMBER;
                    objEEI.EquipmentNumber = typEEI.EQUIPMENTNUMBER;
                    objEEI.EstimatedDateofExport = typEEI.ESTIMATEDDATEOFEXPORT;
                    objEEI.ForeignTradeZoneIdentifier = typEEI.FOREIGNTRADEZONEIDENTIFIER;
                    objEEI.HazardousMaterialIndicator = typEEI.HAZARDOUSMATERIALINDICATOR;
                    objEEI.InbondCode = typEEI.INBONDCODE;
                    objEEI.InternalTransactionNumber = typEEI.INTERNALTRANSACTIONNUMBER;
                    objEEI.PortofExportation = typEEI.PORTOFEXPORTATION;
                    objEEI.PortofUnlading = typEEI.PORTOFUNLADING;
                    objEEI.RelatedCompanyIndicator = typEEI.RELATEDCOMPANYINDICATOR.ToString();
                    objEEI.SealNumber = typEEI.SEALNUMBER;
                    objEEI.USStateofOriginCode = typEEI.USSTATEOFORIGINCODE;
                    objEEI.VesselName = typEEI.VESSELNAME;
                    objEEI.RelatedCompanyIndicator = typEEI.RELATEDCOMPANYINDICATOR.ToString();
                    objEEI.ModeofTransportation = typEEI.MODEOFTRANSPORTATION.ToString();
                    objEEI.CountryOfUltimateDestiantion = typEEI.COUNTRYOFULTIMATEDESTIANTION;
                    objEEI.ShipmentFilingActionRequest = typEEI.SHIPMENTFILINGACTIONREQUEST;
                    objEEI.FilingOptionIndicator = typEEI.FILINGOPTIONINDICATOR;
                    objEEI.RoutedExportTransaction = typEEI.ROUTEDEXPORTTRANSACTION;
                    objEEI.MarksandNumbers = typEEI.MARKSANDNUMBERS;

                    // Insert either creates the header or updates the row with the same shipment
                    // reference, and the id it returns keys the lines, the parties and the
                    // cargo-release search.
                    intIdEEI = Insert(objEEI);                    

                    // ITN propagation runs only when the message carries an ITN.
                    // SearchCargoReleasesByEEI reloads the header by id, so it sees the row just
                    // saved.
                    if (!string.IsNullOrEmpty(objEEI.InternalTransactionNumber))
                    {
                        IList<CargoRelease> lstResult = SearchCargoReleasesByEEI(intIdEEI);

                        foreach (CargoRelease objCargo in lstResult)
                        {
                            // The setting is read again for each cargo release. Value 1 overwrites
                            // only auto-assigned ITNs, 2 fills only an empty ITN, and 3 always
                            // overwrites; any other value changes nothing. For example, with 2, a
                            // release already holding an ITN keeps it, and one with none gets the
                            // message's ITN.
                            switch (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("EEIUpdateCrossDockITN").StringResult)
                            {
                                case "1": //ESTABLECER ITN SI DIFIRE DEL CROSDOCKED.ITN_AUTOMATICO
                                    if (objCargo.ITNAutoAssigned == true)
                                    {
                                        objCargo.ITN = objEEI.InternalTransactionNumber;
                                        tmpCargoReleaseDAL.Update(objCargo);
                                    }
                                    break;

                                case "2": //COMPLETAR CAMPO ITN EN CROSS DOCK
                                    if (string.IsNullOrEmpty(objCargo.ITN))
                                    {
                                        objCargo.ITN = objEEI.InternalTransactionNumber;
                                        tmpCargoReleaseDAL.Update(objCargo);
                                    }
                                    break;
                                case "3"://SIEMPRE ACTUALIZAR ITN
                                    objCargo.ITN = objEEI.InternalTransactionNumber;
                                    tmpCargoReleaseDAL.Update(objCargo);
                                    break;
                            }
                        }
                    }

                    // Lines are inserted with no lookup here, unlike the parties below, so every
                    // line in the message goes through EEIBLLDetail.Insert.
                    foreach (XSDEEI.EEILINE ixEEILINE in typEEI.lstEEILINE)
                    {
                        EEIDetail objEEIDetail = new EEIDetail();

                        objEEIDetail.IdEEI = intIdEEI;
                        objEEIDetail.LineNumber = ixEEILINE.LineNumber.ToString();
                        objEEIDetail.CommodityDescription = ixEEILINE.CommodityDescription;
                        objEEIDetail.LineItemFilingActionRequestIndicator = ixEEILINE.LineItemFilingActionRequestIndicator;
                        objEEIDetail.LicenseCode = ixEEILINE.LicenseCode;
                        objEEIDetail.ForeignDomesticOriginIndicator = ixEEILINE.ForeignDomesticOriginIndicator;
                        objEEIDetail.ScheduleBHTSNumber = ixEEILINE.ScheduleBHTSNumber;
                        objEEIDetail.USStateofOriginCode = ixEEILINE.USStateofOriginCode;
                        objEEIDetail.Quantity1 = ixEEILINE.Quantity1.ToString();
                        objEEIDetail.ValueofGoods2 = ixEEILINE.ValueofGoods2.ToString();
                        objEEIDetail.Quantity2 = ixEEILINE.Quantity2;
                        objEEIDetail.ShippingWeight = ixEEILINE.ShippingWeight.ToString();
                        objEEIDetail.VehicleIdentificationNumber = ixEEILINE.VehicleIdentificationNumber;
                        objEEIDetail.VehicleIDQualifier = ixEEILINE.VehicleIDQualifier;
                        objEEIDetail.VehicleTitleNumber = ixEEILINE.VehichleTitleNumber;
                        objEEIDetail.VehicleTitleStateCode = ixEEILINE.VehicleTitleStateCode;
                        objEEIDetail.DDTCITARExemptionNumber = ixEEILINE.DDTCITARExemptionNumber;
                        objEEIDetail.DDTCRegistrationNumber = ixEEILINE.DDTCRegistrationNumber;
                        objEEIDetail.DDTCSignificantMilitaryEquipmentIndicator = ixEEILINE.DDTCSignificationMilitaryEquipmentIndicator;
                        objEEIDetail.DDTCEligiblePartyCertificationIndicator = ixEEILINE.DDTCEligiblePartyCertificationIndicator;
                        objEEIDetail.DDTCUSMLCategoryCode = ixEEILINE.DDTCUSMLCategoryCode;
                        objEEIDetail.DDTCUnitofMeasureCode = ixEEILINE.DDTCUnitofMeasureCode;
                        objEEIDetail.DDTCQuantity = ixEEILINE.DDTCQuantity;
                        objEEIDetail.ExportInformationCode = ixEEILINE.ExportInformationCode;
                        objEEIDetail.ExportControlClassificationNumber = ixEEILINE.ExportControlClassificationNumber;
                        objEEIDetail.ExportLicenseNumber = ixEEILINE.ExportLicenseNumber;
                        objEEIDetail.Weight = ixEEILINE.Weight.ToString();


                        tmpEEIDetailBLL.Insert(objEEIDetail);
                    }

                    foreach (XSDEEI.PARTIES ixPARTIES in typEEI.lstPARTIES)
                    {
                        EEIParties objEEIParties = new EEIParties();
                        objEEIParties.IdEEI = intIdEEI;
                        objEEIParties.USPPIID = ixPARTIES.USPPIID;
                        objEEIParties.USPPIIDType = ixPARTIES.USPPIIDType;
                        objEEIParties.USPPIName = ixPARTIES.USPPIName;
                        objEEIParties.PartyID = ixPARTIES.PartyID;
                        objEEIParties.PartyIDType = ixPARTIES.PartyIDType;
                        objEEIParties.PartyType = ixPARTIES.PartyType;
                        objEEIParties.PartyName = ixPARTIES.PartyName;
                        objEEIParties.ContactIdentification = ixPARTIES.ContactIdentification;
                        objEEIParties.ToBeSoldEnRouteIndicator = ixPARTIES.ToBeSoldEnRouteIndicator;
                        objEEIParties.AddressforParty = ixPARTIES.AddressforParty;
                        objEEIParties.ContactPhoneNumberforParty = ixPARTIES.ContactPhoneNumberforParty;
                        objEEIParties.City = ixPARTIES.City;
                        objEEIParties.StateCode = ixPARTIES.StateCode;
                        objEEIParties.CountryCode = ixPARTIES.CountryCode;
                        objEEIParties.PostalCode = ixPARTIES.PostalCode;
                        objEEIParties.USPPIIRSNumber = ixPARTIES.USPPIIRSNumber;
                        objEEIParties.USPPIIRSIDType = ixPARTIES.USPPIIRSIDType;

                        // A party is matched on header id, USPPIID and USPPIName. A match is
                        // updated in place under the found id; otherwise a new party is inserted.
                        EEIPartiesFinder tmpEEIPartiesFinder = new EEIPartiesFinder();
                        tmpEEIPartiesFinder.IdEEI = intIdEEI;
                        tmpEEIPartiesFinder.USPPIID = objEEIParties.USPPIID;
                        tmpEEIPartiesFinder.USPPIName = objEEIParties.USPPIName;

                        IList<EEIParties> lst = tmpEEIPartiesBLL.Select(tmpEEIPartiesFinder);

                        if (lst.Count > 0)
                        {
                            objEEIParties.IdEEIParties = lst[0].IdEEIParties;
                            tmpEEIPartiesBLL.Update(objEEIParties);
                        }
                        else
                        {
                            tmpEEIPartiesBLL.Insert(objEEIParties);
                        }

                    }
                }
                else
                {
                    // When the company lookup fails, a result entry is added to the returned
                    // document, a web-service log row is written only when a log id above 0 was
                    // given, and the transfer's error flag is raised.
                    nodLog = WebServiceClass.AddLogResult(xmlDocResult, nodLog,
                        Resources.LogMessages.Company_numberNotFound.Replace("{0}", idCompany.ToString()), idLogwebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.EEI, xmlDoc));

                    if (idLogwebService > 0)
                    {
                        WebServiceClass.RegisterLog(li, idLogwebService, xmlDoc.FirstChild, Resources.LogMessages.CompanyNotExist, WebServiceClass.GetDocumentNumber(WebServiceType.EEI, xmlDoc));
                    }

                    if (objWSTransferParam.ErrorFlag == false)
                    {
                        objWSTransferParam.ErrorFlag = true;
                    }
                }
                #endregion
            }
            // The returned object carries the result document, including any log nodes added
            // above.
            objResultObjects.XMLDoc = xmlDocResult;

            return objResultObjects;
        }

        public string GetHTMLView(int p_idEEI)
        {
            // This text is returned when the DAL yields no row for the id.
            string strResult = "EEI not found.";

            EEI tmpEEI = null;
            EEIDAL tmpEEIDAL = new EEIDAL();
            tmpEEI = tmpEEIDAL.Select(p_idEEI);
            if (tmpEEI != null)
            {
                XslTransform xslTransform = new XslTransform();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                StringBuilder strBuilder = new StringBuilder();

                // The stored raw XML is transformed with the AESView.xslt template, whose path is
                // resolved through HttpContext.Current, so this only works while serving a web
                // request.
                xmlDoc.LoadXml(tmpEEI.XML);
                xslTransform.Load(HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/AESView.xslt"));
                xslTransform.Transform(xmlDoc.CreateNavigator(), null, new XmlTextWriter(new StringWriter(strBuilder)));
                strResult = strBuilder.ToString();
            }

            return strResult;
        }

        public IList<ObjectWS> SelectITNWS(string value)
        {
            EEIDAL dao = new EEIDAL();
            // The shared mapper is passed to the DAL so the query runs in the current session. On
            // failure, a transaction that was started is rolled back before the exception is
            // rethrown.
            dao.Map = mapper;
            EEIFinder finder = new EEIFinder();
            // Results are limited to the logged-in user's company and to the given shipment
            // reference.
            finder.IdCompany = li.IdCompany;
            finder.ShipmentReferenceNumber = value;            
            try
            {
                return dao.SelectITNWS(finder);
            }
            catch(Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Buscar EEI que hagan match con CargoRelease
        /// </summary>
        /// <param name="idCargoRelease">Identificador del CargoRelease</param>
        /// <returns>Lista de EEI que hagan match con el CargoRelease</returns>
        public IList<EEI> SearchEEIsByCargoRelease(int idCargoRelease)
        {
            CargoReleaseBLL tmpCargoReleaseBLL = new CargoReleaseBLL(li);
            CargoRelease objCargoRelease = tmpCargoReleaseBLL.Select(idCargoRelease);
            EEIFinder tmpEEIFinder = new EEIFinder() { IdCompany = li.IdCompany  };

            IList<EEI> lstEEIResult = new List<EEI>();

            // A cargo release that has an ITN is matched by ITN only, with no fallback even if
            // nothing is found. Without an ITN, its number is tried as the shipment reference,
            // then its entry number if that search found nothing and an entry number exists, with
            // the shipment reference cleared first.
            if (!string.IsNullOrEmpty(objCargoRelease.ITN))
            {
                tmpEEIFinder.InternalTransactionNumber = objCargoRelease.ITN;
                lstEEIResult =  Select(tmpEEIFinder);
            }
            else
            {
                tmpEEIFinder.ShipmentReferenceNumber = objCargoRelease.Number;
                lstEEIResult = Select(tmpEEIFinder);
                if (lstEEIResult.Count == 0 && !String.IsNullOrEmpty(objCargoRelease.EntryNumber))
                {
                    tmpEEIFinder.ShipmentReferenceNumber = string.Empty;

                    tmpEEIFinder.EntryNumber = objCargoRelease.EntryNumber;
                    lstEEIResult = Select(tmpEEIFinder);
                }
            }

            return lstEEIResult;
        }

        /// <summary>
        /// Buscar EEI por el texto indicado
        /// </summary>
        /// <param name="Text">Texto buscado</param>
        /// <returns>Lista de EEI en los que se haya encontrado el texto</returns>
        public IList<EEI> SearchEEIsByText(string Text)
        {
            EEIDAL tmpEEIDAL = new EEIDAL();

            // The text is wrapped in %, the SQL LIKE wildcard, so the DAL receives a
            // contains-style pattern; for example, ABC becomes %ABC%.
            return tmpEEIDAL.SearchEEIsByText("%"+Text+"%");
        }

        /// <summary>
        /// Buscar CargoReleases que hagan match con el EEI
        /// </summary>
        /// <param name="IdEEI">Identificador del EEI seleccionado</param>
        /// <returns>Lista de CargoRelease que hagan match con el EEI</returns>
        public IList<CargoRelease> SearchCargoReleasesByEEI(int IdEEI)
        {
            CargoReleaseBLL tmpCargoReleaseBLL = new CargoReleaseBLL(li);
            // Candidates come from up to three searches, each limited to the user's company, and
            // are merged below.
            EEI objEEI = Select(IdEEI);

            IList<CargoRelease> lstCargoReleaseResult = new List<CargoRelease>();
            IList<CargoRelease> lstResult = new List<CargoRelease>();

            if (!string.IsNullOrEmpty(objEEI.ShipmentReferenceNumber))
            {
                // The cargo-release number is pulled out of the shipment reference with a
                // configured pattern, ignoring case. Only the first match's named group is used,
                // and no match skips this search.
                string EEIShipmentReferenceRegEx = ApplicationSettings.EEIShipmentReferenceRegEx;
                MatchCollection matchcoll = System.Text.RegularExpressions.Regex.Matches(
                    objEEI.ShipmentReferenceNumber, EEIShipmentReferenceRegEx, RegexOptions.IgnoreCase);                

                if (matchcoll.Count > 0)
                {
                    string strCargoReleasNumber = matchcoll[0].Groups[ApplicationSettings.EEIShipmentReferenceRegExGroupName].Value;
                    CargoReleaseFinder tmpCargoReleaseFinder = new CargoReleaseFinder() { IdCompany = li.IdCompany, Number = strCargoReleasNumber };

                    foreach (CargoRelease ixCargoRelease in tmpCargoReleaseBLL.Select(tmpCargoReleaseFinder))
                        lstCargoReleaseResult.Add(ixCargoRelease);
                }
            }

            // Releases with the same ITN as the EEI are added even if the number search already
            // found them; duplicates are removed after the searches.
            if (!String.IsNullOrEmpty(objEEI.InternalTransactionNumber))
            {
                CargoReleaseFinder tmpCargoReleaseFinder = new CargoReleaseFinder() { IdCompany = li.IdCompany, ITN = objEEI.InternalTransactionNumber };

                foreach (CargoRelease ixCargoRelease in tmpCargoReleaseBLL.Select(tmpCargoReleaseFinder))
                    lstCargoReleaseResult.Add(ixCargoRelease);
            }

            // The entry-number search runs only when the EEISearchCrossDockByEntryNumber setting
            // is true and the EEI has an entry number.
            if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("EEISearchCrossDockByEntryNumber").BoolResult == true
                && !String.IsNullOrEmpty(objEEI.EntryNumber))
            {
                CargoReleaseFinder tmpCargoReleaseFinder = new CargoReleaseFinder() { IdCompany = li.IdCompany, EntryNumber = objEEI.EntryNumber };

                foreach (CargoRelease ixCargoRelease in tmpCargoReleaseBLL.Select(tmpCargoReleaseFinder))
                    lstCargoReleaseResult.Add(ixCargoRelease);
            }

            // One release can be found by several searches, so results are grouped by
            // IdCargoRelease and each id is loaded once more. For example, release 12 found both
            // by number and by ITN appears once. The order follows each id's first appearance.
            List<IGrouping<int, CargoRelease>> lstCargoGrouping = lstCargoReleaseResult.GroupBy(x => x.IdCargoRelease).ToList();

            foreach (IGrouping<int, CargoRelease> ixCargoGruop in lstCargoGrouping)
            {
                CargoRelease objCargo = tmpCargoReleaseBLL.Select(ixCargoGruop.Key);
                lstResult.Add(objCargo);
            }

            return lstResult;
        }
    }
}
