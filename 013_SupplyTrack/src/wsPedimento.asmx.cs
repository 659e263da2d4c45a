/*
 * Exposes pedimento lookups as web methods that script can call. Each method logs in with a user
 * and password read from app settings into static fields, builds a PedimentoBLL with that login
 * and passes its arguments on. Two of the list methods return at most the first eight matches,
 * while the espejo lookup returns every match and GetPedimentoData returns only two fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Configuration;


using SupplyTrack.Objects;
using SupplyTrack.BLL;



namespace SupplyTrack.Reportes.Autocomplete
{
    /// <summary>
    /// Descripción breve de wsPedimento
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]

    public class Pedimento : System.Web.Services.WebService
    {
        /// <summary>
        /// Static, so each setting is read once when the type is first used; a missing key gives
        /// null, which is passed on to GetLoginInfo as is.
        /// </summary>
        static string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
        static string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

        //WEB METHODS
        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetListPedimentoByOperationType(string value, string idCompania, string type)
        {
            // Convert.ToInt32 turns a null idCompania into 0 but throws FormatException on
            // non-numeric text.
            int CompanyId = Convert.ToInt32(idCompania);
            LoginInfo logInfo = WebServiceClass.GetLoginInfo(log, pwd);
            PedimentoBLL bll = new PedimentoBLL(logInfo);
            IList<ObjectWS> objWs = bll.GetListPedimentoByOperationType(value, CompanyId, type);

            // Take(8) caps the result at eight entries.
            return objWs.Take(8).ToList();
        }

        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetListPedimentoByPedimentType(string value, string Filtro, string type)
        {
            // Filtro packs three values separated by slashes in the order type id, company id,
            // operation type, so "3/15/X" gives 3, 15 and "X". Fewer than three parts throws
            // IndexOutOfRangeException, and non-numeric ids throw FormatException.
            string[] Filtros = Filtro.Split('/');
            int idTipoPedimento = int.Parse(Filtros[0]);
            int idCompania = int.Parse(Filtros[1]);
            string operationType = Filtros[2];

            int idAgenteAduanal = Convert.ToInt32("0");
            LoginInfo logInfo = WebServiceClass.GetLoginInfo(log, pwd);
            PedimentoBLL bll = new PedimentoBLL(logInfo);
            IList<ObjectWS> objWs = bll.GetListPedimentoByPedimentType(value, idCompania, type, idTipoPedimento, operationType);

            return objWs.Take(8).ToList();
        }

        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetPedimentoEspejoAutocomplete(string value, string idEntidadDespacho)
        {
            LoginInfo logInfo = WebServiceClass.GetLoginInfo(log, pwd);
            PedimentoBLL bll = new PedimentoBLL(logInfo);
            // Unlike the other two list methods, this returns every match with no cap.
            IList<ObjectWS> objWs = bll.SelectPedimentoEspejoWS(value, idEntidadDespacho);
            return objWs;
        }

        [WebMethod(EnableSession = true)]
        public object GetPedimentoData(int idPedimento)
        {
            LoginInfo logInfo = WebServiceClass.GetLoginInfo(log, pwd);
            PedimentoBLL bll = new PedimentoBLL(logInfo);
            SupplyTrack.Objects.Pedimento obj = new SupplyTrack.Objects.Pedimento(); 
            obj = bll.GetPedimentoData(idPedimento);
            // Returns an anonymous object holding only TipoCambio and FechaPago, which the script
            // service serializes under those two names.
            return new { TipoCambio = obj.TipoCambio, FechaPago = obj.FechaPago };
        }

    }
}
