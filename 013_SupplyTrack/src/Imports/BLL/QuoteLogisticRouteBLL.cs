/*
 * Loads logistic-route quotes with their detail lines and totals, copies a quote together with its
 * details, and updates quote dates or detail costs. Each method hands the BLL's shared mapper to a
 * new QuoteLogisticRouteDAL and runs its DAL calls between BeginTransaction and CommitTransaction.
 * The read attaches a detail list to each header row and then sums the subtotals, and both passes
 * run inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Collections;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

//NAMESPACE
namespace SupplyTrack.BLL
{
    //CLASS
    public class QuoteLogisticRouteBLL : GenericBLL<Objects.QuoteLogisticRoute, DAL.QuoteLogisticRouteDAL, int, Objects.QuoteLogisticRoute>
    {
        //CONSTRUCTOR
        public QuoteLogisticRouteBLL(SupplyTrack.Objects.LoginInfo info)
            : base(info)
        {
          
        }

        /// <summary>
        /// Returns the header rows from SelectQuotesLogisticRoute, with lstQuotes and Total filled
        /// in on each one.
        /// </summary>
        public IList<Objects.QuoteLogisticRoute> SelectQuotesLogisticRoute(Objects.QuoteLogisticRouteFinder param)
        {
            QuoteLogisticRouteDAL dao = new QuoteLogisticRouteDAL();
            dao.Map = this.mapper;
            IList<SupplyTrack.Objects.QuoteLogisticRoute> results = null;
            try
            {
                mapper.BeginTransaction();
                results = dao.SelectQuotesLogisticRoute(param);

                foreach (QuoteLogisticRoute item in results)
                {
                    // A new filter object is built for each header and carries only its ids and a
                    // two-letter culture, so only these values reach the detail query.
                    QuoteLogisticRoute qu = new QuoteLogisticRoute();
                    qu.IdLogisticRoute = item.IdLogisticRoute;
                    qu.IdTransport = item.IdTransport;
                    qu.IdEquipment = item.IdEquipment;
                    qu.IdCurrency = item.IdCurrency;
                    qu.IdQuote = item.IdQuote;
                    // en-US maps to "en" and es-MX maps to "es"; any other login culture leaves
                    // Culture unset on the filter.
                    switch (li.Culture)
                    {
                        case "en-US":
                            qu.Culture = "en";
                            break;
                        case "es-MX":
                            qu.Culture = "es";
                            break;
                        default:
                            break;
                    }
                    item.lstQuotes = dao.SelectDetailsQuotesLogisticRoute(qu);

                }

                foreach (QuoteLogisticRoute i in results)
                {
                    // Sums SubTotal_string over the detail rows. If one row fails to parse, the
                    // running sum is reset to zero and later rows keep adding, so "10", "abc", "5"
                    // gives a Total of 5.
                    Decimal SubT = 0;
                    foreach (QuoteLogisticRoute d in i.lstQuotes)
                    {
                        try
                        {
                            SubT = SubT + decimal.Parse(d.SubTotal_string);
                        }
                        catch
                        {
                            SubT = 0;
                        }
                    }
                    i.Total = SubT;
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // The rollback runs only if a session was started. A SupplyTrackException is
                // passed up, and any other error is wrapped with the login and the request URL.
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return results;
        }

        /// <summary>
        /// Copies a quote header and then its details within one transaction, and returns the new
        /// quote id.
        /// </summary>
        public int InsertCopyQuoteLogisticRoute(QuoteLogisticRoute param)
        {

            QuoteLogisticRouteDAL quoteDAO = new QuoteLogisticRouteDAL();
            quoteDAO.Map = this.mapper;

            int id;
            try
            {
                mapper.BeginTransaction();
                 id = quoteDAO.InsertCopyQuoteLogisticRoute(param);
                // Stores the new header id on param before the detail copy, which receives that
                // same object.
                param.NewIdQuote = id;
                quoteDAO.InsertCopyDetailsQuoteLogisticRoute(param);
                mapper.CommitTransaction();
                return id;
            }
            catch (Exception ex)
            {
                // The catch raises a plain Exception whose text names the method and appends the
                // inner message.
                throw new Exception("Error - Tier:DAL; Location:QuoteLogisticRouteBLL.cs; Class:QuoteLogisticRouteDAL; Method:InsertCopyQuoteLogisticRoute;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Updates a quote's dates through the DAL in a single transaction; errors come back as a
        /// plain Exception with the method name and the inner message.
        /// </summary>
        public void UpdateQuoteDates(Objects.QuoteLogisticRoute param)
        {
            QuoteLogisticRouteDAL dao = new QuoteLogisticRouteDAL();
            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                dao.UpdateQuoteDates(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuoteLogisticRouteBLL.cs; Class:QuoteLogisticRouteDAL; Method:UpdateQuoteDates;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for a detail's cost, through UpdateQuoteDetailCost.
        /// </summary>
        public void UpdateQuoteDetailCost(QuoteLogisticRoute param)
        {
            QuoteLogisticRouteDAL dao = new QuoteLogisticRouteDAL();
            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                dao.UpdateQuoteDetailCost(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:QuoteLogisticRouteBLL.cs; Class:QuoteLogisticRouteDAL; Method:UpdateQuoteDetailCost;\n" + ex.Message);
            }
        }
    }
}
