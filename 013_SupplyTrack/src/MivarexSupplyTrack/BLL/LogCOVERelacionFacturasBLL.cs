/*
 * Business layer for LogCOVERelacionFacturas entries. Its one added method builds a fresh DAL,
 * returns the int result of InsertLogCoveRelacionFacturas and lets any exception reach the caller.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public class LogCOVERelacionFacturasBLL : GenericBLL<LogCOVERelacionFacturas, LogCOVERelacionFacturasDAL, int, LogCOVERelacionFacturas>
    {

        #region CONSTRUCTOR
        public LogCOVERelacionFacturasBLL(LoginInfo li) : base(li)
        {

        }
        #endregion

        public int InsertLogCoveRelacionFacturas(LogCOVERelacionFacturas obj)
        {
            LogCOVERelacionFacturasDAL objDAL = new LogCOVERelacionFacturasDAL();

            return objDAL.InsertLogCoveRelacionFacturas(obj);
        }


    }
}
