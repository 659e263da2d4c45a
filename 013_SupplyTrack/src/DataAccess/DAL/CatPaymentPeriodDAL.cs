/*
 * Configures the generic catalog data access for payment periods, including translation and
 * logical-delete statements, and adds a lookup by days. Each method falls back to the shared
 * iBATIS mapper when none was assigned.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatPaymentPeriodDAL : GenericCatalogDAL<
        CatPaymentPeriod,
            int,
               CatalogFinder>
    {
        public CatPaymentPeriodDAL()
        {
            base.selectString = "SelectPaymentPeriod";
            base.selectObjectString = "SelectObjectPaymentPeriod";
            base.insertString = "InsertObjectPaymentPeriod";
            base.insertStringTranslation = "InsertObjectPaymentPeriodTranslation";
            base.updateString = "UpdateObjectPaymentPeriod";
            base.updateStringTranslation = "UpdateObjectPaymentPeriodTranslation";
            base.logicalDeleteString = "LogicalDeleteObjectPaymentPeriod";
        }


        /// <summary>
        /// The whole CatPaymentPeriod is the parameter object, so the statement reads its filter
        /// values from that instance's properties; the matching rows come back as a list.
        /// </summary>
        public IList<CatPaymentPeriod> SelectPaymentPeriodByDays(CatPaymentPeriod period)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<CatPaymentPeriod> objList = mapper.QueryForList<CatPaymentPeriod>("SelectPaymentPeriodByDays", period);

            return objList;
        }

    }
}
