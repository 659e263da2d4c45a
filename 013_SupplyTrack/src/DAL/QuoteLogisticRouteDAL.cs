/*
 * Reads, copies and updates logistic route quotes through named SQL map statements, fetching the
 * inherited mapper on first use. Copying uses two separate insert statements: one for the quote,
 * which returns its new key, and one for its details.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// The third type argument is QuoteLogisticRoute itself, while SelectQuotesLogisticRoute takes
    /// a separate QuoteLogisticRouteFinder.
    /// </summary>
    public class QuoteLogisticRouteDAL : GenericDAL<QuoteLogisticRoute, int, QuoteLogisticRoute>
    {
        public QuoteLogisticRouteDAL()
            : base()
        {

        }

        public IList<QuoteLogisticRoute> SelectQuotesLogisticRoute(QuoteLogisticRouteFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<QuoteLogisticRoute>("SelectQuotesLogisticRoute", param);
        }

        public IList<QuoteLogisticRoute> SelectDetailsQuotesLogisticRoute(QuoteLogisticRoute param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<QuoteLogisticRoute>("SelectDetailsQuotesLogisticRoute", param);
        }
        public int InsertCopyQuoteLogisticRoute(QuoteLogisticRoute param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Insert returns the key as an object, and the cast to int throws if the statement
            // yields null or a value of another type.
            int id = (int)mapper.Insert("InsertCopyQuoteLogisticRoute", param);
            return id;
        }
        public void InsertCopyDetailsQuoteLogisticRoute(QuoteLogisticRoute param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertCopyDetailsQuoteLogisticRoute", param);
        }
        public void UpdateQuoteDates(QuoteLogisticRoute obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Dates and detail costs are written by two separate update statements, each taking
            // the whole QuoteLogisticRoute object as its parameter.
            mapper.Update("UpdateQuoteDates", obj);

        }
        public void UpdateQuoteDetailCost(QuoteLogisticRoute obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateQuoteDetailCost", obj);
        }
    }
}
