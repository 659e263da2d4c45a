/*
 * Business-layer lookup of freight types filtered by culture, delegated to a DAL instance held as
 * a field.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class FreightTypeBLL : GenericBLL<FreightType, FreightTypeDAL, int, FreightType>
    {
        private FreightTypeDAL objFreightTypeDAL = new FreightTypeDAL();
        public FreightTypeBLL(LoginInfo li)
            : base(li)
        {
        }

        public IList<FreightType> SelectFreightTypeByCulture(string Culture)
        {
            try
            {
                return objFreightTypeDAL.SelectFreightTypeByCulture(Culture);
            }
            catch (System.Exception ex)
            {
                // Failures are logged with the current login and then turned into a null result,
                // so callers must check for null rather than catch.
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }
    }
}
