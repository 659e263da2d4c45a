/*
 * Loads logistic routes through the generic base and fills in their via lists. Each via list comes
 * from its own LogisticRouteViaDAL query, wrapped in a begin/commit transaction on the inherited
 * mapper. Select(id) and SelectVias fetch every via of one route in the inherited culture.
 * SelectComplete runs a filtered base Select, then one or three via queries per route depending on
 * its flag. AllowUpdate reports whether any quotation references a route. The private helpers roll
 * back on failure and rethrow a new Exception that carries only the inner message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class LogisticRouteBLL : GenericBLL<LogisticRoute, LogisticRouteDAL, int, LogisticRouteFinder>
    {
        #region Constructor
        public LogisticRouteBLL(LoginInfo info) : base(info) { }

        #endregion

        #region Métodos Publicos

        /// <summary>
        /// Returns null unchanged when the base finds no route; otherwise leaves the finder's Type
        /// unset so every via of the route is attached.
        /// </summary>
        public override LogisticRoute Select(int id)
        {
            SupplyTrack.Objects.LogisticRoute obj = base.Select(id);
            if (obj != null)
            {
                LogisticRouteViaFinder relFinder = new LogisticRouteViaFinder();
                relFinder.IdLogisticRoute = obj.IdLogisticRoute;
                relFinder.Culture = culture;
                obj.LstVias = InnerVias(relFinder);
            }
            return obj;
        }

        /// <summary>
        /// With flag false, one finder is reused and its Type changed between queries: "V" fills
        /// LstVias, then "O" and "D" take the Port of the first row returned as origin and
        /// destination city. With flag true, Type keeps its default and the origin and destination
        /// cities are not set. So each route costs one via query with flag true and three with flag
        /// false.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public IList<SupplyTrack.Objects.LogisticRoute> SelectComplete(LogisticRouteFinder logisticRouteFinder, bool flag)
        {
            IList<SupplyTrack.Objects.LogisticRoute> lstReturn = Select(logisticRouteFinder);
            LogisticRouteViaFinder relFinder;
            foreach (LogisticRoute item in lstReturn)
            {
                relFinder = new LogisticRouteViaFinder();
                relFinder.IdLogisticRoute = item.IdLogisticRoute;
                if(flag.Equals(false))
                relFinder.Type = "V";
                relFinder.Culture = culture;
                item.LstVias =  InnerVias(relFinder);
                if (flag.Equals(false))
                {
                    relFinder.Type = "O";
                    item.OriginCity = InnerVias(relFinder)[0].Port;
                    relFinder.Type = "D";
                    item.DestinationCity = InnerVias(relFinder)[0].Port;
                }
            }
            // A result with a Count of zero is swapped for a new empty List before returning.
            return lstReturn.Count > 0 ? lstReturn : new List<SupplyTrack.Objects.LogisticRoute>();
        }

        public IList<LogisticRouteVia> SelectVias(int id)
        {
            LogisticRouteViaFinder relFinder = new LogisticRouteViaFinder();
            relFinder.IdLogisticRoute = id;
            relFinder.Culture = culture;
            return InnerVias(relFinder);
        }        

        /// <summary>
        /// Returns true when at least one quotation carries this route id, false otherwise.
        /// </summary>
        public bool AllowUpdate(int idLogisticRoute)
        {
            QuotationFinder quotationFinder = new QuotationFinder();
            quotationFinder.IdLogisticRoute = idLogisticRoute;
            return HasRelationQuotation(quotationFinder);
        }

        #endregion

        #region Metodos Privados

        private bool HasRelationQuotation(QuotationFinder quotationFinder)
        {
            IList<Quotation> lstReturn = SelectQuotation(quotationFinder);
            if (lstReturn.Count > 0) return true;
            else return false;
        }

        private IList<Quotation> SelectQuotation(QuotationFinder quotationFinder)
        {
            QuotationDAL dal = new QuotationDAL();
            IList<Quotation> lst = new List<Quotation>();
            try
            {
                // Begin and commit bracket only this read, so the transaction covers this one
                // query.
                mapper.BeginTransaction();
                lst = dal.Select(quotationFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:LogisticRouteBLL.cs; Class:LogisticRouteViaDAL; Method:Select;\n" + ex.Message);
            }
            return lst;
        }

        /// <summary>
        /// Shared by every via lookup in this class; the DAL result replaces the empty list created
        /// just below.
        /// </summary>
        private IList<LogisticRouteVia> InnerVias(LogisticRouteViaFinder relFinder)
        {
            LogisticRouteViaDAL dal = new LogisticRouteViaDAL();
            IList<LogisticRouteVia> lst = new List<LogisticRouteVia>();
            try
            {
                mapper.BeginTransaction();
                lst = dal.Select(relFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:LogisticRouteBLL.cs; Class:LogisticRouteViaDAL; Method:Select;\n" + ex.Message);
            }
            return lst;
        }

        #endregion

    }
}
