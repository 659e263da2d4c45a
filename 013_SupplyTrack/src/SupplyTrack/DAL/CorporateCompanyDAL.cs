/*
 * Holds data access for corporate-company links and company lists. It does not derive from the
 * generic DAL, so it keeps its own mapper field. Lookups return ObjectWS lists for autocomplete
 * text or for a corporate id, while insert, delete and an existence check act on CorporateCompany
 * rows. Every method fills the mapper from Mapper.Instance() the first time it is needed.
 */
using System.Collections.Generic;
using Brimelor.DAL;
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class CorporateCompanyDAL
    {
        /// <summary>
        /// Stays null until the first call, and because it is protected, a subclass can set it
        /// beforehand to supply a different mapper.
        /// </summary>
        protected IBatisNet.DataMapper.ISqlMapper mapper = null;

        public IList<ObjectWS> SelectCompaniesAutocomplete(string value)
        {
            IList<ObjectWS> lstObject = new List<ObjectWS>();
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            lstObject = mapper.QueryForList<ObjectWS>("SelectCompaniesAutocomplete", value);
            return lstObject;
        }

        public IList<ObjectWS> SelectCompaniesByCorporate(int IdCorporate)
        { 
            IList<ObjectWS> lstObject = new List<ObjectWS>();
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            lstObject = mapper.QueryForList<ObjectWS>("SelectCompaniesByCorporate", IdCorporate);
            return lstObject;
        }

        public void InsertCorporateCompany(CorporateCompany corpocompany)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Insert("InsertCorporateCompany", corpocompany);
            
        }
        
        public void DeleteCorporateCompany(int IdCorporateCompany)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteCorporateCompany", IdCorporateCompany);
        }

        public bool ExistsCorporateCompanybyidentidad(CorporateCompany corpocompany)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The whole CorporateCompany is the parameter, so the statement can match on any of
            // its properties when it reports existence.
            return mapper.QueryForObject<bool>("ExistsCorporateCompanybyidentidad", corpocompany);
        }
    }
}
