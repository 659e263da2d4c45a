// Written for the build: business logic of ConsumptionOrder over ConsumptionOrderDAL, with the members its callers use.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class ConsumptionOrderBLL : GenericBLL<ConsumptionOrder, ConsumptionOrderDAL, int, ConsumptionOrderFinder>
    {
        /// <summary>
        /// Only hands the login to GenericBLL. Every method below builds a new ConsumptionOrderDAL
        /// bound to the inherited mapper, so no DAL state outlives a single call.
        /// </summary>
        public ConsumptionOrderBLL(LoginInfo li) : base(li) { }

        public IList<ConsumptionOrder> Get(ConsumptionOrderFinder finder)
        {
            return new ConsumptionOrderDAL() { Map = mapper }.Select(finder);
        }

        /// <summary>
        /// GetCO runs the DAL's SelectCO, a different query from Get's Select, even though both
        /// take the same finder type, so the two are not interchangeable.
        /// </summary>
        public IList<ConsumptionOrder> GetCO(ConsumptionOrderFinder finder)
        {
            return new ConsumptionOrderDAL() { Map = mapper }.SelectCO(finder);
        }

        public void UpdateUsedConsumption(ConsumptionOrderFinder finder)
        {
            new ConsumptionOrderDAL() { Map = mapper }.UpdateUsedConsumption(finder);
        }

        public void InsertDischargeConsumption(ConsumptionOrder obj)
        {
            new ConsumptionOrderDAL() { Map = mapper }.InsertDischargeConsumption(obj);
        }

        public DataMassLoading_ConsumptionsOrder SelectDataMassLoadingUnprocessedRecord(DataMassLoading_ConsumptionsOrder obj)
        {
            return new ConsumptionOrderDAL() { Map = mapper }.SelectDataMassLoadingUnprocessedRecord(obj);
        }

        public void UpdateDataMassLoading(DataMassLoading_ConsumptionsOrder obj)
        {
            new ConsumptionOrderDAL() { Map = mapper }.UpdateDataMassLoading(obj);
        }

        /// <summary>
        /// Lists the mass-loading rows of one processed file.
        /// SelectDataMassLoadingUnprocessedRecord above returns a single row for the object passed
        /// instead.
        /// </summary>
        public IList<DataMassLoading_ConsumptionsOrder> SelectDataMassLoadingByIdProcessFile(DataMassLoading_ConsumptionsOrder obj)
        {
            return new ConsumptionOrderDAL() { Map = mapper }.SelectDataMassLoadingByIdProcessFile(obj);
        }

        public void DeleteDataMassLoadingConsumptionOrder(DataMassLoading_ConsumptionsOrder obj)
        {
            new ConsumptionOrderDAL() { Map = mapper }.DeleteDataMassLoadingConsumptionOrder(obj);
        }

        /// <summary>Generates the raw-material consumption of a shipped shipping-notice detail (in the caller's transaction).</summary>
        public int CreateConsumption(int idShippingNoticeDetail)
        {
            // Skips the DAL's own methods and goes to its Map, running the
            // CreateConsumptionByShippingNoticeDetail statement through Insert. The result is
            // unboxed to int, so the statement must hand back an int; a null or any other type
            // makes the cast throw.
            return (int)new ConsumptionOrderDAL() { Map = mapper }.Map.Insert("CreateConsumptionByShippingNoticeDetail", idShippingNoticeDetail);
        }

        /// <summary>Consumption report of the filters (stored procedure ST_SelectConsumptionOrderForReport).</summary>
        public DataSet SelectForReport(ConsumptionOrder filter)
        {
            // Runs through SqlHelper on ApplicationSettings.ConnectionString rather than through
            // the mapper, so it opens its own connection. A null Origin, DateInit, DateEnd,
            // WorkOrderNumber or IdShippingNotice becomes DBNull, and a non-null Origin is sent as
            // its ToString text. IdCompany, IdModel, IdPart and IdSalesOrder are passed as they
            // are, without that mapping.
            return SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_SelectConsumptionOrderForReport",
                new SqlParameter("@IdCompany", filter.IdCompany), new SqlParameter("@Origin", filter.Origin == null ? (object)DBNull.Value : filter.Origin.ToString()),
                new SqlParameter("@DateInit", (object)filter.DateInit ?? DBNull.Value), new SqlParameter("@DateEnd", (object)filter.DateEnd ?? DBNull.Value),
                new SqlParameter("@IdModel", filter.IdModel), new SqlParameter("@IdPart", filter.IdPart), new SqlParameter("@IdSalesOrder", filter.IdSalesOrder),
                new SqlParameter("@WorkOrderNumber", (object)filter.WorkOrderNumber ?? DBNull.Value), new SqlParameter("@IdShippingNotice", (object)filter.IdShippingNotice ?? DBNull.Value));
        }

        /// <summary>Outbound "Consumptions" of the generic outbound web service, after InventoryAdjustmentBLL.GetXML: GET answers the
        /// OBRILIO company's pending consumptions (Consumption as XML), CONFIRM marks them sent.</summary>
        public ResultObjects GetXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService)
        {
            // The request is parsed by the generated XmlV2Class types, and only the First
            // GenericOutbound element is read; any further ones are ignored.
            XmlV2Class.GenericOutbound.GenericOutboundType param = XmlV2Class.GenericOutbound.GenericOutbound2.LoadFromString(xmlDoc.InnerXml).GenericOutbound3.First;
            string operationType = string.Empty, obrilioCompanyNumber = string.Empty;
            // Picks the two parameters by exact, case-sensitive name and skips any others. A
            // repeated name keeps its last value, and a missing one stays the empty string.
            for (int i = 0; i < param.Parameter.Count; i++)
            {
                string name = param.Parameter.At(i).Name.Value;
                if (name == "OperationType") operationType = param.Parameter.At(i).Value2.Value;
                else if (name == "OBRILIOCompanyNumber") obrilioCompanyNumber = param.Parameter.At(i).Value2.Value;
            }
            ConsumptionOrderDAL dal = new ConsumptionOrderDAL() { Map = mapper };
            XmlDocument response = new XmlDocument();
            // ToUpper makes the operation match regardless of case, so "get" reaches GET. An
            // absent OperationType is empty and falls through to default.
            switch (operationType.ToUpper())
            {
                case "GET":
                    // Copies the DAL's result into a List<Consumption> because the serializer
                    // below is built for that concrete type. With no pending rows, the answer is
                    // an empty Consumptions root.
                    List<Consumption> pending = new List<Consumption>(dal.SelectPendingConsumptionItemsOBRILIO(obrilioCompanyNumber));
                    using (StringWriter writer = new StringWriter())
                    {
                        // The XmlRootAttribute replaces the list's default root name with
                        // Consumptions.
                        new XmlSerializer(typeof(List<Consumption>), new XmlRootAttribute("Consumptions")).Serialize(writer, pending);
                        // The serialized text is loaded back into the one response document, so
                        // GET answers through the same XmlDocument the other branches fill.
                        response.LoadXml(writer.ToString());
                    }
                    break;
                case "CONFIRM":
                    // Only the company number is passed. An empty one still reaches the DAL, since
                    // nothing here checks it.
                    dal.UpdateConsumptionOrderOBRILIO(obrilioCompanyNumber);
                    response.AppendChild(response.CreateElement("Result")).InnerText = "OK";
                    break;
                default:
                    // Any other operation still returns a document, a LogText root holding the
                    // resource message, instead of throwing.
                    response.AppendChild(response.CreateElement("LogText")).InnerText = Resources.LogMessages.Unknownoperationtype;
                    break;
            }
            // Only XMLDoc is set on the returned ResultObjects.
            return new ResultObjects() { XMLDoc = response };
        }
    }
}
