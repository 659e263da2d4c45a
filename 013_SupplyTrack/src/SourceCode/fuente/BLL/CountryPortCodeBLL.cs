/*
 * Returns the port list straight from a new CountryPortCodeDAL; the LoginInfo given to the
 * constructor goes only to the GenericBLL base.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CountryPortCodeBLL : GenericBLL<CountryPortCode, CountryPortCodeDAL, int, CountryPortCode>
    {
        public CountryPortCodeBLL(LoginInfo li) : base(li) { }
        
        public IList<CountryPortCode> SelectPortList()
        {
            CountryPortCodeDAL dal = new CountryPortCodeDAL();
            IList<CountryPortCode> ls = dal.SelectPortList();
            return ls;
        }
    }
}
