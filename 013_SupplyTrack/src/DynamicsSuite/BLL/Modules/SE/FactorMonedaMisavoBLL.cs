/*
 * Refreshes stored currency exchange factors from a remote JSON series service.
 * UpdateCurrencyFactorMISAVO calls ConsultaCurrencyFactor, which reads the configured currencies
 * from the database and queries one series per currency. It returns only those whose reply holds
 * exactly one parseable value and date. Each returned item goes to TaskConsultaCurrencyFactor,
 * which either inserts a factor row or closes the existing one and inserts the new one. Progress
 * and errors are written to the task control's log rather than propagated.
 */
using System;
using System.IO;
using SupplyTrack.DAL;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Net;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using System.Xml.Schema;
using System.Linq;
using System.Runtime.Serialization;
using SupplyTrack.Enums;
using System.Runtime.Serialization.Json;

namespace SupplyTrack.BLL
{
    class FactorMonedaMisavoBLL : GenericBLL<FactorMonedaMisavo, FactorMonedaMisavoDAL, int, FactorMonedaMisavo>
    {
        public FactorMonedaMisavoBLL(LoginInfo li) : base(li) { }

        #region Update Currency Factor

        /// <summary>
        /// Exceptions raised inside the try, from the web query or the database, are caught and
        /// written to the task log. Currencies saved before the failure stay saved.
        /// </summary>
        public void UpdateCurrencyFactorMISAVO(TaskControl control)
        {
            IList<FactorMonedaMisavo> factor_monedaMisavo = new List<FactorMonedaMisavo>();
            try
            {
                //Obteniendo los factores
                factor_monedaMisavo = ConsultaCurrencyFactor();

                foreach (FactorMonedaMisavo obj_factormonedamisavo in factor_monedaMisavo)
                {
                    TaskConsultaCurrencyFactor(obj_factormonedamisavo);
                    control.Log.AddMessage(string.Format(Resources.SupplyTrack.TipoCambioLog, obj_factormonedamisavo.TipoCambio, obj_factormonedamisavo.dSerieDolares));
                }
                // An empty result is logged as not found. This happens when no currencies are
                // configured or when no reply passed validation.
                if (factor_monedaMisavo.Count == 0)
                {
                    control.Log.AddMessage(Resources.SupplyTrack.TipoCambioNotFound);
                }
            }
            catch (Exception ex)
            {
                control.Log.AddMessage(string.Format(Resources.SupplyTrack.TipoCambioError, ex.Message));
            }
        }

        #endregion Update Currency Factor

        #region Select Currency and Response MISAVO

