/*
 * Business object for the LogCOVERelacionFacturasDetails log rows. It adds an insert that goes
 * straight to a new DAL instance rather than through the generic base, and exceptions from the DAL
 * reach the caller unhandled.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;


    public class LogCOVERelacionFacturaDetailsBLL : GenericBLL<LogCOVERelacionFacturasDetails, LogCOVERelacionFacturasDetailsDAL, int, LogCOVERelacionFacturasDetails>
    {
       
        #region Constructor

        public LogCOVERelacionFacturaDetailsBLL(LoginInfo li) : base(li) { }
        #endregion

        /// <summary>
        /// Insert a record into the database of the table  LOG_COVE_RelacionFacturaDetails
        /// </summary>
        /// <param name="obj"></param>
        public void InsertLogCoveRelacionFacturasDetails(LogCOVERelacionFacturasDetails obj)
        {
            LogCOVERelacionFacturasDetailsDAL objDal = new LogCOVERelacionFacturasDetailsDAL();
            objDal.InsertLogCoveRelacionFacturasDetails(obj);
        }
    }
}
