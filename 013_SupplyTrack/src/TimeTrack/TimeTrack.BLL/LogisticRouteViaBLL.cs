/*
 * Changes the city of a logistic route via by loading the record by id through a DAL sharing the
 * base mapper, then saving it with the inherited Update.
 */
using System;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class LogisticRouteViaBLL : GenericBLL<LogisticRouteVia, LogisticRouteViaDAL, int, LogisticRouteViaFinder>
    {
        public LogisticRouteViaBLL(LoginInfo info) : base(info) { }

        public void Update(int idLogisticRouteVia, int idCity)
        {
            LogisticRouteVia logisticRouteVia = SelectLogisticRouteVia(idLogisticRouteVia);

            // An id with no record leaves nothing updated and raises no error.
            if (logisticRouteVia != null)
            {
                logisticRouteVia.IdCity = idCity;
                this.Update(logisticRouteVia);
            }
        }

        private LogisticRouteVia SelectLogisticRouteVia(int idLogisticRouteVia)
        {
            LogisticRouteViaDAL dal = new LogisticRouteViaDAL();
            LogisticRouteVia logisticRouteViaSelected = new LogisticRouteVia();
            dal.Map = mapper;

            try
            {

                logisticRouteViaSelected = dal.Select(idLogisticRouteVia);
            }
            catch (Exception e)
            {

                // Wraps any DAL failure in a plain Exception that keeps only the original message
                // text.
                throw new Exception("Error - Tier:DAL; Location:LogisticRouteViaBLL.cs; Class:LogisticRouteViaDAL; Method:Select;\n" + e.Message);
            }

            return logisticRouteViaSelected;

        }
    }
}
