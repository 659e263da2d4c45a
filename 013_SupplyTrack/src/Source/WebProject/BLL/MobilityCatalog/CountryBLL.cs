/*
 * Business layer for Country that adds nothing beyond a constructor passing the login info on, so
 * all behaviour is inherited.
 */
using SupplyTrack.Objects;
using Brimelor.Shared;
using Brimelor.Exceptions;
using Brimelor.Data;
using SupplyTrack.DAL;
using System.Web;
using IBatisNet.DataMapper;

namespace SupplyTrack.BLL
{
    public class CountryBLL : GenericBLL<Country, CountryDAL, int, CountryFinder>
    {
        public CountryBLL(LoginInfo li)
            : base(li)
        {

        }   
    }
}
