/*
 * Passes corporate-company requests straight to a CorporateCompanyDAL created fresh in each
 * method, so the class keeps no state and the calls can be made in any order. Lookups return the
 * DAL's list or flag unchanged, while inserts and deletes return nothing, so their failures reach
 * the caller only as exceptions from the DAL.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CorporateCompanyBLL
    {

        public IList<ObjectWS> SelectCompaniesAutocomplete(string value)
        {
            CorporateCompanyDAL _dalObj = new CorporateCompanyDAL();
            IList<ObjectWS> _obj = new List<ObjectWS>();
            // The empty list built just above is replaced here, so callers get exactly the DAL
            // result, including whatever it returns when nothing matches.
            _obj = _dalObj.SelectCompaniesAutocomplete(value);
            return _obj;
        }

        public IList<ObjectWS> SelectCompaniesByCorporate(int IdCorporate)
        {
            CorporateCompanyDAL _dalObj = new CorporateCompanyDAL();
            IList<ObjectWS> _obj = new List<ObjectWS>();
            _obj = _dalObj.SelectCompaniesByCorporate(IdCorporate);
            return _obj;
        }

        public void InsertCorporateCompany(CorporateCompany corpocompany)
        {
            CorporateCompanyDAL _dalObj = new CorporateCompanyDAL();
            _dalObj.InsertCorporateCompany(corpocompany);
        }

        public void DeleteCorporateCompany(int IdCorporateCompany)
        {
            CorporateCompanyDAL _dalObj = new CorporateCompanyDAL();
            _dalObj.DeleteCorporateCompany(IdCorporateCompany);
        }

        public bool ExistsCorporateCompanybyidentidad(CorporateCompany corpocompany)
        {
            CorporateCompanyDAL _dalObj = new CorporateCompanyDAL();
            return _dalObj.ExistsCorporateCompanybyidentidad(corpocompany);
        }

    }
}
