/*
 * Loads exchange-rate data from a web-service XML batch into stored TipoCambio date ranges, and
 * looks up the rate for the company's configured currency pair. LoadXML walks each ExchangeRate
 * node, resolves the company and both currencies (adding missing currencies to the catalog), then
 * cuts or extends existing ranges so that the new rate fills its dates. The date-window select
 * wrappers feed that step. Validation messages are written back into each node's Log element, and
 * the changed document is returned. Other members are thin DAL wrappers, or settings-driven
 * lookups for a single date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Resources;
using System.Xml;
using SupplyTrack.Exceptions;
using System.Web;
using ExchangeRate = XmlV2Class.ExchangeRate;

namespace SupplyTrack.BLL
{
    public class TipoCambioBLL : GenericBLL<SupplyTrack.Objects.TipoCambio, TipoCambioDAL, int, TipoCambioFinder>
    {
        public TipoCambioBLL(LoginInfo info) : base(info) { }

         /// <summary>
         /// Processes each node on its own. Validation problems are collected as messages and
         /// written into the node, while any thrown exception stops the whole batch.
         /// objWSTransferParam.ErrorFlag ends up holding the outcome of the last processed node.
         /// The returned ResultObjects carries the document with its log entries.
         /// </summary>
         public SupplyTrack.Objects.ResultObjects LoadXML(XmlDocument XMLDoc, int idLogWebService, SupplyTrack.Objects.LoginInfo objLoginInfo, WSTransferParam objWSTransferParam)
         {
             ResultObjects result = new ResultObjects();
             result.XMLDoc = new XmlDocument();
             List<string> Logs = new List<string>();
             // The caller's XmlDocument is re-parsed from its InnerXml. Log entries are added to
             // this parsed copy, not to XMLDoc.
             ExchangeRate.ExchangeRate3 doc = ExchangeRate.ExchangeRate3.LoadFromString(XMLDoc.InnerXml);
             ExchangeRate.ExchangeRatesType.MemberElement_ExchangeRate4 info = doc.ExchangeRates.First.ExchangeRate4;

             ExchangeRate.LogType log;
             ExchangeRate.Log logSpecific;
             IList<TipoCambio> lstTipoCambioR = null;
             TipoCambio _TipoCambio = null;
             // A second TipoCambioBLL on the same login performs the updates and inserts, while
             // the date-window selects run on this instance.
             TipoCambioBLL objTipoCambioBLL = new TipoCambioBLL(li);
             TipoCambioFinder objTipoCambioFinder = new TipoCambioFinder();
             List<TipoCambio> lstAuxIntervals = new List<TipoCambio>();
             List<TipoCambio> lstInsertIntervals = new List<TipoCambio>();
             IList<Catalogo> lstCatalogo = null;
             CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
             // One Catalogo instance is reused for the origin and destination lookups and across
             // all nodes, so fields set for an earlier insert are still set on later lookups.
             Catalogo objCatalogo = new Catalogo();

             bool CompanyExist = false;
             bool DateValid = false;
             bool RateExist = false;
             bool originCurrency = false;
             bool destCurrency = false;
             // These ids live outside the loop and are only reassigned on the full-validation
             // path. A node that fails the presence check does not reset them.
             int idOri = -1, idDest = -1, idCompany = -1;


             foreach (ExchangeRate.ExchangeRateType exchangeRate in info)
             {
                 try
                 {
                     // Every node starts out as failed. Only a completed save clears the flag, and
                     // the flag decides whether the collected messages are written back.
                     objWSTransferParam.ErrorFlag = true;

                     // First check: the company number and both ISO codes must be non-empty before
                     // any database lookups are made.
                     CompanyExist = exchangeRate.CompanyNumber.Value != String.Empty;
                     originCurrency = exchangeRate.OriginCurrency.First.ISOCode.Value != String.Empty;
                     destCurrency = exchangeRate.DestCurrency.First.ISOCode.Value != String.Empty;

                     if (CompanyExist && originCurrency && destCurrency)
                     {
                         // ValidCompany returns -1 for an unknown company number. Any other value
                         // is kept as the company id for the finder and the new records.
                         CompanyExist = (idCompany = WebServiceValidation.ValidCompany(exchangeRate.CompanyNumber.Value)) == -1 ? false : true;
                         DateValid = exchangeRate.StartDate.Value.Value <= exchangeRate.EndtDate.Value.Value;
                         RateExist = exchangeRate.Rate.First.Value > 0;

                         objCatalogo.IdDominio = 2;// Moneda
                         // Currencies are matched by ISO code in StringVar2, and the id of the
                         // first match is used.
                         objCatalogo.StringVar2 = exchangeRate.OriginCurrency.First.ISOCode.Value;
                         lstCatalogo = objCatalogoBLL.SelectCatalogoAll(objCatalogo);
                         if (lstCatalogo != null && lstCatalogo.Count > 0)
                             idOri = lstCatalogo[0].IdCatalogo;
                         else
                         {
                             objCatalogo.Activo = exchangeRate.OriginCurrency.First.Active.Value;
                             objCatalogo.Culture = exchangeRate.OriginCurrency.First.Description2.First.Culture.Value;
                             string aux;
                             objCatalogo.Nombre = aux = exchangeRate.OriginCurrency.First.Name.Value;
                             objCatalogo.Name = aux = aux;
                             objCatalogo.Descripcion = aux;
                             objCatalogo.Description = exchangeRate.OriginCurrency.First.Description2.First.DisplayDescription.Value;
                             objCatalogo.StringVar3 = exchangeRate.OriginCurrency.First.ISOCodeCountry.Value;
                             // A currency missing from the catalog is inserted only when culture,
                             // name and display description are all non-empty. Otherwise -1 is
                             // stored, which fails the idOri > 0 check below and logs an invalid
                             // ISO code message.
                             idOri = (exchangeRate.OriginCurrency.First.Description2.First.Culture.Value != String.Empty && exchangeRate.OriginCurrency.First.Name.Value != String.Empty && exchangeRate.OriginCurrency.First.Description2.First.DisplayDescription.Value != String.Empty) ? objCatalogoBLL.Insert(objCatalogo) : -1;
                         }


                         // The destination lookup uses the same object with only StringVar2
                         // replaced, then follows the same find-or-insert rule.
                         objCatalogo.StringVar2 = exchangeRate.DestCurrency.First.ISOCode.Value;
                         lstCatalogo = objCatalogoBLL.SelectCatalogoAll(objCatalogo);
                         if (lstCatalogo != null && lstCatalogo.Count > 0)
                             idDest = lstCatalogo[0].IdCatalogo;
                         else
                         {
                             objCatalogo.Activo = exchangeRate.DestCurrency.First.Active.Value;
                             objCatalogo.Culture = exchangeRate.DestCurrency.First.Description2.First.Culture.Value;
                             string aux;
                             objCatalogo.Nombre = aux = exchangeRate.DestCurrency.First.Name.Value;
                             objCatalogo.Name = aux = aux;
                             objCatalogo.Descripcion = aux;
                             objCatalogo.Description = exchangeRate.DestCurrency.First.Description2.First.DisplayDescription.Value;
                             objCatalogo.StringVar3 = exchangeRate.DestCurrency.First.ISOCodeCountry.Value;
                             idDest = (exchangeRate.DestCurrency.First.Description2.First.Culture.Value != String.Empty && exchangeRate.DestCurrency.First.Name.Value != String.Empty && exchangeRate.DestCurrency.First.Description2.First.DisplayDescription.Value != String.Empty) ? objCatalogoBLL.Insert(objCatalogo) : -1;
                         }


                         // Saving needs all five checks to pass. Otherwise each failed check adds
                         // its own message in the else branch.
                         if (CompanyExist && DateValid && RateExist && idOri > 0 && idDest > 0)
                         {
                             objTipoCambioFinder.IdCompania = idCompany;
                             objTipoCambioFinder.IdMonedaDestino = idDest;
                             objTipoCambioFinder.IdMonedaOrigen = idOri;
                             objTipoCambioFinder.FechaInicial = exchangeRate.StartDate.Value.Value;
                             objTipoCambioFinder.FechaFinal = exchangeRate.EndtDate.Value.Value;

                             // Existing records returned for the new window are drained into
                             // lstAuxIntervals in ascending order by start date, then end date.
                             // This is a selection sort that picks the minimum and removes it from
                             // the source list.
                             lstTipoCambioR = SelectDateRangeLess(objTipoCambioFinder);
                             while (lstTipoCambioR.Count > 0)
                             {
                                 foreach (TipoCambio aux in lstTipoCambioR)
                                 {
                                     // Picks the earlier FechaInicial. On equal starts, it picks
                                     // the earlier FechaFinal. The first element seen seeds the
                                     // comparison.
                                     _TipoCambio =
                                         _TipoCambio != null ?
                                             aux.FechaInicial < _TipoCambio.FechaInicial ?
                                             aux
                                             : aux.FechaInicial == _TipoCambio.FechaInicial && aux.FechaFinal < _TipoCambio.FechaFinal ? aux : _TipoCambio
                                         : aux;
                                 }
                                 lstAuxIntervals.Add(_TipoCambio);
                                 lstTipoCambioR.Remove(_TipoCambio);
                                 // Resetting to null is required, or the next pass would compare
                                 // against a record already removed.
                                 _TipoCambio = null;
                             }

                             // The incoming rate as a single record. It is inserted whole only
                             // when no pieces are generated below.
                             _TipoCambio = new TipoCambio();
                             _TipoCambio.IdCompania = idCompany;
                             _TipoCambio.IdMonedaDestino = idDest;
                             _TipoCambio.IdMonedaOrigen = idOri;
                             _TipoCambio.FechaInicial = exchangeRate.StartDate.Value.Value;
                             _TipoCambio.FechaFinal = exchangeRate.EndtDate.Value.Value;
                             _TipoCambio.TipoDeCambio = exchangeRate.Rate.First.Value;

                             // Walks the sorted existing ranges in neighbouring pairs. An overlap
                             // moves the later record's start to the earlier one's end, and a gap
                             // becomes a new record at the incoming rate. Example: A=[1,5],
                             // B=[3,8], C=[10,12] becomes B=[5,8] plus a new [8,10]. Touching
                             // ranges add nothing.
                             for (int x = 0; x < lstAuxIntervals.Count - 1; x++)
                             {
                                 if (lstAuxIntervals[x].FechaFinal > lstAuxIntervals[x + 1].FechaInicial)
                                 {
                                     lstAuxIntervals[x + 1].FechaInicial = lstAuxIntervals[x].FechaFinal;
                                 }
                                 else if (lstAuxIntervals[x].FechaFinal < lstAuxIntervals[x + 1].FechaInicial)
                                 {
                                     lstInsertIntervals.Add(new TipoCambio()
                                     {
                                         FechaFinal = lstAuxIntervals[x + 1].FechaInicial,
                                         FechaInicial = lstAuxIntervals[x].FechaFinal,
                                         IdCompania = _TipoCambio.IdCompania,
                                         IdMonedaDestino = _TipoCambio.IdMonedaDestino,
                                         IdMonedaOrigen = _TipoCambio.IdMonedaOrigen,
                                         TipoDeCambio = _TipoCambio.TipoDeCambio
                                     });
                                 }
                             }
                             // Adds the part before the first existing range and the part after
                             // the last one. With a new range [0,15] and the example above, the
                             // inserts are [0,1], [8,10] and [12,15].
                             if (lstAuxIntervals.Count > 0)
                             {
                                 lstInsertIntervals.Insert(0, new TipoCambio()
                                 {
                                     FechaFinal = lstAuxIntervals[0].FechaInicial,
                                     FechaInicial = _TipoCambio.FechaInicial,
                                     IdCompania = _TipoCambio.IdCompania,
                                     IdMonedaDestino = _TipoCambio.IdMonedaDestino,
                                     IdMonedaOrigen = _TipoCambio.IdMonedaOrigen,
                                     TipoDeCambio = _TipoCambio.TipoDeCambio
                                 });
                                 lstInsertIntervals.Add(new TipoCambio()
                                 {
                                     FechaFinal = _TipoCambio.FechaFinal,
                                     FechaInicial = lstAuxIntervals[lstAuxIntervals.Count - 1].FechaFinal,
                                     IdCompania = _TipoCambio.IdCompania,
                                     IdMonedaDestino = _TipoCambio.IdMonedaDestino,
                                     IdMonedaOrigen = _TipoCambio.IdMonedaOrigen,
                                     TipoDeCambio = _TipoCambio.TipoDeCambio
                                 });
                             }
                             // A generated piece with exactly the same dates as an existing record
                             // is not inserted. Instead, the existing record takes the incoming
                             // rate.
                             for (int x = 0; x < lstInsertIntervals.Count; x++)
                             {
                                 for (int y = 0; y < lstAuxIntervals.Count; y++)
                                 {
                                     if (lstInsertIntervals[x].FechaInicial == lstAuxIntervals[y].FechaInicial && lstInsertIntervals[x].FechaFinal == lstAuxIntervals[y].FechaFinal)
                                     {
                                         lstAuxIntervals[y].TipoDeCambio = lstInsertIntervals[x].TipoDeCambio;
                                         lstInsertIntervals.RemoveAt(x);
                                         // RemoveAt shifts the following pieces down by one, so x
                                         // is stepped back to avoid skipping the next one.
                                         x--;
                                         break;
                                     }
                                 }
                             }
                             // Existing records are saved with any moved start dates and any rates
                             // copied above. They are then cleared so the next node starts with an
                             // empty list.
                             foreach (TipoCambio tc in lstAuxIntervals)
                             {
                                 objTipoCambioBLL.Update(tc);
                             }
                             lstAuxIntervals.Clear();


                             // When this plain select returns a record, the first one is split. It
                             // is cut to end at the new start, a copy with its rate runs from the
                             // new end to its old end, and the new record goes between them.
                             lstTipoCambioR = Select(objTipoCambioFinder);
                             if (lstTipoCambioR.Count > 0)
                             {
                                 lstInsertIntervals.Add(_TipoCambio);
                                 lstInsertIntervals.Add(new TipoCambio()
                                 {
                                     FechaInicial = _TipoCambio.FechaFinal,
                                     FechaFinal = lstTipoCambioR[0].FechaFinal,
                                     IdCompania = lstTipoCambioR[0].IdCompania,
                                     IdMonedaDestino = lstTipoCambioR[0].IdMonedaDestino,
                                     IdMonedaOrigen = lstTipoCambioR[0].IdMonedaOrigen,
                                     TipoDeCambio = lstTipoCambioR[0].TipoDeCambio
                                 });
                                 lstTipoCambioR[0].FechaFinal = _TipoCambio.FechaInicial;
                                 objTipoCambioBLL.Update(lstTipoCambioR[0]);
                             }
                             // The first record returned by the start-crossing query is shortened
                             // to end where the new range starts.
                             lstTipoCambioR = SelectDateStartCross(objTipoCambioFinder);
                             if (lstTipoCambioR.Count > 0)
                             {
                                 lstTipoCambioR[0].FechaFinal = _TipoCambio.FechaInicial;
                                 objTipoCambioBLL.Update(lstTipoCambioR[0]);
                             }
                             // The first record returned by the end-crossing query is moved to
                             // start where the new range ends.
                             lstTipoCambioR = SelectDateEndCross(objTipoCambioFinder);
                             if (lstTipoCambioR.Count > 0)
                             {
                                 lstTipoCambioR[0].FechaInicial = _TipoCambio.FechaFinal;
                                 objTipoCambioBLL.Update(lstTipoCambioR[0]);
                             }

                             // If any pieces were produced, only the pieces are inserted. The
                             // whole new record is inserted only when none were produced.
                             if (lstInsertIntervals.Count > 0)
                             {
                                 foreach (TipoCambio tc in lstInsertIntervals)
                                 {
                                     objTipoCambioBLL.Insert(tc);
                                 }
                             }
                             else
                             {
                                 objTipoCambioBLL.Insert(_TipoCambio);
                             }
                             lstInsertIntervals.Clear();

                             // Reached only after every write for this node has finished, so a
                             // node that throws keeps ErrorFlag true.
                             objWSTransferParam.ErrorFlag = false;
                         }
                         else
                         {
                             // Each failed check adds its own message, and the {0} placeholder is
                             // filled with the offending value.
                             if (!CompanyExist)
                             {
                                 Logs.Add(LogMessages.Company_numberNotFound.Replace("{0}", exchangeRate.CompanyNumber.Value));
                             }

                             if (!DateValid)
                             {
                                 Logs.Add(LogMessages.StartDateGraterThanEndDate);
                             }

                             if (!RateExist)
                             {
                                 Logs.Add(LogMessages.RateGreaterThanCero.Replace("{0}", exchangeRate.Rate.First.Value.ToString()));
                             }

                             if (idOri <= 0)
                             {
                                 Logs.Add(LogMessages.CountryISOCodeNotValid.Replace("{0}", exchangeRate.OriginCurrency.First.ISOCode.Value));
                             }

                             if (idDest <= 0)
                             {
                                 Logs.Add(LogMessages.CountryISOCodeNotValid.Replace("{0}", exchangeRate.DestCurrency.First.ISOCode.Value));
                             }
                         }
                     }
                     else
                     {
                         // The presence check failed, so only the company and ISO code messages
                         // apply.
                         if (!CompanyExist)
                         {
                             Logs.Add(SupplyTrack.Resources.Errors.MSG_CompanyNotFound);
                         }

                         if (!originCurrency || !destCurrency)
                         {
                             Logs.Add(SupplyTrack.Resources.LogMessages.InvalidISOCountry);
                         }
                     }
                     // Creates the node's Log element if it is absent and appends one LogText
                     // entry per message. When a web-service log id is given, each message is also
                     // registered against that log.
                     if (objWSTransferParam.ErrorFlag)
                     {
                         if (!exchangeRate.Log2.Exists)
                             exchangeRate.Log2.Append();
                         log = exchangeRate.Log2.First;

                         foreach (string s in Logs)
                         {
                             log.LogText.Append().Value = s;

                             if (idLogWebService > 0)
                                 WebServiceClass.RegisterLog(li, idLogWebService, exchangeRate.Node, s, WebServiceClass.GetDocumentNumber(WebServiceType.ExchangeRates, XMLDoc));
                         }
                         // Messages are cleared only here, which is enough because a successful
                         // node never adds any.
                         Logs.Clear();
                     }
                 }
                 catch (Exception ex)
                 {
                     // The message template is filled with the node's company and currency codes.
                     // A validation exception's own message is appended on a new line, while other
                     // exception types contribute only as the inner exception.
                     SupplyTrackUnhandledException custEx = new SupplyTrackUnhandledException(LogMessages.WS_UnhandledExceptionExchangeRate
                         .Replace("#CompanyNumber#", exchangeRate.CompanyNumber.Value)
                         .Replace("#OriginCurrency#", exchangeRate.OriginCurrency.First.ISOCode.Value)
                         .Replace("#DestCurrency#", exchangeRate.DestCurrency.First.ISOCode.Value) + (ex is SupplyTrackValidationException ? '\n' + ex.Message : string.Empty), ex);
                     ErrorLogBLL.InsertErrorLog(custEx, objLoginInfo);
                     
                     // Re-throwing after the error log is written stops the remaining nodes.
                     // Writes already made for earlier nodes are not undone here.
                     throw custEx;
                 }
             }
             // The result document is the parsed copy, which now holds any Log entries added
             // above.
             result.XMLDoc.LoadXml(doc.Node.InnerXml);
             return result;
         }

        /// <summary>
        /// True when the DAL returns any object for the finder, false on null. DAL errors are
        /// re-thrown as a plain Exception with the method name.
        /// </summary>
        public bool SelectExistExchangeRate(TipoCambioFinder finder)
        {
            TipoCambioDAL dalObj = new TipoCambioDAL();
            try
            {
                dalObj.Map = mapper;
                if (dalObj.SelectExistExchangeRate(finder) != null)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:SelectExistExchageRate, Class: TipoCambioBLL" + ex.Message);
            }
        }
        /// <summary>
        /// Returns the rate for the company's configured currency pair on the given day. Current is
        /// true when the matching record starts today. With no record for that day, the last rate
        /// found with FechaBusqueda set to today is returned with Current false. An empty
        /// TipoCambio is returned when no currency pair is configured or nothing is found.
        /// </summary>
        public TipoCambio SelectExchangeRate(DateTime date)
        {
            Settings obSetting = new Settings();
            SettingsBLL bllSetting = new SettingsBLL(li);
            // Settings are read for li.IdCompany, and the first row wins. With no row, a fresh
            // Settings instance is tested instead.
            IList<Settings> lstSetting = bllSetting.Select(new Settings() { IdCompany = li.IdCompany });
            if (lstSetting != null && lstSetting.Count > 0)
                obSetting = lstSetting[0];

            // The string round trip removes the time part. For example, 3:45 PM on a day becomes
            // midnight of that day, so the finder's start and end cover a single date.
            date = Convert.ToDateTime(date.ToShortDateString());
            TipoCambio tc = new TipoCambio();
            if (obSetting.IdCurrency > 0 && obSetting.ExchangeRateCurrency > 0)
            {
                TipoCambioFinder finder = new TipoCambioFinder();
                // The finder uses the base idCompany field, while the settings lookup above used
                // li.IdCompany.
                finder.IdCompania = idCompany;
                finder.IdMonedaOrigen = obSetting.IdCurrency;
                finder.IdMonedaDestino = obSetting.ExchangeRateCurrency;
                finder.FechaInicial = date;
                finder.FechaFinal = date;

                IList<TipoCambio> result = null;
                try
                {
                    result = Select(finder);
                }
                catch (SupplyTrackException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }

                if (result != null && result.Count > 0)
                {
                    tc = result[0];
                    // Current depends on the record's start date matching today, not on the
                    // requested date.
                    if (tc.FechaInicial.Value.Date == DateTime.Today)
                        tc.Current = true;
                    else
                        tc.Current = false;
                }
                else
                {
                    // Fallback search: the finder keeps the pair and dates, and FechaBusqueda is
                    // set to today.
                    finder.FechaBusqueda = DateTime.Today;
                    tc = SelectLastTipoCambio(finder);
                    if (tc != null)
                    {
                        tc.Current = false;
                    }
                    else
                    {
                        tc = new TipoCambio();
                    }
                }
            }


            return tc;
        }
        /// <summary>
        /// Reads one Entidad by id inside its own begin/commit on mapper. On failure the
        /// transaction is rolled back and a plain Exception with DAL tier text is thrown.
        /// </summary>
        private Entidad SelectEntity(int idEntity)
        {
            EntidadDAL entidadDAL = new EntidadDAL();
            entidadDAL.Map = mapper;
            Entidad Entity = new Entidad();

            try
            {
                mapper.BeginTransaction();
                Entity = entidadDAL.Select(idEntity);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:TipoCambioBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
            }

            return Entity;
        }
        /// <summary>
        /// Selects currencies with the catalog finder inside its own transaction and returns the
        /// first one. An empty CatCurrency is returned when nothing matches.
        /// </summary>
        private CatCurrency SelectCurrency(CatalogFinder catalogFinder)
        {
            CatCurrencyDAL catCurrencyDAL = new CatCurrencyDAL();
            catCurrencyDAL.Map = mapper;
            IList<CatCurrency> Entity = null;

            try
            {
                mapper.BeginTransaction();
                Entity = catCurrencyDAL.Select(catalogFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:TipoCambioBLL.cs; Class:CatCurrencyDAL; Method:Select;\n" + ex.Message);
            }

            CatCurrency currency = new CatCurrency();
            if (Entity != null && Entity.Count > 0)
            {
                currency = Entity[0];
            }

            return currency;
        }
        /// <summary>
        /// Passes the finder to the DAL on this instance's mapper. Errors are re-thrown as a plain
        /// Exception with the method name prefixed.
        /// </summary>
        public TipoCambio SelectLastTipoCambio(TipoCambioFinder objTipoCambioFinder)
        {
            TipoCambioDAL dalObj = new TipoCambioDAL();
            try
            {
                dalObj.Map = mapper;
                return dalObj.SelectLastTipoCambio(objTipoCambioFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:SelectLastTipoCambio, Class: TipoCambioBLL" + ex.Message);
            }
        }

        /// <summary>
        /// One of the three date-window queries LoadXML uses to adjust existing ranges. The
        /// attribute exposes it as a select method for data-source binding. SupplyTrackException is
        /// re-thrown as is, and other errors are wrapped with connection, login and request URL.
        /// Both paths roll back first when a mapper session is open.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<TipoCambio> SelectDateStartCross(TipoCambioFinder param)
        {
            TipoCambioDAL objDAL = new TipoCambioDAL();
            objDAL.Map = mapper;
            IList<TipoCambio> result = null;
            try
            {
                result = objDAL.SelectDateStartCross(param);
            }
            catch (SupplyTrackException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }
        
        /// <summary>
        /// LoadXML moves the start of the first record returned here to the new range's end. Error
        /// handling matches SelectDateStartCross.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<TipoCambio> SelectDateEndCross(TipoCambioFinder param)
        {
            TipoCambioDAL objDAL = new TipoCambioDAL();
            objDAL.Map = mapper;
            IList<TipoCambio> result = null;
            try
            {
                result = objDAL.SelectDateEndCross(param);
            }
            catch (SupplyTrackException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// Supplies the existing ranges that LoadXML sorts and stitches around a new rate. Error
        /// handling matches SelectDateStartCross.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<TipoCambio> SelectDateRangeLess(TipoCambioFinder param)
        {
            TipoCambioDAL objDAL = new TipoCambioDAL();
            objDAL.Map = mapper;
            IList<TipoCambio> result = null;
            try
            {
                result = objDAL.SelectDateRangeLess(param);
            }
            catch (SupplyTrackException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// No mapper is assigned to this DAL, and exceptions propagate unchanged.
        /// </summary>
        public TipoCambio SelectLastExchangeRateBeforeDate(TipoCambioFinder param)
        {
            TipoCambioDAL objDAL = new TipoCambioDAL();
            return objDAL.SelectLastExchangeRateBeforeDate(param);
        }

        /// <summary>
        /// Returns the DAL's int result. Errors are re-thrown as a plain Exception with the method
        /// name.
        /// </summary>
        public int UpdateValueTipoCambio(TipoCambio obj)
        {
            TipoCambioDAL dalObj = new TipoCambioDAL();
            dalObj.Map = mapper;
            try
            {
                return dalObj.UpdateValueTipoCambio(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:UpdateValueTipoCambio, Class: TipoCambioBLL" + ex.Message);
            }
        }

        /// <summary>
        /// DAL insert on this instance's mapper, wrapped the same way as UpdateValueTipoCambio.
        /// </summary>
        public void InsertaTipoCambio(TipoCambio obj)
        {
            TipoCambioDAL dalObj = new TipoCambioDAL();
            dalObj.Map = mapper;
            try
            {
                dalObj.InsertaTipoCambio(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:InsertaTipoCambio, Class: TipoCambioBLL" + ex.Message);
            }
        }
        /// <summary>
        /// Finds the last rate before the given date for the company's configured currency pair.
        /// The time part of the date is kept, unlike in SelectExchangeRate. An empty TipoCambio is
        /// returned when no pair is configured or nothing is found.
        /// </summary>
        public TipoCambio SelectExchangeRateAutomaticallyInPedimentos(DateTime date)
        {

            TipoCambio tcObj = new TipoCambio();
            Settings obSetting = new Settings();
            SettingsBLL bllSetting = new SettingsBLL(li);
            IList<Settings> lstSetting = bllSetting.Select(new Settings() { IdCompany = li.IdCompany });
            if (lstSetting != null && lstSetting.Count > 0)
            {
                obSetting = lstSetting[0];
            }
            if (obSetting.IdCurrency > 0 && obSetting.ExchangeRateCurrency > 0)
            {
                TipoCambioFinder finder = new TipoCambioFinder();
                finder.IdCompania = idCompany;
                finder.IdMonedaOrigen = obSetting.IdCurrency;
                finder.IdMonedaDestino = obSetting.ExchangeRateCurrency;
                finder.FechaInicial = date;
                finder.FechaFinal = date;
                TipoCambio tc = SelectLastExchangeRateBeforeDate(finder);

                if (tc != null)
                {
                    tcObj = tc;
                }

            }


            return tcObj;
        }

        /// <summary>
        /// Takes a TipoCambio as the finder and returns the DAL's single match. Errors are wrapped
        /// with the method name.
        /// </summary>
        public TipoCambio SelectExchangeRateRangeDate(TipoCambio objTipoCambioFinder)
        {
            TipoCambioDAL dalObj = new TipoCambioDAL();
            try
            {
                dalObj.Map = mapper;
                return dalObj.SelectExchangeRateRangeDate(objTipoCambioFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error BLL Method:SelectExchangeRateRangeDate, Class: TipoCambioBLL" + ex.Message);
            }
        }
    }
}
