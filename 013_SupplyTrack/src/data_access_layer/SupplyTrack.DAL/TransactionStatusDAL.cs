/*
 * Reads transaction tracking data through iBATIS.NET: each method builds or passes a parameter
 * object and runs one named mapped statement, returning a list, a single object or an int. Most
 * methods fetch Mapper.Instance() the first time the inherited mapper field is null; the view-item
 * and total-progress methods use the inherited Map instead. Parameters are filter objects, a
 * TransactionStatus or TransactionStatusFinder with a few properties set, or a Dictionary whose
 * keys must match the names the statement reads. Some methods only build a filter and delegate to
 * another method here.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class TransactionStatusDAL : GenericDAL<TransactionStatus, TransactionStatus, TransactionStatus>
    {

                
        public IList<TransactionLocate> SelectTransactionStatusByFiltersLocate(FiltersLocate param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<TransactionLocate>("SelectTransactionStatusByFiltersLocate", param);
        }

        public IList<TransactionStatus> SelectTransactionStatus(TransactionStatus param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<TransactionStatus>("SelectTransactionStatus", param);
        }

        public IList<TransactionStatus> SelectMilestonesTransaction(TransactionStatus param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<TransactionStatus>("SelectMilestonesTransaction", param);
        }
        
        /// <summary>
        /// The TransactionStatus is used only as a filter, with just company and supplier set, and
        /// the statement's single int result is returned.
        /// </summary>
        public int SelectTotalMilestonesTransaction(int IdCompany, int idSupplier)
        {
            TransactionStatus transactionStatusFinder =  new TransactionStatus() { IdCompany = IdCompany, IdSupplier = idSupplier };
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectTotalMilestonesTransaction", transactionStatusFinder); 
        }

        /// <summary>
        /// Same filter shape as above, read against statement SelectMAXConsecutive.
        /// </summary>
        public int SelectMilestoneConfigMaxConsecutive(int IdCompany, int idSupplier)
        {
            TransactionStatus transactionStatusFinder = new TransactionStatus() { IdCompany = IdCompany, IdSupplier = idSupplier };
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectMAXConsecutive", transactionStatusFinder); 
        }

        public IList<MilestoneMap> SelectMilestonesTransactionOPTIMIZED(MilestoneMapParameter PARAM)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<MilestoneMap>("SelectMilestonesTransactionOPTIMIZED", PARAM);
        }

        public IList<TransactionLocateItem> SelectMilestonesByTransaction(TransactionStatus param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<TransactionLocateItem>("SelectMilestonesByTransaction", param);
        }

        public IList<LocateTransactionShipmentLevel> SelectSearchShipmentLevel(FiltersLocate filters)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<LocateTransactionShipmentLevel>("SelectSearchShipmentLevel", filters);

        }

        /// <summary>
        /// Same filters and result type as SelectSearchShipmentLevel, but runs the VNE statement.
        /// </summary>
        public IList<LocateTransactionShipmentLevel> SelectSearchShipmentLevelVNE(FiltersLocate filters)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<LocateTransactionShipmentLevel>("SelectSearchShipmentLevelVNE", filters);

        }

        /// <summary>
        /// The keys IdTransportDocument and Culture are the parameter names the mapped statement
        /// reads; renaming one breaks the query without a compile error.
        /// </summary>
        public IList<LocateTransactionShipmentDetail> SelectShipmentLevelDetails(int idTransportDocument, string culture)
        {
            if (mapper == null) mapper = Mapper.Instance();

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("IdTransportDocument", idTransportDocument);
            param.Add("Culture", culture);

            return mapper.QueryForList<LocateTransactionShipmentDetail>("SelectShipmentLevelDetails", param);

        }

        public IList<LocateTransactionShipmentOrder> SelectShipmentLevelDetailOrders(int idPackingList, string culture)
        {
            if (mapper == null) mapper = Mapper.Instance();

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("IdPackingList", idPackingList);
            param.Add("Culture", culture);

            return mapper.QueryForList<LocateTransactionShipmentOrder>("SelectShipmentLevelDetailOrders", param);

        }

        public IList<LocateTransactionOrderLevel> SelectSearchOrderLevel(FiltersLocate filters)
        {
            string vneStrConstant = "SelectLocateTransactionOrderLevelVNE";

            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<LocateTransactionOrderLevel>(vneStrConstant, filters);

        }

        public IList<LocateTransactionOrderLevel> SelectSearchOrderLevelVNE(FiltersLocate filters)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<LocateTransactionOrderLevel>("SelectLocateTransactionOrderLevelVNE", filters);

        }

        /// <summary>
        /// Only IdOrden and Culture are set on the finder; every other property keeps its default.
        /// </summary>
        public IList<LocateTransactionOrderDetail> SelectOrderLevelDetails(int idOrder, string culture)
        {
            if (mapper == null) mapper = Mapper.Instance();

            TransactionStatusFinder finder = new TransactionStatusFinder();
            finder.IdOrden = idOrder;
            
            finder.Culture = culture;

            return mapper.QueryForList<LocateTransactionOrderDetail>("SelectLocateTransactionOrderDetail", finder);

        }

        /// <summary>
        /// Same pattern as SelectOrderLevelDetails, but keyed by IdOrdenDetail.
        /// </summary>
        public IList<LocateTransactionReleaseDetail> SelectReleaseLevelDetails(int idOrderDetail, string culture)
        {
            if (mapper == null) mapper = Mapper.Instance();

            TransactionStatusFinder finder = new TransactionStatusFinder();
            finder.IdOrdenDetail = idOrderDetail;
            
            finder.Culture = culture;

            return mapper.QueryForList<LocateTransactionReleaseDetail>("SelectLocateTransactionReleaseDetail", finder);


        }

        /// <summary>
        /// Wraps SelectSearchOrderLevel with a filter holding only the transport document id and
        /// culture, leaving the other filter properties at their defaults.
        /// </summary>
        public IList<LocateTransactionOrderLevel> SelectOrdersForTransportDocument(int IdDocumentTransport, string culure)
        {
            FiltersLocate filters = new FiltersLocate()
            {
                IdDocumentTransport = IdDocumentTransport,
                Culture = culure
            };

            return SelectSearchOrderLevel(filters);
        }

        /// <summary>
        /// Mirrors the method above: a filter holding only the order id and culture, passed to
        /// SelectSearchShipmentLevel.
        /// </summary>
        public IList<LocateTransactionShipmentLevel> SelectTransportDocumentForOrder(int idOrder, string culture)
        {
            FiltersLocate filters = new FiltersLocate() { IdOrder = idOrder, Culture = culture };
            return SelectSearchShipmentLevel(filters);
        }

        /// <summary>
        /// The three view-item methods share statement SelectTransactionViewItems and differ only
        /// in the dictionary keys they pass: IdOrder here, IdTransportDocument next, and IdDocument
        /// with DocType last.
        /// </summary>
        public IList<TransactionViewItem> SelectTransactionViewItemsOrderLevel(int idOrder, string culture)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("IdOrder", idOrder);
            param.Add("Culture", culture);

            return Map.QueryForList<TransactionViewItem>("SelectTransactionViewItems", param);
        }

        public IList<TransactionViewItem> SelectTransactionViewItemsShipmentLevel(int idTransportDocument, string culture)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("IdTransportDocument", idTransportDocument);
            param.Add("Culture", culture);

            return Map.QueryForList<TransactionViewItem>("SelectTransactionViewItems", param);
        }

        public IList<TransactionViewItem> SelectTransactionViewItemsDocumentLevel(string documentName, int IdDocument, string culture)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("IdDocument", IdDocument);
            param.Add("DocType", documentName);
            param.Add("Culture", culture);

            return Map.QueryForList<TransactionViewItem>("SelectTransactionViewItems", param);
        }

        /// <summary>
        /// Returns a scalar total for a company and supplier pair, also read through Map.
        /// </summary>
        public int SelectTransactionTotalProgress(int idCompany, int idSupplier)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("IdCompany", idCompany);
            param.Add("IdSupplier", idSupplier);
            return Map.QueryForObject<int>("SelectTransactionTotalProgress", param);
        }
        public IList<string> EmailsForTransaction(TransactionStatusFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<string>("SelectTransactionEmailResponsibe", finder);
        }

        /// <summary>
        /// Order-level and shipment-level map points share SelectTransactionMapDrawing; this method
        /// sets IdOrden, and the next one sets IdTransportDocument.
        /// </summary>
        public IList<TransactionPoint> SelectTransactionPointsOrderLevel(int IdOrder, string Culture)
        {
            if (mapper == null) mapper = Mapper.Instance();

            TransactionStatusFinder finder = new TransactionStatusFinder()
            {
                Culture = Culture,
                IdOrden = IdOrder
            };

            return mapper.QueryForList<TransactionPoint>("SelectTransactionMapDrawing", finder);
        }

        public IList<TransactionPoint> SelectTransactionPointsShipmentLevel(int IdTransportDocument, string Culture)
        {
            if (mapper == null) mapper = Mapper.Instance();

            TransactionStatusFinder finder = new TransactionStatusFinder()
            {
                Culture = Culture,
                IdTransportDocument = IdTransportDocument
            };

            return mapper.QueryForList<TransactionPoint>("SelectTransactionMapDrawing", finder);
            
        }

        /// <summary>
        /// Returns the statement's single count for the company or supplier carried in the
        /// parameter.
        /// </summary>
        public int getUnresolveExceptionsByCompanyOrSupplier(MilestoneMapParameter milestoneMapParam)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectUnresolveExceptionsByCompanyOrSupplier", milestoneMapParam);
        }
    }
}
