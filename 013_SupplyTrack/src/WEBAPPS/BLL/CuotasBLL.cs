/*
 * Business-layer access to Cuotas records. Three lookups build a fresh CuotasDAL and return its
 * result directly, with no mapper and no error handling. SelectXCodigoAduana instead attaches the
 * shared mapper and wraps failures.
 */
using System;
using System.ComponentModel;
using IBatisNet.Common.Exceptions;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Web;

namespace SupplyTrack.BLL
{
    [System.ComponentModel.DataObject]
    public class CuotasBLL : GenericBLL<Cuotas, CuotasDAL, int, CuotasFinder>
    {
        public CuotasBLL(LoginInfo info) : base(info) { }

        public Cuotas SelectCuotaById(int ID)
        {
            CuotasDAL objCuotasDAL = new CuotasDAL();
            return objCuotasDAL.SelectCuotaById(ID);
        }

        public Cuotas SelectXCodigoAduana(string codigoAduana)
        {
            Cuotas objCuota = null;
            CuotasDAL objCuotasDAL = new CuotasDAL();
            objCuotasDAL.Map = mapper;

            try
            {
                objCuota = objCuotasDAL.SelectXCodigoAduana(codigoAduana);
            }
            catch (SupplyTrackException ex)
            {
                // Rolls back only when the mapper has an open session, so a failure before any
                // session started goes straight to the rethrow.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Failures that are not a SupplyTrackException become a
                // SupplyTrackUnhandledException carrying the connection, the login and the URL of
                // the current HTTP request, so this path relies on HttpContext.Current being set.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objCuota;
        }

        public Cuotas SelectCuotaByClave(string clave)
        {
            CuotasDAL objCuotasDAL = new CuotasDAL();
            return objCuotasDAL.SelectCuotaByClave(clave);
        }

        public int? SelectIdCuotaContribucionByCodigoAduana(string CodigoAduana)
        {
            CuotasDAL objCuotasDAL = new CuotasDAL();
            return objCuotasDAL.SelectIdCuotaContribucionByCodigoAduana(CodigoAduana);
        }


    }
}
