/*
 * Gives the rest of the program access to invoice detail rows through IBatisNet mapped statements,
 * extending the generic DAL with one method per named statement. The constructor fills the
 * inherited statement-name fields. Each query method then follows the same two steps: load the
 * shared mapper from Mapper.Instance() if the inherited mapper field is still null, then make a
 * single QueryForList, QueryForObject, Update or Delete call with the statement id written in the
 * method. The SQL, parameter binding and result mapping live in the statement configuration, so
 * what a method returns for empty or unmatched input depends on that statement and on IBatisNet.
 * Most methods pass their argument straight through, whether it is a finder, an entity, or a bare
 * int or string.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Brimelor.Logic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    ///		Represents a DAO for an InvoiceDetail Object.
    /// </summary>
    public class FacturaDetalleDAL : GenericDAL<FacturaDetalle, int, FacturaDetalleFinder>
    {
        /// <summary>
        ///		Initialize the type of DAO.
        /// </summary>
        public FacturaDetalleDAL()
        {
            // Only these three inherited statement-name fields are assigned here; insert and
            // delete names are not set in this constructor. Each value must match a statement id
            // in the IBatisNet configuration exactly.
            selectString = "SelectFacturaDetalle";
            // SelectAllInvoices also runs this same statement id directly, but as a list query
            // with an int parameter instead of going through this field.
            selectObjectString = "SelectObjectFacturaDetalle";
            updateString = "UpdateObjDetalleFactura";
        }

        public virtual IList<FacturaDetalle> SelectByOrderDetail(FacturaDetalleFinder param)
        {

            // Every method repeats this lazy initialisation. The first call on an instance stores
            // the shared mapper in the inherited field, and later calls on that instance reuse it.
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectByOrderDetail", param);
        }

        /// <summary>
        /// This is a list query on a different statement from SelectByOrderDetail, although both
        /// take the same finder type. Which rows come back is decided entirely by the statement.
        /// </summary>
        public virtual IList<FacturaDetalle> SelectAllFromInvoice(FacturaDetalleFinder param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectAllFromInvoice", param);
        }

        /// <summary>
        /// The parameter is a FacturaDetalle entity rather than a finder, so the statement binds
        /// against the entity's properties. At most one mapped object is expected back.
        /// </summary>
        public FacturaDetalle SelectIdDetailInvoice(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalle>("SelectIdDetailInvoice", param);
        }

        /// <summary>
        /// A single update call with the given detail; nothing is returned to tell the caller how
        /// many rows changed.
        /// </summary>
        public void UpdateIdStatusInvoiceDetailERP(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateIdStatusInvoiceDetailERP", param);
        }

        /// <summary>
        /// Runs a single-object query and hands back only the StatusERPDescription property of the
        /// mapped row, discarding the rest of the object.
        /// </summary>
        public string SelectStatusERPDescription(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalle>("SelectStatusERPDescription", param).StatusERPDescription;
        }

        public IList<FacturaDetalle> SelectInvoiceDetailsforPrePacking(FacturaDetalleFinder factDetalle)
        {
            // The statement id is held in a local; its empty-string starting value is always
            // replaced before the query runs.
            string command = string.Empty;
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            command = "SelectInvoiceDetailsforPrePacking";

            return this.mapper.QueryForList<FacturaDetalle>(command, factDetalle);
        }

        /// <summary>
        /// Looks up one detail through its link to a cargo release detail, as identified by the
        /// finder's criteria.
        /// </summary>
        public FacturaDetalle SelectFacturaDetalleFromCargoReleaseDetail(FacturaDetalleFinder factDetalle)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalle>("SelectFacturaDetalleFromCargoReleaseDetail", factDetalle);

        }

        public Entidad SelectCompanyInvoiceDetail(FacturaDetalle param)
        {
            // The statement name is stored in the inherited selectObjectString field before the
            // query. The field keeps this value after the call returns, replacing the one set in
            // the constructor. The result maps to Entidad, not FacturaDetalle.
            selectObjectString = "SelectCompanyInvoiceDetail";
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<Entidad>(selectObjectString, param);
        }

        public string SelectStatusFacturaERP(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // If no row is found, objD is null and the method returns an empty string. Callers
            // therefore always receive a string, for example "" for a detail with no status.
            FacturaDetalle objD = this.mapper.QueryForObject<FacturaDetalle>("SelectStatusFacturaERP", param);
            return objD != null ? objD.StatusERPDescription : "";
        }

        public int SelectIdPartByIdDetalleFactura(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // A scalar query: the statement's single column is mapped straight to an int part id.
            return this.mapper.QueryForObject<int>("SelectIdPartByIdDetalleFactura", param);
        }

        public IList<FacturaDetalle> SelectDetalleFacturaXParte(FacturaDetalleFinder factDetalle)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns a list of details for the part criteria in the finder.
            return this.mapper.QueryForList<FacturaDetalle>("SelectDetalleFacturaXParte", factDetalle);
        }

        public IList<FacturaDetalle> SelectInvoiceDetailsPendingPrePacking(FacturaDetalleFinder factDetalle)
        {
            // Same pattern as SelectInvoiceDetailsforPrePacking: the statement id goes through a
            // local that is overwritten before use.
            string command = string.Empty;
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            command = "SelectInvoiceDetailsPendingPrePacking";

            return this.mapper.QueryForList<FacturaDetalle>(command, factDetalle);
        }

        /// <summary>
        /// Takes a FacturaDetalle entity as the parameter; SelectIdInvoiceDetailbyInvoiceId runs a
        /// different statement keyed by a bare int.
        /// </summary>
        public IList<FacturaDetalle> SelectIdInvoiceDetailbyInvoice(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectIdInvoiceDetailbyInvoice", param);
        }

        /// <summary>
        /// Finds one detail matching the quantity-related values carried on the given entity.
        /// </summary>
        public FacturaDetalle SelectFacturaDetalleByQuantity(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalle>("SelectFacturaDetalleByQuantity", param);
        }

        /// <summary>
        /// The bare invoice id is the whole statement parameter. A single FacturaDetalle comes
        /// back, so the range values must be mapped onto that object's properties.
        /// </summary>
        public FacturaDetalle SelectItemsRange(int idInvoice)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalle>("SelectItemsRange", idInvoice);
        }

        /// <summary>
        /// Writes the enumeration values carried on param back through one update statement.
        /// </summary>
        public void UpdateItemsEnumeration(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateItemsEnumeration", param);
        }

        /// <summary>
        /// The raw search text is the statement parameter, and rows map to ObjectWS rather than to
        /// a detail entity.
        /// </summary>
        public IList<ObjectWS> AutocompleteReleaseReference(string value)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return  this.mapper.QueryForList<ObjectWS>("AutocompleteReleaseReference", value);

        }

        /// <summary>
        /// The purchase order id is passed as a bare int parameter to a list query.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceDetailxPurchaseOrder(int IdPurchaseOrder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectInvoiceDetailxPurchaseOrder", IdPurchaseOrder);
        }

        /// <summary>
        /// Uses the same finder type as SelectInvoiceDetailxPartidaPedimentoTraffic, but the two
        /// run separate statements, so changing one query does not change the other.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceDetailxPartidaPedimento(FacturaDetalleFinder param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectInvoiceDetailxPartidaPedimento", param);
        }

        /// <summary>
        /// Single-object counterpart of the list lookups above;
        /// SelectInvoiceDetailPedimentoWSTraffic and its Remesa variant are separate statements
        /// with the same parameter type.
        /// </summary>
        public FacturaDetalle SelectInvoiceDetailPedimentoWS(FacturaDetalleFinder param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalle>("SelectInvoiceDetailPedimentoWS", param);
        }

        /// <summary>
        /// Reuses the select-object statement id directly but as a list query with an int
        /// parameter, so every mapped row comes back instead of one object.
        /// </summary>
        public IList<FacturaDetalle> SelectAllInvoices(int param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectObjectFacturaDetalle", param);
        }

        /// <summary>
        /// Each row's single column maps to a string, giving one serial number per list entry.
        /// </summary>
        public IList<string> SelectSerialNumbersFromIdDetailInvoice(int param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<string>("SelectSerialNumbersFromIdDetailInvoice", param);
        }

        /// <summary>
        /// A distinct statement from SelectInvoiceDetailPedimentoWS, even though the signature is
        /// the same.
        /// </summary>
        public FacturaDetalle SelectInvoiceDetailPedimentoWSTraffic(FacturaDetalleFinder param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalle>("SelectInvoiceDetailPedimentoWSTraffic", param);
        }

        public FacturaDetalle SelectInvoiceDetailPedimentoWSTrafficRemesa(FacturaDetalleFinder param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalle>("SelectInvoiceDetailPedimentoWSTrafficRemesa", param);
        }

        /// <summary>
        /// The parameter is a FacturaFinder, the invoice-level finder, rather than the detail
        /// finder used by most methods here.
        /// </summary>
        public IList<FacturaDetalle> SelectDetailsInvoicesForCOVE(FacturaFinder facturaFinder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectDetailsInvoicesForCOVE", facturaFinder);
        }

        /// <summary>
        /// Takes the invoice id as a bare int and returns the details the COVE statement selects
        /// for it.
        /// </summary>
        public IList<FacturaDetalle> SelectFacturaDetallesForCOVEByIdFactura(int IdFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectFacturaDetallesForCOVEByIdFactura", IdFactura);
        }

        /// <summary>
        /// The four COVE update methods below each run their own statement with the detail passed
        /// in; which columns change is set only by each statement.
        /// </summary>
        public void UpdateeDocumentCoveForDetailInvoice(FacturaDetalle facturaDetalle)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateeDocumentCoveForDetailInvoice", facturaDetalle);
        }

        public void UpdateErrorCoveForDetailInvoice(FacturaDetalle facturaDetalle)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateErrorCoveForDetailInvoice", facturaDetalle);
        }

        public void UpdateInformationRequestCoveForDetailInvoice(FacturaDetalle facturaDetalle)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateInformationRequestCoveForDetailInvoice", facturaDetalle);
        }

        public void UpdateCoveReqQtyByDetail(FacturaDetalle objFacturaDetalle)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateCoveReqQtyByDetail", objFacturaDetalle);
        }

        /// <summary>
        /// The Remesa list queries below come in pairs with ToV1 variants. Each runs a separate
        /// statement id with the same finder type, so a change to one query has to be made
        /// separately in its pair.
        /// </summary>
        public IList<FacturaDetalle> SelectFacturaDetalleForInvoiceToRemesa(FacturaDetalleFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectFacturaDetalleForInvoiceToRemesa", finder);
        }

        public IList<FacturaDetalle> SelectFacturaDetalleForInvoiceToRemesaForDetails(FacturaDetalleFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectFacturaDetalleForInvoiceToRemesaForDetails", finder);
        }

        public IList<FacturaDetalle> SelectFacturaDetalleForTraficoToRemesa(FacturaDetalleFinder idST)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectFacturaDetalleForTraficoToRemesa", idST);

        }

        public IList<FacturaDetalle> SelectFacturaDetalleForTraficoToRemesaToV1(FacturaDetalleFinder idST)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectFacturaDetalleForTraficoToRemesaToV1", idST);

        }

        public IList<FacturaDetalle> SelectFacturaDetalleForInvoiceToRemesaToV1(FacturaDetalleFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectFacturaDetalleForInvoiceToRemesaToV1", finder);
        }

        public IList<FacturaDetalle> SelectInvoiceDetailxPartidaPedimentoTraffic(FacturaDetalleFinder param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectInvoiceDetailxPartidaPedimentoTraffic", param);
        }

        /// <summary>
        /// Another entity-parameter list query. It is distinct from
        /// SelectInvoiceDetailbyIdInvoice's int-keyed siblings such as SelectItemByidFactura.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceDetailbyIdInvoice(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectInvoiceDetailbyIdInvoice", param);
        }


        /// <summary>
        /// Matches details by the reference number carried on the entity;
        /// SelectInvoiceDetailByReferenceNumberDataMassLoading runs a separate statement with the
        /// same parameter type.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceDetailByReferenceNumber(FacturaDetalle param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectInvoiceDetailByReferenceNumber", param);
        }

        /// <summary>
        ///     Actualiza el registro de la base de datos en base al objeto de tipo FacturaDetalle enviado como parámetro.
        /// </summary>
        /// <param name="objFacturaDetalle">objeto de tipo FacturaDetalle</param>
        public void UpdateInvoiceItem(FacturaDetalle objFacturaDetalle)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateInvoiceItem", objFacturaDetalle);
        }

        /// <summary>
        /// Returns one mass-loading record for the process file id.
        /// SelectDataMassLoading_InvoiceDetailsByIdProcessFile returns the whole list for the same
        /// kind of id.
        /// </summary>
        public DataMassLoading_InvoiceDetail SelectDataMassLoading_InvoiceDetails(int IdProcessFile)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<DataMassLoading_InvoiceDetail>("SelectDataMassLoading_InvoiceDetails", IdProcessFile);
        }

        /// <summary>
        /// Deletes by the record's own id, not by process file id.
        /// </summary>
        public void DeleteDataMassLoading_InvoiceDetail(int IdDataMassLoading_InvoiceDetail)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Delete("DeleteDataMassLoading_InvoiceDetail", IdDataMassLoading_InvoiceDetail);
        }

        public IList<DataMassLoading_InvoiceDetail> SelectDataMassLoading_InvoiceDetailsByIdProcessFile(int IdProcessFile)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<DataMassLoading_InvoiceDetail>("SelectDataMassLoading_InvoiceDetailsByIdProcessFile", IdProcessFile);
        }

        /// <summary>
        /// Writes back a mass-loading record, typically one read through the select methods above.
        /// </summary>
        public void UpdateDataMassLoading_InvoiceDetail(DataMassLoading_InvoiceDetail objDML_InvoiceDetail)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateDataMassLoading_InvoiceDetail", objDML_InvoiceDetail);
        }

        /// <summary>
        /// A scalar query whose single value maps to decimal. SelectSumaTotalPesoBruto mirrors it
        /// with a separate statement.
        /// </summary>
        public decimal SelectSumaTotalPesoNeto(int idFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<decimal>("SelectSumaTotalPesoNeto", idFactura);
        }

        public decimal SelectSumaTotalPesoBruto(int idFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<decimal>("SelectSumaTotalPesoBruto", idFactura);
        }

        /// <summary>
        /// Results map to PartialShipmentDetail, not to FacturaDetalle.
        /// </summary>
        public IList<PartialShipmentDetail> GetInvoiceDetailsAvailablesToShip(int IdFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<PartialShipmentDetail>("GetInvoiceDetailsAvailablesToShip", IdFactura);
        }

        /// <summary>
        /// Looks up one detail by its own id passed as a bare int.
        /// </summary>
        public FacturaDetalle SelectFacturaDetalleIdDetalleFactura(int IdDetalleFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForObject<FacturaDetalle>("SelectFacturaDetalleIdDetalleFactura", IdDetalleFactura);
        }

        public IList<FacturaDetalle> SelectIdInvoiceDetailbyInvoiceId(int IdFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectIdInvoiceDetailbyInvoiceId", IdFactura);
        }

        /// <summary>
        /// The method name differs from the statement id it runs, and the parameter is a
        /// DataMassLoading_ConsumptionsByScrap object. The mapper is read through the same
        /// inherited field, without this.
        /// </summary>
        public IList<FacturaDetalle> SelectDetalleFactura(DataMassLoading_ConsumptionsByScrap obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            var t = mapper.QueryForList<FacturaDetalle>("SelectDetalleFacturaDataMassLoading", obj);
            return t;
        }

        public IList<FacturaDetalle> SelectInvoiceDetailByReferenceNumberDataMassLoading(FacturaDetalle obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            var t = mapper.QueryForList<FacturaDetalle>("SelectInvoiceDetailByReferenceNumberDataMassLoading", obj);
            return t;
        }

        public IList<FacturaDetalle> SelectItemByidFactura(int idFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectItemByidFactura", idFactura);

        }

        /// <summary>
        /// Int-keyed list query over an invoice's details for the COVE unit-of-measure data.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceDetailUMtoCOVEbyIdInvoice(int idFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectInvoiceDetailUMtoCOVEbyIdInvoice", idFactura);
        }

        /// <summary>
        /// The statement's scalar result is mapped to bool for the given detail id.
        /// </summary>
        public bool SelectSendUMTtoCOVE(int idDetalle)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<bool>("SelectSendUMTtoCOVE", idDetalle);

        }

        public void ActualizaSendUMTtoCOVE(bool bSendUMTtoCOVE, int idDetalleFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Builds a parameter object with only these two properties set, so the update
            // statement should read nothing else from it.
            FacturaDetalle objU = new FacturaDetalle { SendUMTtoCOVE = bSendUMTtoCOVE, IdDetalleFactura = idDetalleFactura };
            mapper.Update("ActualizaSendUMTtoCOVE", objU);


        }

        public object SelectFactorUMCtoUMT(FacturaDetalle objFacturaDetalle)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Uses the non-generic QueryForObject, so the result comes back as a plain object and
            // callers must cast it to the type the statement yields.
            return mapper.QueryForObject("SelectFactorUMCtoUMT", objFacturaDetalle);
        }

        public bool CantidadUMCDetalleFacturaValido(FacturaDetalle objFD)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            // The validity check is done entirely in the statement; its scalar result is mapped to
            // bool.
            return mapper.QueryForObject<bool>("CantidadUMCDetalleFacturaValido", objFD);


        }

        /// <summary>
        /// The Shipment-to-Remesa pair follows the same pattern as the Invoice and Trafico pairs
        /// above: two statements that share a finder type.
        /// </summary>
        public IList<FacturaDetalle> SelectFacturaDetalleForShipmentToRemesa(FacturaDetalleFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectFacturaDetalleForShipmentToRemesa", finder);
        }

        public IList<FacturaDetalle> SelectFacturaDetalleForShipmentToRemesaToV1(FacturaDetalleFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalle>("SelectFacturaDetalleForShipmentToRemesaToV1", finder);
        }

        public string GetImportPedimentoByInboundCN(FacturaDetalleFinder objFacturaDetalleFinder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns the statement's single column as a string for the finder's inbound criteria.
            return this.mapper.QueryForObject<string>("GetImportPedimentoByInboundCN", objFacturaDetalleFinder);
        }

        public int? GetImportPedimentoByICNorPedimento(FacturaDetalleFinder objFacturaDetalleFinder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns int? so the result can carry no value. GetImportPedimentoDetailByPedimento
            // has the same shape but uses a separate statement.
            return this.mapper.QueryForObject<int?>("GetImportPedimentoByICNorPedimento", objFacturaDetalleFinder);
        }

        public int? GetImportPedimentoDetailByPedimento(FacturaDetalleFinder objFacturaDetalleFinder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<int?>("GetImportPedimentoDetailByPedimento", objFacturaDetalleFinder);
        }

    }
}
