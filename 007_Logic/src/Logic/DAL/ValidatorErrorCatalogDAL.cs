/*
 * Gives data access for validator error descriptions and authorizations by running named
 * statements through an IBatisNet data mapper. Both classes use the mapper field from GenericDAL.
 * Each method creates that mapper from the shared Mapper.Instance() on its first call, so no setup
 * call is needed first. Each method passes its argument straight to the statement as the parameter
 * object and returns what the mapper gives back.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ValidatorErrorCatalogDAL : GenericDAL<ValidatorErrorCatalog, Int32, ValidatorErrorCatalog>
    {
        public ValidatorErrorCatalog GetErrorDescription(ValidatorErrorCatalog objValidatorErrorCatalog)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            ValidatorErrorCatalog objObject;
            // The passed object acts as the lookup parameter, and the statement decides which of
            // its properties are used.
            objObject = mapper.QueryForObject<ValidatorErrorCatalog>("GetErrorDescription", objValidatorErrorCatalog);
            return objObject;
        }
    }

    public class AuthorizationsDAL : GenericDAL<Authorizations, Int32, Authorizations>
    {
        public IList<Authorizations> SelectAutorizaciones(Authorizations finderAutorizaciones)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            IList<Authorizations> clsAuthorization;
            clsAuthorization = mapper.QueryForList<Authorizations>("SelectAutorizaciones", finderAutorizaciones);
            return clsAuthorization;
        }

        public Authorizations SelectAutorizacionesById(int IdAutorizacion)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            Authorizations objObject;
            // The id goes in as a bare int, so the statement receives it as its only parameter
            // value.
            objObject = mapper.QueryForObject<Authorizations>("SelectAutorizacionesById", IdAutorizacion);
            return objObject;
        }

        public void UpdateAutorizaciones(Authorizations objAuthorization)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateAutorizaciones", objAuthorization);
        }

        public IList<Authorizations> SelectCuentaBancariaByIdPedimento(Authorizations finderAutorizaciones)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            IList<Authorizations> clsAuthorization;
            clsAuthorization = mapper.QueryForList<Authorizations>("SelectCuentaBancariaByIdPedimento", finderAutorizaciones);
            return clsAuthorization;
        }
    }
}
