/*
 * Reads price tolerances for the logged-in company through a DAL sharing the base mapper, using a
 * TolerancePrice instance as the search filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class TolerancePriceBLL : GenericBLL<TolerancePrice, TolerancePriceDAL, Int32, TolerancePrice>
    {
        public TolerancePriceBLL(LoginInfo info) : base(info) { }

        public IList<TolerancePrice> SelectToleranceByCompany()
        {
            TolerancePriceDAL dal = new TolerancePriceDAL();
            dal.Map = mapper;
            TolerancePrice finder = new TolerancePrice();
            finder.IdCompany = idCompany;
            finder.Culture = culture;

            IList<TolerancePrice> tolerances = dal.SelectToleranceByCompany(finder);

            return tolerances;
        }

        /// <summary>
        /// Returns the value of the first row matching the company and currency, or -1 when none
        /// match, so a negative result means no tolerance was found.
        /// </summary>
        public decimal SelectTolerance(int idCurrency)
        {
            TolerancePriceDAL dal = new TolerancePriceDAL();
            dal.Map = mapper;
            TolerancePrice finder = new TolerancePrice();
            finder.IdCompany = idCompany;
            finder.IdCurrency = idCurrency;

            IList<TolerancePrice> p = dal.Select(finder);
            if (p.Count > 0)
                return p[0].TolerancePriceValue;

            return -1;
        }
    }
     
}