        public IList<FactorMonedaMisavo> ConsultaCurrencyFactor()
        {
            IList<FactorMonedaMisavo> lsteachFactorMonedaMisavo = new List<FactorMonedaMisavo>();
            try
            {
                //Consultando los ids de las monedas desde la BD y asignando sus valores
                IList<FactorMonedaMisavo> lsteMonedaMisavo = SelectAllFactorMonedaMisavo();
                // These ServicePointManager settings are process-wide, so they apply to every
                // other request made in the process while this loop runs.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                foreach (FactorMonedaMisavo objectMonedaMisavo in lsteMonedaMisavo)
                {
                    //Asigando la URL destino indicando la serie a consultar
                    string relativeUrl = string.Format(ApplicationSettings.MisavoAPIURLOportuno, objectMonedaMisavo.dSerieDolares);
                    //Iniciar la consulta de web al servidor
                    HttpWebRequest request = WebRequest.Create(relativeUrl) as HttpWebRequest;
                    //Indicamos que es de tipo json
                    request.Accept = "application/json";
                    //Incluimos el token del Misavo
                    request.Headers["Bmx-Token"] = ApplicationSettings.MisavoAPIToken;
                    //Iniciamos la consulta de web
                    HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                    //Realizamos la deserialización del json retornado
                    DataContractJsonSerializer deserialize = new DataContractJsonSerializer(typeof(ResponseMisavo));
                    // The JSON maps through the private DataContract classes below: bmx, then
                    // series, then datos, where each entry holds fecha and dato as strings.
                    object objResponse = deserialize.ReadObject(response.GetResponseStream());
                    //Realizamos el casting para el cual se uso DataContractAttribute
                    ResponseMisavo jsonResponse = objResponse as ResponseMisavo;

                    decimal exchangeRate;
                    DateTime dateRate;
                    //Validamos su referencias y sus campos para poder realizar el tipo de cambio
                    if (jsonResponse != null && 
                        jsonResponse.seriesResponse != null &&
                        jsonResponse.seriesResponse.series.Count() == 1 &&
                        jsonResponse.seriesResponse.series[0].Data.Count() == 1 &&
                        decimal.TryParse(jsonResponse.seriesResponse.series[0].Data[0].Data, out exchangeRate) &&
                        DateTime.TryParse(jsonResponse.seriesResponse.series[0].Data[0].Date, out dateRate))
                    {
                        //Asigando el dato y agregandolo a una lista que será retornada.
                        objectMonedaMisavo.TipoCambio = exchangeRate;
                        objectMonedaMisavo.FechaInicial = dateRate;

                        // The database row object itself is filled in and returned, so the caller
                        // still has its idCurrency next to the new rate.
                        lsteachFactorMonedaMisavo.Add(objectMonedaMisavo);
                    }
                }
            }
            catch (Exception exWebRequest)
            {
                throw exWebRequest;
            }
            finally 
            {
                // Runs on success and failure alike. It sets the protocol mask to Tls, Tls11 and
                // Tls12 together, not back to whatever value was in place before the call.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            return lsteachFactorMonedaMisavo;
        }

        #region Objects Misavo

        /// <summary>
        /// These private types are used only to deserialize the service reply. Each DataMember Name
        /// must match its JSON key exactly or the field stays null.
        /// </summary>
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
        [DataContract]
        private class ResponseMisavo
        {
            [DataMember(Name = "bmx")]
            public SeriesResponse seriesResponse { get; set; }
        }
        #endregion Objects Misavo

        #endregion Select Currency and Response MISAVO

        #region Query Database

        //Select the currency that are to be search in the webservice
        public IList<FactorMonedaMisavo> SelectAllFactorMonedaMisavo()
        {
            FactorMonedaMisavoDAL factorMonedaMisavoDAL = new FactorMonedaMisavoDAL();
            return factorMonedaMisavoDAL.SelectAllFactorMonedaMisavo();
        }

        //Insert the new FactorMoneda or update it
        public void TaskConsultaCurrencyFactor(FactorMonedaMisavo param)
        {
            FactorMonedaBLL objmonedaBLL = new FactorMonedaBLL(li);
            FactorMoneda objBusqueda = new FactorMoneda();
            FactorMoneda objRespuestaBusqueda = new FactorMoneda();
            FactorMoneda objRespuesta = new FactorMoneda();

            objBusqueda.idMoneda = param.idCurrency;
            objBusqueda.factor = param.TipoCambio;
            objBusqueda.FechaInicial = param.FechaInicial;
            objBusqueda.FechaFinal = null;

            objRespuestaBusqueda = objmonedaBLL.SelectExchangeRateRangeDate(objBusqueda);
            objRespuesta = objmonedaBLL.SelectExchange(objBusqueda);

            if (objRespuestaBusqueda == null || objRespuestaBusqueda.idFactorMoneda <= 0)
            {
                objmonedaBLL.InsertaFactormoneda(objBusqueda);
            }
            else
            {
                if ((objRespuesta.FechaInicial != objBusqueda.FechaInicial))
                {
                    DateTime fecha = param.FechaInicial.Value;
                    objRespuesta.idFactorMoneda = objRespuestaBusqueda.idFactorMoneda;
                    // The existing row is closed one day before the new start: a new start on day
                    // 10 sets FechaFinal to day 9. It is saved under the id from the range lookup
                    // before the new row is inserted.
                    objRespuesta.FechaFinal = fecha.AddDays(-1);
                    objmonedaBLL.Update(objRespuesta);
                    objmonedaBLL.InsertaFactormoneda(objBusqueda);
                }
            }
        }
        #endregion Query Database



    }
}
