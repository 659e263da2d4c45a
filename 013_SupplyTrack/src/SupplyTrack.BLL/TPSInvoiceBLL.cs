/*
 * Loads TPS invoices, by id or through a finder, and sets each invoice's National flag by
 * comparing its supplier's country with that of the company entity idCompany. Each public Select
 * opens a transaction on the inherited mapper, and every private helper hands that same mapper to
 * a new DAL, so all reads share one session. On failure the transaction rolls back if a session is
 * open. SupplyTrackException is rethrown, and anything else is wrapped in
 * SupplyTrackUnhandledException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class TPSInvoiceBLL : GenericBLL<TPSInvoice, TPSInvoiceDAL, Int32, TPSInvoiceFinder>
    {
		public TPSInvoiceBLL(LoginInfo info) : base(info) { }

        //Método Select
        public override TPSInvoice Select(int id)
        {
            try
            {
                mapper.BeginTransaction();
                TPSInvoice TPS = SelectTPSInvoice(id);
                TPS.National = NationalInvoice(TPS);
                mapper.CommitTransaction();
                return TPS;
            }
            catch (SupplyTrackException ex)
            {
                // Errors from the private helpers arrive as plain Exception even when the DAL
                // threw a SupplyTrackException, so they reach the second catch, not this one.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // The wrapping reads HttpContext.Current, so this path assumes it runs inside a
                // web request.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        //Método Select
        public override IList<TPSInvoice> Select(TPSInvoiceFinder finder)
        {
            try
            {
                // The BLL's culture is copied onto the finder before the query runs.
                finder.Culture = culture;
                mapper.BeginTransaction();
                IList<TPSInvoice> runPackages = SelectTPSInvoice(finder);
                foreach (TPSInvoice run in runPackages)
                {
                    run.National = NationalInvoice(run);                    
                }
                mapper.CommitTransaction();
                return runPackages;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns null when IdProveedorUbicacion is 0 or less. Otherwise it loads the location,
        /// its entity and the company entity, and returns true when their IdPais values match: 5
        /// and 5 give true, 5 and 7 give false.
        /// </summary>
        private Nullable<bool> NationalInvoice(TPSInvoice tpsi)
        {
            Nullable<bool> NationalOrInternational = null;

            if (tpsi.IdProveedorUbicacion > 0)
            {
                Ubicacion proveedorUbicacion = SelectUbicacion(tpsi.IdProveedorUbicacion);
                Entidad proveedor = SelectEntidad(proveedorUbicacion.IdEntidad);
                Entidad internacional = SelectEntidad(idCompany);

                NationalOrInternational = (proveedor.IdPais == internacional.IdPais);
            }
            return NationalOrInternational;
        }
        //Private method to Select the TPSInvoice
        private TPSInvoice SelectTPSInvoice(int id)
        {
            // The rethrown exception keeps only the original message text, not the original
            // exception or its stack.
            try
            {
                TPSInvoiceDAL TPSInvoiceDAL = new TPSInvoiceDAL();
                TPSInvoiceDAL.Map = mapper;
                return TPSInvoiceDAL.Select(id);
            }
            catch (Exception ex) { throw new Exception("Error - Tier:DAL; Location:TPSInvoiceBLL.cs; Class:TPSInvoiceDAL; Method:Select;" + "\n" + ex.Message); }
        }

        //Private method to Select a list of TPSInvoice
        private IList<TPSInvoice> SelectTPSInvoice(TPSInvoiceFinder finder)
        {
            try
            {
                TPSInvoiceDAL TPSInvoiceDAL = new TPSInvoiceDAL();
                TPSInvoiceDAL.Map = mapper;
                return TPSInvoiceDAL.Select(finder);
            }
            catch (Exception ex) { throw new Exception("Error - Tier:DAL; Location:TPSInvoiceBLL.cs; Class:TPSInvoiceDAL; Method:Select;" + "\n" + ex.Message); }
        }

        private Ubicacion SelectUbicacion(int id)
        {
            try { UbicacionDAL dal = new UbicacionDAL(); dal.Map = mapper; return dal.Select(id); }
            catch (Exception ex) { throw new Exception("Error - Tier:DAL; Location:TPSInvoiceBLL.cs; Class:UbicacionDAL; Method:Select;" + "\n" + ex.Message); }
        }

        private Entidad SelectEntidad(int id)
        {
            try { EntidadDAL dal = new EntidadDAL(); dal.Map = mapper; return dal.Select(id); }
            catch (Exception ex) { throw new Exception("Error - Tier:DAL; Location:TPSInvoiceBLL.cs; Class:EntidadDAL; Method:Select;" + "\n" + ex.Message); }
        }
    }
}
