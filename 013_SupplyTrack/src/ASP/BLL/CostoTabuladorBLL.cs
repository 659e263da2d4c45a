/*
 * Fetches the estimated cost of one tabulator for a prepedimento, and returns a blank
 * CostoTabulador when the query finds nothing. A SupplyTrackException passes through unchanged.
 * Any other exception becomes a SupplyTrackUnhandledException carrying the connection, login and
 * request URL, after any open mapper session is rolled back.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Web;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Description: <para>Class that performs application logic of associated CostoTabulador object.</para>
    /// </summary>
    public class CostoTabuladorBLL : GenericBLL<CostoTabulador, CostoTabuladorDAL, int, CostoTabuladorFinder> 
    {
        public CostoTabuladorBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Creates a fresh CostoTabuladorDAL on each call and returns its Select result as it
        /// comes.
        /// </summary>
        private IList<CostoTabulador> SelectCostoTabulador(CostoTabuladorFinder finder)
        {
            CostoTabuladorDAL facturaDAL = new CostoTabuladorDAL();

            return facturaDAL.Select(finder);
        }

        public CostoTabulador SelectCostTabuladorEstimado(int idPrepedimento, int idTabulador)
        {
            try
            {
                CostoTabuladorFinder finder = new CostoTabuladorFinder();
                CostoTabulador costoTabulador = new CostoTabulador();
                finder.IdPrepedimento = idPrepedimento;
                finder.IdTabulador = idTabulador;
                finder.CalculatedEstimated = true;

                IList<CostoTabulador> lst = this.SelectCostoTabulador(finder);
                // Only the first row is used. With no rows the caller gets the empty object built
                // above rather than null, so callers must check its fields, not the reference.
                if (lst.Count > 0) return lst[0];
                    return costoTabulador;
            }
            catch (SupplyTrackException eEx)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw eEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                // This reads HttpContext.Current, so the method assumes it runs within a web
                // request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
    }
}
