/*
 * Fetches today's exchange rate for each configured series from a JSON web API and stores it in
 * the exchange-rate table, along with its reciprocal. TaskConsultaTipoCambio drives the run.
 * ConsultaTipoCambio reads the series through SelectAllTipoCambioMisavo, sends one request per
 * series and returns only the entries whose rate parsed. UpdateTipoCambioFromWS then inserts or
 * updates today's row for both currency directions through TipoCambioBLL. The private
 * data-contract classes mirror the reply for DataContractJsonSerializer. Progress and errors go to
 * the task log.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;

    /// <summary>
    /// Queries the Misavo exchange rates and stores them
    /// </summary>
    internal class TipoCambioMisavoBLL : GenericBLL<TipoCambioMisavo, TipoCambioMisavoDAL, int, TipoCambioMisavo>
    {
        #region Constructor
        public TipoCambioMisavoBLL(LoginInfo li) : base(li) { }
        #endregion


        #region MainTask

        /// <summary>
        /// Never throws. Any failure, including one partway through the loop, ends the run with one
        /// logged message, so series after the failing one are left unchanged.
        /// </summary>
        public void TaskConsultaTipoCambio(TaskControl control)
        {
            IList<TipoCambioMisavo> result = new List<TipoCambioMisavo>();

            try
            {
                result = this.ConsultaTipoCambio();

                foreach (TipoCambioMisavo item in result)
                {
                    this.UpdateTipoCambioFromWS(item);

                    control.Log.AddMessage(string.Format(Resources.SupplyTrack.TipoCambioLog, item.TipoCambio, item.IdSerie));
                }

                // Count is zero when no series are configured or when none returned exactly one
                // parsable value; both cases log the same not-found message.
                if (result.Count == 0)
                {
                    control.Log.AddMessage(Resources.SupplyTrack.TipoCambioNotFound);
                }
            }
            catch (Exception ex)
            {
                control.Log.AddMessage(string.Format(Resources.SupplyTrack.TipoCambioError, ex.Message));
            }
        }
        #endregion

        public IList<TipoCambioMisavo> ConsultaTipoCambio()
        {
            IList<TipoCambioMisavo> lstResult = new List<TipoCambioMisavo>();
            // SecurityProtocol is process-wide, so it is captured here before TLS 1.2 is forced
            // and restored in the finally block; Expect100Continue is set but not restored.
            SecurityProtocolType previousProtocol = ServicePointManager.SecurityProtocol;
            try
            {

                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                foreach (var item in SelectAllTipoCambioMisavo())
                {
                    // The start and end of the requested range are both today, so each request
                    // asks for a single day's value.
                    string currentDate = DateTime.Today.ToString("yyyy-MM-dd");
                    // The configured URL is a format string whose three placeholders receive the
                    // series id, the start date and the end date, in that order.
                    String url = string.Format(ApplicationSettings.MisavoAPIURL, item.IdSerie, currentDate, currentDate);
                    var requestWeb = WebRequest.Create(url) as HttpWebRequest;
                    requestWeb.Accept = "application/json";
                    requestWeb.Headers["Bmx-Token"] = ApplicationSettings.MisavoAPIToken;
                    var response = requestWeb.GetResponse() as HttpWebResponse;

                    var serializer = new DataContractJsonSerializer(typeof(ResponseMisavo));
                    var obj = serializer.ReadObject(response.GetResponseStream());
                    var objResponse = obj as ResponseMisavo;

                    // Only a reply with exactly one series holding exactly one data point is used.
                    // Anything else skips the series without an error.
                    if (objResponse != null && objResponse.seriesResponse != null && objResponse.seriesResponse.series.Count() == 1 
                        && objResponse.seriesResponse.series[0].Data.Count() == 1)
                    {
                        decimal tipoCambio;
                        // TryParse uses the current culture, and a value that fails to parse also
                        // drops the series. On success the catalog item itself carries the rate
                        // onward.
                        if(Decimal.TryParse(objResponse.seriesResponse.series[0].Data[0].Data, out tipoCambio))
                        {

                            item.TipoCambio = tipoCambio;
                            lstResult.Add(item);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally { ServicePointManager.SecurityProtocol = previousProtocol; }
            return lstResult;
        }

        /// <summary>
        /// Writes two rows for today: the rate from origin to destination, then its reciprocal from
        /// destination to origin. Each row is inserted when none exists yet and updated otherwise.
        /// </summary>
        public void UpdateTipoCambioFromWS(TipoCambioMisavo param)
        {
            TipoCambioBLL bLL = new TipoCambioBLL(this.li);
            TipoCambio objFilter = new TipoCambio();
            TipoCambio objTipoCambio = new TipoCambio();

            objFilter.IdMonedaOrigen = param.IdMonedaOrigen;
            objFilter.IdMonedaDestino = param.IdMonedaDestino;
            objFilter.TipoDeCambio = param.TipoCambio;
            objFilter.FechaInicial = DateTime.Today;
            objFilter.FechaFinal = DateTime.Today;
            objTipoCambio = bLL.SelectExchangeRateRangeDate(objFilter);

            // A null result or an id of zero or less counts as no row for today, so the filter is
            // inserted; otherwise it is updated under the found id.
            if (objTipoCambio == null || objTipoCambio.IdTipoCambio <= 0)
            {
                bLL.InsertaTipoCambio(objFilter);
            }
            else
            {
                objFilter.IdTipoCambio = objTipoCambio.IdTipoCambio;
                bLL.Update(objFilter);
            }

            //Conversion by inverse 
            bLL = new TipoCambioBLL(this.li);
            // Fresh objects keep the first direction's IdTipoCambio from carrying into the inverse
            // lookup and save.
            objFilter = new TipoCambio();
            objTipoCambio = new TipoCambio();

            objFilter.IdMonedaOrigen = param.IdMonedaDestino;
            objFilter.IdMonedaDestino = param.IdMonedaOrigen;
            // Example: a rate of 20 from currency A to B stores 0.05 from B to A; a rate of zero
            // makes this decimal division throw DivideByZeroException.
            objFilter.TipoDeCambio = 1 / param.TipoCambio;
            objFilter.FechaInicial = DateTime.Today;
            objFilter.FechaFinal = DateTime.Today;
            objTipoCambio = bLL.SelectExchangeRateRangeDate(objFilter);

            if (objTipoCambio == null || objTipoCambio.IdTipoCambio <= 0)
            {
                bLL.InsertaTipoCambio(objFilter);
            }
            else
            {
                objFilter.IdTipoCambio = objTipoCambio.IdTipoCambio;
                bLL.Update(objFilter);
            }
        }

        public TipoCambioMisavo SelectTipoMisavoByIdSerie(string IdSerie)
        {
            TipoCambioMisavoDAL objTipoCambioMisavoDAL = new TipoCambioMisavoDAL();

            return objTipoCambioMisavoDAL.SelectTipoCambioMisavoByIdSerie(IdSerie);
        }

        public IList<TipoCambioMisavo> SelectAllTipoCambioMisavo()
        {
            TipoCambioMisavoDAL objTipoCambioMisavoDAL = new TipoCambioMisavoDAL();

            return objTipoCambioMisavoDAL.SelectAllTipoCambioMisavo();
        }

        #region WebServiceClasses

        [DataContract]
        private class Serie
        {
            [DataMember(Name = "titulo")]
            public string Title { get; set; }
            [DataMember(Name = "idSerie")]
            public string IdSerie { get; set; }
            [DataMember(Name = "datos")]
            public DataSerie[] Data { get; set; }
        }

        [DataContract]
        private class DataSerie
        {
            [DataMember(Name = "fecha")]
            public string Date { get; set; }
            [DataMember(Name = "dato")]
            public string Data { get; set; }
        }

        [DataContract]
        private class SeriesResponse
        {
            [DataMember(Name = "series")]
            public Serie[] series { get; set; }
        }

        /// <summary>
        /// Root of the reply; the series array sits under the bmx property.
        /// </summary>
        [DataContract]
        private class ResponseMisavo
        {
            [DataMember(Name = "bmx")]
            public SeriesResponse seriesResponse { get; set; }

        }
        #endregion
    }
}
