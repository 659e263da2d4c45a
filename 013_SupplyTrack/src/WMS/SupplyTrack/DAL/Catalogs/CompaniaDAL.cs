/*
 * Data access for companies. The constructor names the mapped statements that the generic base
 * runs, and each extra method runs one fixed statement through the shared iBATIS mapper, which it
 * fetches on first use. Most methods take an EntidadFinder as the statement parameter, and a few
 * take a Compania or a plain string. Results come back as Compania lists, single Compania objects
 * or ObjectWS lists for web-service lookups. Only SelectActive catches errors; the rest let mapper
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CompaniaDAL : GenericDAL<Compania, Int32, EntidadFinder>
    {
        public CompaniaDAL()
            : base()
        {
            this.selectString = "SelectCompania";
            this.selectObjectString = "SelectObjectCompania";
            this.insertString = "InsertObjectCompania";
            this.updateString = "UpdateObjectCompania";
            this.logicalDeleteString = "LogicalDeleteObjectCompania";
            // selectAsCatalogue is an extra statement name beyond the select, insert, update and
            // delete set that the other catalog DALs configure.
            this.selectAsCatalogue = "SelectAutoCompleteFactory";

        }

        public IList<ActiveCompany> SelectActive() 
        {
            string query = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectActiveCompanies";
            // Any exception is swallowed and null is returned, so callers must treat null as a
            // failed query, distinct from an empty list of active companies.
            try
            {
                // The statement runs with a null parameter, so it takes no filter input.
                return mapper.QueryForList<ActiveCompany>(query, null);
            }
            catch (Exception)
            {
                return null;
            }
        }


        public IList<Compania> SelectCompanyNumber(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Compania>("SelectObjectCompaniaNumero", param);
        }

        public IList<Compania> SelectCompaniaXNumero(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Compania>("SelectCompaniaXNumero", param);
        }

        public IList<Compania> SelectUserCompanies(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Compania>("SelectUserCompanies", param);
        }


        public IList<Compania> SelectNumberTransportCompany(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Compania>("SelectNumberTransportCompany", param);
        }

        public Compania SelectCompanyShortName(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // QueryForObject returns one Compania instead of a list, so this statement is expected
            // to match a single row.
            return mapper.QueryForObject<Compania>("SelectCompanyShortName", param);
        }
        public Compania SelectCompanyRazonSocial(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Compania>("SelectCompanyRazonSocial", param);
        }
 
        public IList<Compania> SelectObjectProveedorNumero(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Compania>("SelectObjectProveedorNumero", param);
        }

        public IList<Compania> SelectOriginEntity(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Compania>("SelectOriginEntity", param);
        }

        public IList<Compania> SelectDestinationEntity(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Compania>("SelectDestinationEntity", param);
        }

        /// <summary>
        /// The raw string is passed as the whole statement parameter, not wrapped in a finder.
        /// </summary>
        public IList<ObjectWS> SelectCompanyWS(string value)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectCompanyWS", value);
        }

        public IList<ObjectWS> GetListConsigneeWS(Compania objCompania)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The Compania instance itself serves as the parameter object, and its properties feed
            // the statement.
            return mapper.QueryForList<ObjectWS>("GetListConsigneeWS", objCompania);
        }

        public IList<ObjectWS> GetLocationsListByCompany(Compania finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Takes the same Compania parameter type as GetLocationsListByEntity; the two differ
            // only in the statement they run.
            return mapper.QueryForList<ObjectWS>("GetLocationsListByCompany", finder);

        }

        public IList<ObjectWS> GetLocationsListByEntity(Compania finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("GetLocationsListByEntity", finder);

        }
    }
}
