/*
 * Imports exchange rates from an XML exchange document and stores them as FactorMoneda rows, and
 * looks up the rate that applies to a currency and a date. LoadXML walks each rate element and
 * validates the company, the dates, the rate and both currencies, creating missing currency
 * catalog entries. It then shifts, trims or splits stored rows that touch the new range before
 * inserting the new pieces, and writes failures back into the element's Log node and the
 * web-service log. The lookup methods read the company's Settings to choose the currency, then
 * query mostly through DAL instances given the base class's mapper. Most of them wrap failures in
 * new exceptions, some after rolling back an open session.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using System.Xml;
using System.Xml.Linq;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Holds no fields of its own; every method builds its DALs and finders per call and relies on
    /// the base class for li, mapper and Connection.
    /// </summary>
    public class FactorMonedaBLL : GenericBLL<FactorMoneda, FactorMonedaDAL, int, FactorMonedaFinder>
	{		
		#region Constructor
        public FactorMonedaBLL(LoginInfo info): base(info){
		}
		#endregion


        #region XMLExchangeBehavior
        /// <summary>
        /// Returns a ResultObjects whose XMLDoc is the input re-serialized after Log entries were
        /// appended to the failing elements. objWSTransferParam.ErrorFlag ends up holding the
        /// outcome of the last element processed. An unexpected exception is logged and aborts the
        /// remaining elements.
        /// </summary>
        public ResultObjects LoadXML(XmlDocument XMLDoc, int idLogWebService, LoginInfo objLoginInfo, WSTransferParam objWSTransferParam)
        {
            ResultObjects result = new ResultObjects();
         
            result.XMLDoc = new XmlDocument();

            List<string> listLogMessage = new List<string>();
            XmlV2Class.ExchangeRate.LogType objLogTypeExchangeRate=null;

            IList<FactorMoneda> objListFactorMoneda = null;
            FactorMoneda objFactorMonedaResult = null;
            // A second instance built from the same login performs the Insert and Update calls,
            // while the date-range queries run on this instance.
            FactorMonedaBLL objFactorMonedaBLL = new FactorMonedaBLL(this.li);

            FactorMonedaFinder objFactorMonedaFinder = new FactorMonedaFinder();
            // listFactorMonedaTemporal holds the stored rows of one element sorted by date;
            // listFactorMonedaAdicionales collects the new rows to insert.
            List<FactorMoneda> listFactorMonedaTemporal = new List<FactorMoneda>();
            List<FactorMoneda> listFactorMonedaAdicionales = new List<FactorMoneda>();

            IList<Catalogo> listCatalogResult = null;
            CatalogoBLL catalogoBLL = new CatalogoBLL(this.li);
            Catalogo catalogoFinder = new Catalogo();     
     

            // These flags and ids are declared outside the loop, but on every path that reads them
            // they are assigned again for the current element.
            bool isCompanyNumber = false;         
            bool isStartGratherEndDate = false;
            bool isGratherCeroRate = false;

            bool isValidOriginISOCodeCountry = false;
            bool isValidDestISOCodeCountry = false;

            int idCatalogOriginISOCodeCountry=-1;
            int idCatalogDestISOCodeCountry = -1;
            int idRegistroDestino = -1;

            // The whole input is parsed again into the generated ExchangeRate3 tree; Log nodes are
            // appended to this tree, not to XMLDoc.
            XmlV2Class.ExchangeRate.ExchangeRate3 objExchangeRate = XmlV2Class.ExchangeRate.ExchangeRate3.LoadFromString(XMLDoc.InnerXml);

            // Only the first ExchangeRates container is read, and each ExchangeRate4 entry in it
            // is one rate to import.
            XmlV2Class.ExchangeRate.ExchangeRatesType.MemberElement_ExchangeRate4 listExchageRateTypeUnified = objExchangeRate.ExchangeRates.First.ExchangeRate4;

            foreach (XmlV2Class.ExchangeRate.ExchangeRateType exchangeRateType in listExchageRateTypeUnified)
            {
                try
                {
                    // ErrorFlag starts true for each element and is cleared only after the rate
                    // has been saved, so every exit without a save leaves it true and triggers the
                    // log block below.
                    objWSTransferParam.ErrorFlag = true;
                    // An element passes this first gate only when the company number and both
                    // currency ISO codes are non-empty.
                    isCompanyNumber = (((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).CompanyNumber.Value != string.Empty);
                    isValidOriginISOCodeCountry = (((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.ISOCode.Value != string.Empty);
                    isValidDestISOCodeCountry = (((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.ISOCode.Value  != string.Empty);

                    // Despite its name, isStartGratherEndDate below is true when the start date is
                    // on or before the end date, so equal start and end dates pass. The rate must
                    // be strictly above zero.
                    if (isCompanyNumber && isValidOriginISOCodeCountry && isValidDestISOCodeCountry)
                    {
                        //obtiene numero de compañia
                        idRegistroDestino = WebServiceValidation.ValidCompany(((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).CompanyNumber.Value);
                        // ValidCompany's result matters only as a found or not-found test, with -1
                        // meaning not found; the id itself is not used further.
                        isCompanyNumber = (idRegistroDestino == -1) ? false : true;

                        //Valida las fechas
                        isStartGratherEndDate = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).StartDate.Value.Value <= ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).EndtDate.Value.Value;

                        //Valida tipo de cambio mayor a cero
                        isGratherCeroRate = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).Rate.First.Value > 0;

                        //valida los datos de monedas, si estos no existen los inserta                                   
                        catalogoFinder.IdDominio = (int)eCatalogo.COUNTRY;
                        // The currency is looked up in the COUNTRY catalog domain with its ISO
                        // code in StringVar2, and the IdCatalogo of the first match is used.
                        catalogoFinder.StringVar2 = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.ISOCode.Value;
                        listCatalogResult = catalogoBLL.SelectCatalogoAll(catalogoFinder);
                       

                        if (listCatalogResult != null && listCatalogResult.Count > 0)
                        {
                            idCatalogOriginISOCodeCountry = listCatalogResult[0].IdCatalogo;
                        }
                        else 
                        {                            
                            // On a miss, the same finder is filled with the currency's fields,
                            // with Nombre, Name and Descripcion all taking the currency name. It
                            // is inserted only when culture, name and display description are all
                            // non-empty; otherwise the id becomes -1 and the element fails
                            // validation.
                            catalogoFinder.Activo = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.Active.Value;
                            catalogoFinder.Culture = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.Description2.First.Culture.Value;
                            catalogoFinder.Nombre = catalogoFinder.Name = catalogoFinder.Descripcion = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.Name.Value;
                            catalogoFinder.Description = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.Description2.First.DisplayDescription.Value;
                            catalogoFinder.StringVar3 = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.ISOCodeCountry.Value;
                            idCatalogOriginISOCodeCountry = (((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.Description2.First.Culture.Value != string.Empty &&
                            ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.Name.Value != string.Empty && ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.Description2.First.DisplayDescription.Value != string.Empty) ? catalogoBLL.Insert(catalogoFinder) : -1;
                        }
                        
                        // catalogoFinder is reused here: the destination lookup keeps IdDominio
                        // and any fields set by an origin insert, and the finder also carries over
                        // to later elements.
                        catalogoFinder.StringVar2 = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.ISOCode.Value;
                        listCatalogResult = catalogoBLL.SelectCatalogoAll(catalogoFinder);

                        if (listCatalogResult != null && listCatalogResult.Count > 0)
                        {
                            idCatalogDestISOCodeCountry = listCatalogResult[0].IdCatalogo;
                        }
                        else
                        {
                            catalogoFinder.Activo = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.Active.Value;
                            catalogoFinder.Culture = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.Description2.First.Culture.Value;
                            catalogoFinder.Nombre = catalogoFinder.Name = catalogoFinder.Descripcion = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.Name.Value;
                            catalogoFinder.Description = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.Description2.First.DisplayDescription.Value;
                            catalogoFinder.StringVar3 = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.ISOCodeCountry.Value;
                            idCatalogDestISOCodeCountry = (((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.Description2.First.Culture.Value != string.Empty &&
                            ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.Name.Value != string.Empty && ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.Description2.First.DisplayDescription.Value != string.Empty) ? catalogoBLL.Insert(catalogoFinder) : -1;
                        }


                        //Graba Tipo de Cambio
                        if (isCompanyNumber && isStartGratherEndDate && isGratherCeroRate && idCatalogOriginISOCodeCountry > 0 && idCatalogDestISOCodeCountry > 0)
                        {                            
                            // Stored rates are keyed by the destination currency's catalog id; the
                            // origin id is only checked for validity.
                            objFactorMonedaFinder.IdMoneda = idCatalogDestISOCodeCountry;
                            objFactorMonedaFinder.FechaInicial = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).StartDate.Value.Value;
                            objFactorMonedaFinder.FechaFinal = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).EndtDate.Value.Value;

                            // The rows that SelectDateRangeLess returns for this currency and
                            // range are sorted into listFactorMonedaTemporal first.
                            objListFactorMoneda = SelectDateRangeLess(objFactorMonedaFinder);

                            // Selection sort: each pass moves the row with the earliest
                            // FechaInicial (ties go to the earlier FechaFinal) into the temporal
                            // list and removes it from the query result, until that result is
                            // empty. Example: rows 5–9, 2–6 and 2–4 come out as 2–4, 2–6, 5–9.
                            while (objListFactorMoneda.Count > 0)
                            {
                                foreach (FactorMoneda factorMonedaAux in objListFactorMoneda)
                                {
                                    if (objFactorMonedaResult == null)
                                    {
                                        objFactorMonedaResult = factorMonedaAux;
                                    }
                                    else if (factorMonedaAux.FechaInicial < objFactorMonedaResult.FechaInicial) 
                                    {
                                        objFactorMonedaResult = factorMonedaAux;
                                    }
                                    else if (factorMonedaAux.FechaInicial == objFactorMonedaResult.FechaInicial && factorMonedaAux.FechaFinal < objFactorMonedaResult.FechaFinal) 
                                    {
                                        objFactorMonedaResult = factorMonedaAux;
                                    }
                                }
                                listFactorMonedaTemporal.Add(objFactorMonedaResult);
                                objListFactorMoneda.Remove(objFactorMonedaResult);
                                // Reset so that the next pass searches for its minimum from
                                // scratch.
                                objFactorMonedaResult = null;
                            }

                            // The incoming rate as a row: destination currency id, the element's
                            // dates and its first Rate value.
                            objFactorMonedaResult = new FactorMoneda();
                            objFactorMonedaResult.idMoneda = idCatalogDestISOCodeCountry;
                            objFactorMonedaResult.FechaInicial = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).StartDate.Value.Value;
                            objFactorMonedaResult.FechaFinal = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).EndtDate.Value.Value;
                            objFactorMonedaResult.factor = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).Rate.First.Value;

                            // Walks adjacent sorted rows, using starts already shifted in earlier
                            // steps. An overlap moves the later row's start to the earlier row's
                            // end, a gap becomes a new row at the incoming factor, and touching
                            // rows are left alone. Example: 2–4, 3–7, 9–12 become 2–4, 4–7, 9–12,
                            // and a 7–9 row is queued.
                            for (int i = 0; i < listFactorMonedaTemporal.Count - 1; i++) 
                            {
                                if (listFactorMonedaTemporal[i].FechaFinal > listFactorMonedaTemporal[i + 1].FechaInicial)
                                {
                                    listFactorMonedaTemporal[i + 1].FechaInicial = listFactorMonedaTemporal[i].FechaFinal;
                                }
                                else if (listFactorMonedaTemporal[i].FechaFinal < listFactorMonedaTemporal[i + 1].FechaInicial)
                                {
                                    listFactorMonedaAdicionales.Add(new FactorMoneda() {
                                        FechaFinal = listFactorMonedaTemporal[i + 1].FechaInicial,
                                        FechaInicial = listFactorMonedaTemporal[i].FechaFinal,
                                        idMoneda = objFactorMonedaResult.idMoneda,
                                        factor = objFactorMonedaResult.factor
                                    });
                                }
                            }

                            // When stored rows exist, the part of the incoming range before the
                            // first row is queued at the front and the part after the last row at
                            // the end. With incoming 0–15 in the example above, rows 0–2 and 12–15
                            // are queued.
                            if (listFactorMonedaTemporal.Count > 0) 
                            {
                                listFactorMonedaAdicionales.Insert(0, new FactorMoneda() { 
                                    FechaFinal = listFactorMonedaTemporal[0].FechaInicial,
                                    FechaInicial = objFactorMonedaResult.FechaInicial,
                                    idMoneda = objFactorMonedaResult.idMoneda,
                                    factor = objFactorMonedaResult.factor                                    
                                });

                                listFactorMonedaAdicionales.Add(new FactorMoneda(){
                                    FechaFinal = objFactorMonedaResult.FechaFinal,
                                    FechaInicial = listFactorMonedaTemporal[listFactorMonedaTemporal.Count - 1].FechaFinal,
                                    idMoneda = objFactorMonedaResult.idMoneda,
                                    factor = objFactorMonedaResult.factor
                                });
                            }

                            // A queued row whose dates exactly match a stored row is removed from
                            // the insert list and passes its factor to that stored row instead.
                            // The i-- keeps the index on the element that moved into the removed
                            // slot.
                            for (int i = 0; i < listFactorMonedaAdicionales.Count; i++)
                            {
                                for (int j = 0; j < listFactorMonedaTemporal.Count; j++) 
                                {
                                    if (listFactorMonedaAdicionales[i].FechaInicial == listFactorMonedaTemporal[j].FechaInicial &&
                                        listFactorMonedaAdicionales[i].FechaFinal == listFactorMonedaTemporal[j].FechaFinal)
                                    {
                                        listFactorMonedaTemporal[j].factor = listFactorMonedaAdicionales[i].factor;
                                        listFactorMonedaAdicionales.RemoveAt(i);
                                        i--;
                                        break;
                                    }                                
                                }
                            }

                            // Each stored row from the range query is written back with its
                            // shifted start and any copied factor.
                            foreach(FactorMoneda objFactor in listFactorMonedaTemporal)
                            {
                                objFactorMonedaBLL.Update(objFactor);
                            }

                            // Cleared so that the list starts empty for the next element.
                            listFactorMonedaTemporal.Clear();                            

                            // The inherited Select runs with the same finder after those updates.
                            // If it returns a row, the first row is split around the incoming
                            // range: the incoming row and a tail from the incoming end to the
                            // row's old end, at the incoming factor, are queued. Example: a stored
                            // 1–31 with incoming 10–20 queues 10–20 and 20–31 and cuts the stored
                            // row to 1–10.
                            objListFactorMoneda = Select(objFactorMonedaFinder);

                            if (objListFactorMoneda.Count > 0) 
                            {
                                listFactorMonedaAdicionales.Add(objFactorMonedaResult);

                                listFactorMonedaAdicionales.Add(new FactorMoneda()
                                {
                                    FechaInicial = objFactorMonedaResult.FechaFinal,
                                    FechaFinal = objListFactorMoneda[0].FechaFinal,
                                    idMoneda = objFactorMonedaResult.idMoneda,
                                    factor = objFactorMonedaResult.factor
                                   }
                                );

                                // This must stay after the tail row above is built, because the
                                // tail reads this row's original FechaFinal.
                                objListFactorMoneda[0].FechaFinal = objFactorMonedaResult.FechaInicial;
                                objFactorMonedaBLL.Update(objListFactorMoneda[0]);
                            }

                            // Only the first row of each cross query is trimmed: a start-cross row
                            // is made to end where the incoming range starts, and an end-cross row
                            // to start where it ends.
                            objListFactorMoneda = SelectDateStartCross(objFactorMonedaFinder);

                            if (objListFactorMoneda.Count > 0)
                            {
                                objListFactorMoneda[0].FechaFinal = objFactorMonedaResult.FechaInicial;
                                objFactorMonedaBLL.Update(objListFactorMoneda[0]);
                            }

                            objListFactorMoneda = SelectDateEndCross(objFactorMonedaFinder);

                            if (objListFactorMoneda.Count > 0)
                            {
                                objListFactorMoneda[0].FechaInicial = objFactorMonedaResult.FechaFinal;
                                objFactorMonedaBLL.Update(objListFactorMoneda[0]);
                            }

                            // When pieces were queued, only those pieces are inserted, so the
                            // incoming row itself goes in only if the split branch above queued
                            // it. With nothing queued, the incoming row is inserted whole.
                            if (listFactorMonedaAdicionales.Count > 0)
                            {
                                foreach (FactorMoneda objFactor in listFactorMonedaAdicionales)
                                {
                                    objFactorMonedaBLL.Insert(objFactor);
                                }
                            }
                            else
                            {
                                objFactorMonedaBLL.Insert(objFactorMonedaResult);                                
                            }
                            
                            objWSTransferParam.ErrorFlag = false;

                        }
                        else
                        {
                            // Each failed check adds its own message, so one element can log
                            // several.
                            if (!isCompanyNumber)
                            {
                                listLogMessage.Add(Resources.LogMessages.Company_numberNotFound.Replace("{0}", ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).CompanyNumber.Value));
                            }

                            if (!isStartGratherEndDate)
                            {
                                listLogMessage.Add(Resources.LogMessages.StartDateGraterThanEndDate);
                            }

                            if (!isGratherCeroRate)
                            {
                                listLogMessage.Add(Resources.LogMessages.RateGreaterThanCero.Replace("{0}", ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).Rate.First.Value.ToString()));
                            }

                            if (idCatalogOriginISOCodeCountry <= 0)
                            {
                                listLogMessage.Add(Resources.LogMessages.CountryISOCodeNotValid.Replace("{0}", ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.ISOCode.Value));
                            }

                            if (idCatalogDestISOCodeCountry <= 0)
                            {
                                listLogMessage.Add(Resources.LogMessages.CountryISOCodeNotValid.Replace("{0}", ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.ISOCode.Value));
                            }                            
                        }
                    }
                    else 
                    {
                        // Reached when the company number or an ISO code is empty; only these two
                        // presence messages are possible here.
                        if (!isCompanyNumber) 
                        {
                            listLogMessage.Add(Resources.Errors.MSG_CompanyNotFound);
                        }

                        if (!isValidOriginISOCodeCountry || !isValidDestISOCodeCountry) 
                        {
                            listLogMessage.Add(Resources.LogMessages.InvalidISOCountry);
                        }
                    }

                    //Registro de LOG
                    if (objWSTransferParam.ErrorFlag)
                    {
                        // Log entries are written into the element itself, creating its Log node
                        // on first use, so the returned XML shows the sender which rates failed.
                        if (!((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).Log2.Exists)
                        { 
                            ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).Log2.Append();
                        }

                        objLogTypeExchangeRate = ((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).Log2.First;

                        //Registra log en DB para documento con error                        
                        foreach (string logMessage in listLogMessage)
                        {
                            ((XmlV2Class.ExchangeRate.Log)objLogTypeExchangeRate).LogText.Append().Value = logMessage;

                            // The database log is written only for a positive log id; the entry in
                            // the XML is added in either case.
                            if(idLogWebService > 0)
                            {
                                WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)exchangeRateType).Node, logMessage, WebServiceClass.GetDocumentNumber(WebServiceType.ExchangeRates, XMLDoc));
                            }
                        }

                        // Cleared only here; successful elements never add messages, so nothing
                        // carries over to the next element.
                        listLogMessage.Clear();
                    }
                }
                catch (Exception exception)
                {
                    // Any exception, including one from the saves, is wrapped with the element's
                    // company number and currency codes filled into the message template. A
                    // SupplyTrackValidationException also has its own message appended after a
                    // newline. The wrapper is recorded with InsertErrorLog and rethrown, so the
                    // remaining elements are skipped and no XML is returned.
                    SupplyTrackUnhandledException objSupplyTrackUnhandledException = new SupplyTrackUnhandledException(Resources.LogMessages.WS_UnhandledExceptionExchangeRate.Replace("#CompanyNumber#",((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).CompanyNumber.Value).Replace("#OriginCurrency#",((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).OriginCurrency.First.ISOCode.Value).Replace("#DestCurrency#",((XmlV2Class.ExchangeRate.ExchangeRate2)exchangeRateType).DestCurrency.First.ISOCode.Value)+ ((exception is SupplyTrackValidationException) ? '\n' + exception.Message : string.Empty), exception);
                    ErrorLogBLL.InsertErrorLog(objSupplyTrackUnhandledException, objLoginInfo);
                    throw objSupplyTrackUnhandledException;

                }
            }

            // Serializes the parsed tree, now carrying the appended Log nodes, into the returned
            // document.
            result.XMLDoc.LoadXml(((Altova.Xml.TypeBase)objExchangeRate).Node.InnerXml);

            return result;
        }
        #endregion

		
		#region SectionExchange
        /// <summary>
        /// Returns true when the DAL returns any object for the finder. Errors become a plain
        /// Exception whose text is the location prefix followed directly by the original message.
        /// </summary>
        public bool SelectExistExchangeRate(TipoCambioFinder finder)
        {

            TipoCambioDAL TipoCambioDAL = new TipoCambioDAL();
            try
            {
                TipoCambioDAL.Map = this.mapper;
                if (TipoCambioDAL.SelectExistExchangeRate(finder) !=null) return true;
                else return false;
             }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:SelectExistExchageRate, Class: FactorMonedaBLL" + ex.Message);
            }

        }

        /// <summary>
        /// Finds the rate for the company's configured currency on the given day. With no Settings
        /// row, or a non-positive IdCurrency or ExchangeRateCurrency, an empty FactorMoneda is
        /// returned. Otherwise the first row from Select, with the day as both bounds, is used, and
        /// Current is true only when its start date is today. Failing that, SelectLastFactorMoneda
        /// searched from today supplies a row marked not current, or an empty object when it
        /// returns null.
        /// </summary>
        public FactorMoneda SelectExchangeRate(DateTime date)
        {

            Settings objSettings = new Settings();
            SettingsBLL objSettingsBLL = new SettingsBLL(this.li);            
            IList<Settings> objListSettings = objSettingsBLL.Select(new Settings() {IdCompany = li.IdCompany});

            if (objListSettings != null && objListSettings.Count > 0)
                objSettings = objListSettings[0];

            // Round-trips through the short date string to drop the time of day, so 15:42 becomes
            // midnight of the same day; both conversions use the current culture.
            date = Convert.ToDateTime(date.ToShortDateString());
            FactorMoneda result = new FactorMoneda();
            FactorMonedaFinder FactorMonedaFinder;
            IList<FactorMoneda> Listtipo;
            if(objSettings.IdCurrency > 0 && objSettings.ExchangeRateCurrency > 0)
            {
                FactorMonedaFinder = new FactorMonedaFinder();
                FactorMonedaFinder.IdMoneda = objSettings.IdCurrency;
                FactorMonedaFinder.FechaInicial = date;
                FactorMonedaFinder.FechaFinal = date;
                Listtipo = null;
                try
                {
                    Listtipo = this.Select(FactorMonedaFinder);
                }
                catch (SupplyTrackException stex)
                {
                    // SupplyTrackExceptions pass through as they are; anything else is wrapped
                    // with the connection, the login and the current request URL.
                    throw stex;
                }
                catch (Exception ex)
                {
                   throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
                }

                if (Listtipo != null && Listtipo.Count > 0)
                {
                    result = Listtipo[0];
                    if (result.FechaInicial.Value.Date == DateTime.Today) result.Current = true;
                    else result.Current = false;
                }
                else
                {
                    FactorMonedaFinder.FechaBusqueda = DateTime.Today;
                    result = SelectLastFactorMoneda(FactorMonedaFinder);
                    if (result != null)
                    {
                        result.Current = false;
                    }
                    else
                    {
                        result = new FactorMoneda();
                    }
                }

              

              
            }

            return result;

        }


        /// <summary>
        /// Reads one Entidad inside its own mapper transaction, which is committed on success. On
        /// failure it is rolled back before the error is rethrown as a plain Exception with DAL
        /// location text.
        /// </summary>
        private Entidad SelectEntity(int idEntity)
        {          
            EntidadDAL EntidadDAL = new EntidadDAL();
            EntidadDAL.Map = this.mapper;
            Entidad obj = new Entidad();

            try
            {
                mapper.BeginTransaction();
                obj = EntidadDAL.Select(idEntity);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FactorMonedaBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
            }

            return obj;
        }

        /// <summary>
        /// Uses the same transaction pattern and returns the first matching currency, or a new
        /// empty CatCurrency when the query yields null or no rows.
        /// </summary>
        private CatCurrency SelectCurrency(CatalogFinder catalogFinder)
        {
            CatCurrencyDAL CatCurrencyDAL = new CatCurrencyDAL();
            CatCurrencyDAL.Map = this.mapper;
            IList<CatCurrency> objList = null;

            try
            {
                mapper.BeginTransaction();
                objList = CatCurrencyDAL.Select(catalogFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FactorMonedaBLL.cs; Class:CatCurrencyDAL; Method:Select;\n" + ex.Message);
            }

            CatCurrency obj = new CatCurrency();
            if (objList != null && objList.Count > 0)
            {
                obj = objList[0];
            }
            return obj;
        }

        /// <summary>
        /// Forwards the finder to the DAL with the shared mapper; SelectExchangeRate sets
        /// FechaBusqueda to today before calling it.
        /// </summary>
        public FactorMoneda SelectLastFactorMoneda(FactorMonedaFinder objTipoCambioFinder)
        {

            FactorMonedaDAL FactorMonedaDAL = new FactorMonedaDAL();
            try
            {
                FactorMonedaDAL.Map = this.mapper;

                return FactorMonedaDAL.SelectLastFactorMoneda(objTipoCambioFinder);

            }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:SelectLastFactorMoneda, Class: FactorMonedaBLL" + ex.Message);
            }


        }


        /// <summary>
        /// DataObjectMethod marks this as a select method for data-source designers. A
        /// SupplyTrackException is rethrown after the open mapper session is rolled back; other
        /// errors are rolled back too and then wrapped. LoadXML uses the first row to end a stored
        /// row where the incoming range starts.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<FactorMoneda> SelectDateStartCross(FactorMonedaFinder param)
        {
            FactorMonedaDAL objList = new FactorMonedaDAL();
            objList.Map = this.mapper;

            IList<FactorMoneda> objReturn = null;

            try
            {                
                objReturn = objList.SelectDateStartCross(param);
            }
            catch (SupplyTrackException stex)
            {
                // IsSessionStarted guards the rollback, so a failure with no open session does not
                // call RollBackTransaction.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objReturn;
        }

        /// <summary>
        /// Uses the same pattern as SelectDateStartCross; LoadXML uses the first row to move a
        /// stored row's start to the incoming end.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<FactorMoneda> SelectDateEndCross(FactorMonedaFinder param) 
        {
            FactorMonedaDAL objList = new FactorMonedaDAL();
            objList.Map = this.mapper;

            IList<FactorMoneda> objReturn = null;

            try
            {                
                objReturn = objList.SelectDateEndCross(param);
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objReturn;
        }


        /// <summary>
        /// Uses the same pattern; LoadXML treats the result as the stored rows to sort and fit
        /// around the incoming range.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<FactorMoneda> SelectDateRangeLess(FactorMonedaFinder param) 
        {
            FactorMonedaDAL objList = new FactorMonedaDAL();
            objList.Map = this.mapper;

            IList<FactorMoneda> objReturn = null;

            try
            {                
                objReturn = objList.SelectDateRangeLess(param);
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objReturn;
        }

        /// <summary>
        /// Forwards directly to a new DAL without assigning Map and without wrapping exceptions,
        /// unlike the methods around it.
        /// </summary>
        public FactorMoneda SelectLastExchangeRateBeforeDate(FactorMonedaFinder param)
        {

            FactorMonedaDAL FactorMonedaDAL = new FactorMonedaDAL();

            return FactorMonedaDAL.SelectLastExchangeRateBeforeDate(param);

        }


        /// <summary>
        /// Returns the DAL's integer result; errors are wrapped in the same way as in
        /// SelectExistExchangeRate.
        /// </summary>
        public int UpdateValueFactorMoneda(FactorMoneda obj)
        {

            FactorMonedaDAL FactorMonedaDAL = new FactorMonedaDAL();
            FactorMonedaDAL.Map = this.mapper;

            try
            {
                return FactorMonedaDAL.UpdateValueFactorMoneda(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:UpdateValueFactorMoneda, Class: FactorMonedaBLL" + ex.Message);
            }


        }

        /// <summary>
        /// The local variable FactorMoneda hides the type name inside this method, so
        /// FactorMoneda.InsertaFactorMoneda is an instance call on the DAL.
        /// </summary>
        public void InsertaFactormoneda(FactorMoneda obj)
        {

            FactorMonedaDAL FactorMoneda = new FactorMonedaDAL();
            FactorMoneda.Map = this.mapper;

            try
            {
                 FactorMoneda.InsertaFactorMoneda(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:InsertaFactormoneda, Class: FactorMonedaBLL" + ex.Message);
            }


        }

        /// <summary>
        /// Works like SelectExchangeRate, but keeps the time of day and sets no Current flag. It
        /// returns what SelectLastExchangeRateBeforeDate gives for the configured currency with the
        /// date as both bounds, or an empty FactorMoneda when settings are missing or not positive
        /// or nothing is found.
        /// </summary>
        public FactorMoneda SelectExchangeRateAutomaticallyInPedimentos(DateTime date)
        {
            FactorMoneda objResult = new FactorMoneda();
            Settings objSettings = new Settings();
            SettingsBLL objSettingsBLL = new SettingsBLL(this.li);
            IList<Settings> objListSettings = objSettingsBLL.Select(new Settings() { IdCompany = li.IdCompany});

            if (objListSettings != null && objListSettings.Count > 0)
            {
                objSettings = objListSettings[0];
            }

            if (objSettings.IdCurrency > 0 && objSettings.ExchangeRateCurrency > 0)
            {
                FactorMonedaFinder FactorMonedaFinder = new FactorMonedaFinder();
                FactorMonedaFinder.IdMoneda = objSettings.IdCurrency;
                FactorMonedaFinder.FechaInicial = date;
                FactorMonedaFinder.FechaFinal = date;
                FactorMoneda objFactorMoneda = SelectLastExchangeRateBeforeDate(FactorMonedaFinder);

                if (objFactorMoneda != null)
                {
                    objResult = objFactorMoneda;
                }
            }


            return objResult;
        }

        /// <summary>
        /// The extra inner block only scopes the DAL variable; the method forwards with the mapper
        /// and wraps failures, as SelectExchange does.
        /// </summary>
        public FactorMoneda SelectExchangeRateRangeDate(FactorMoneda objTipoCambioFinder)
        {
            {

                FactorMonedaDAL FactorMonedaDAL = new FactorMonedaDAL();
                try
                {
                    FactorMonedaDAL.Map = this.mapper;

                    return FactorMonedaDAL.SelectExchangeRateRangeDate(objTipoCambioFinder);

                }
                catch (Exception ex)
                {
                    throw new Exception("Error BLL Method:SelectExchangeRateRangeDate, Class: FactorMonedaBLL" + ex.Message);
                }


            }
        }

        public FactorMoneda SelectExchange(FactorMoneda objTipoCambioFinder)
        {

            FactorMonedaDAL FactorMonedaDAL = new FactorMonedaDAL();
            try
            {
                FactorMonedaDAL.Map = this.mapper;

                return FactorMonedaDAL.SelectExchange(objTipoCambioFinder);

            }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:SelectExchange, Class: FactorMonedaBLL" + ex.Message);
            }


        }

		#endregion
		
	}
}
