/*
 * Catalog business class for payment conditions that adds a lookup of a payment term id from a
 * CatalogFinder on top of the generic catalog operations.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class CatPaymentConditionBLL : GenericCatalogBLL<CatPaymentCondition, CatPaymentConditionDAL, int, CatalogFinder>
    {
        public CatPaymentConditionBLL(LoginInfo info) : base(info)
        {

        }

        public int GetIdPaymentTermByNombre(CatalogFinder param)
        {
            try
            {
                CatPaymentConditionDAL dal = new CatPaymentConditionDAL();
                var result = dal.SelectIdPaymentTermByNombre(param);
                return result;
            }
            catch (Exception ex)
            {
                // Any DAL failure is first written to the error log with the current login, then
                // rethrown wrapped, keeping the original as inner exception.
                ErrorLogBLL.InsertErrorLog(ex, li);
                throw new SupplyTrackUnhandledException("Error while retrieving payment condition", ex);
            }
        }
    }
}
