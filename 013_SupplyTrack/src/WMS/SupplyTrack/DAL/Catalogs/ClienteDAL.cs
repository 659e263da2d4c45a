/*
 * Data access for customers. The overridden Select picks one of four mapped statements from the
 * finder's fields, and the remaining methods run fixed statements that return ObjectWS lists for
 * web-service lookups. Every method obtains the shared iBATIS mapper lazily before it queries.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ClienteDAL : GenericDAL<Cliente, Int32, EntidadFinder>
    {
        public ClienteDAL()
            : base()
        {
            this.selectString = "SelectCliente";
            this.selectObjectString = "SelectObjectCliente";
            this.insertString = "InsertObjectCliente";
            this.updateString = "UpdateObjectCliente";
            this.logicalDeleteString = "LogicalDeleteObjectCliente";
        }

        /// <summary>
        /// The checks run in order, and each later match overrides the earlier one, so WMSReception
        /// beats IdWWithdrawal, which beats IdCargoRelease; -1 marks an unset id. For example,
        /// IdCargoRelease 5, IdWWithdrawal 8 and WMSReception false pick SelectClienteWWithdrawal,
        /// while the same ids with WMSReception true pick SelectClienteWMS.
        /// </summary>
        public override IList<Cliente> Select(EntidadFinder param)
        {
            string query = string.Empty;

            // Fills the inherited mapper field from Mapper.Instance() only when it is still null.
            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectCliente";

            // param must be non-null, since reading its fields would throw otherwise.
            if (!param.IdCargoRelease.Equals(-1))
                query = "SelectClienteCargoRelease";

            if (!param.IdWWithdrawal.Equals(-1))
                query = "SelectClienteWWithdrawal";

            if (param.WMSReception.Equals(true))
                query = "SelectClienteWMS";
            
            return mapper.QueryForList<Cliente>(query, param);
        }

        public IList<ObjectWS> selectCustomerLocationWS(EntidadFinder Finder) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("selectCustomerLocationWS", Finder);
        }

        public IList<ObjectWS> SelectCustomerEntidadWS(EntidadFinder Finder) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectCustomerEntidadWS", Finder);
        }

        public IList<ObjectWS> selectCustomerNumberWS(EntidadFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("selectCustomerNumberWS", Finder);
        }


        public IList<ObjectWS> SelectCustomerSupplierBehalfToWSWS(EntidadFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectCustomerSupplierBehalfToWSWS", Finder);
        }

 

    }
}
