/*
 * Business-logic class for clients that reads Cliente lists and web-service projections through
 * ClienteDAL, giving each DAL instance this object's mapper so calls run in its session. Select
 * has two paths. When either WMS flag is set on the finder, it may first look up the destination
 * location to decide the YMS flag, then rewrites the finder for a WMS reception query. Otherwise
 * it passes the finder through unchanged. On any DAL failure each method rolls back the mapper's
 * transaction before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper.Exceptions;
using System.Security.Principal;
using System.Data;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// BLL (business-logic layer) for Cliente.
    /// This class applies the tier design pattern and serves as a link between the DAL and the Pressentation layer.
    /// </summary>
    public class ClienteBLL : GenericBLL<Cliente, ClienteDAL, int, EntidadFinder>
    {
        /// <summary>
        /// Class default constructor.
        /// It uses the base constructor to start a IBatis.Net logic layer.
        /// Receives the loginInfo from the Presentation layer.
        /// </summary>
        /// <param name="info">
        /// A standard login class using Logininfo class from Objects name space.
        /// </param>
        public ClienteBLL(LoginInfo info) : base(info) { }

        public override IList<Cliente> Select(EntidadFinder entidadFinder)
        {
            IList<Cliente> all = new List<Cliente>();
            // Assigning the shared mapper ties the DAL call to this object's session, so the
            // rollbacks in the catch blocks act on the same transaction.
            ClienteDAL entidadDAL = new ClienteDAL();
            entidadDAL.Map = mapper;

            // If either flag is true, the finder is rewritten before the query. If both are false,
            // the else branch runs the query with the finder as given.
            if (entidadFinder.PendingForWMS.Equals(true) ||
                entidadFinder.YMSPendingForWMS.Equals(true))
            {
                try
                {
                    
                    // Only PendingForWMS triggers the location lookup. Its result overrides any
                    // YMSPendingForWMS the caller sent: for example, PendingForWMS true with
                    // YMSPendingForWMS true but a location whose YMS is false ends with
                    // YMSPendingForWMS false.
                    if (entidadFinder.PendingForWMS.Equals(true))
                    {
                        UbicacionDAL dao = new UbicacionDAL();
                        dao.Map = mapper;
                        Ubicacion ubi = new Ubicacion();
                        ubi = dao.Select(entidadFinder.IdDestinationLocation);
                        // A missing location (null) is treated the same as a non-YMS location.
                        if (ubi != null && ubi.YMS.Equals(true)) entidadFinder.YMSPendingForWMS = true;
                        else entidadFinder.YMSPendingForWMS = false;
                    }
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:EntidadBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
                }
                // These assignments change the caller's finder object, so after the call it has
                // PendingForWMS cleared, WMSReception set, and the instance's company and culture
                // in place.
                entidadFinder.PendingForWMS = false;
                entidadFinder.IdCompania = idCompany;
                entidadFinder.Culture = culture;
                entidadFinder.IdDestinationLocation = entidadFinder.IdDestinationLocation;
                entidadFinder.WMSReception = true;

                try
                {
                    all = entidadDAL.Select(entidadFinder);
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:EntidadBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
                }
            }
            else
            {
                try
                {
                    all = entidadDAL.Select(entidadFinder);
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:EntidadBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
                }
            }
            return all;
        }

        #region metodos WS

        /// <summary>
        /// The four web-service methods below share one pattern: a fresh DAL bound to this mapper,
        /// and a rollback only when a session is open before the exception is rethrown.
        /// </summary>
        public IList<ObjectWS> selectCustomerLocationWS(EntidadFinder Finder)
        {
            ClienteDAL objEntidadDAL = new ClienteDAL();
            objEntidadDAL.Map = this.mapper;
            try
            {
                return objEntidadDAL.selectCustomerLocationWS(Finder);
            }
            catch (Exception ex)
            {

                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); throw ex;
            }
        }

        public IList<ObjectWS> SelectCustomerEntidadWS(EntidadFinder Finder)
        {
            ClienteDAL objEntidadDAL = new ClienteDAL();
            objEntidadDAL.Map = this.mapper;
            try
            {
                return objEntidadDAL.SelectCustomerEntidadWS(Finder);
            }
            catch (Exception ex)
            {

                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); throw ex;
            }
        }

        public IList<ObjectWS> selectCustomerNumberWS(EntidadFinder Finder)
        {
            ClienteDAL objEntidadDAL = new ClienteDAL();
            objEntidadDAL.Map = this.mapper;
            try
            {
                return objEntidadDAL.selectCustomerNumberWS(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// This calls the DAL method SelectCustomerSupplierBehalfToWSWS, whose name differs from
        /// this method's.
        /// </summary>
        public IList<ObjectWS> GetCustomerSupplierBehalfToWS(EntidadFinder Finder)
        {
            ClienteDAL objEntidadDAL = new ClienteDAL();
            objEntidadDAL.Map = this.mapper;
            try
            {
                return objEntidadDAL.SelectCustomerSupplierBehalfToWSWS(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }


        #endregion
    }
}
