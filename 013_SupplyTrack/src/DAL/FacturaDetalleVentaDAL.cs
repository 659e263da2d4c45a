/*
 * Gives access to sale-side invoice detail rows through IBatisNet mapped statements, on top of the
 * generic DAL. The constructor names the inherited statement fields. Each other method makes sure
 * the inherited mapper is loaded from Mapper.Instance(), then runs one named statement with its
 * argument. The statement parameter is not always the class's own entity: validation takes a
 * FacturaDetalleCompra, and the last four updates take a FacturaVenta invoice.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Logic;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    ///		Represents a DAO for an InvoiceDetail Object.
    /// </summary>
    public class FacturaDetalleVentaDAL : GenericDAL<FacturaDetalleVenta, int, FacturaDetalleFinder>
    {
        /// <summary>
        ///		Initialize the type of DAO.
        /// </summary>
        public FacturaDetalleVentaDAL()
        {
            // Sets five inherited statement names, including insert and physical delete, which
            // FacturaDetalleDAL's constructor leaves unassigned.
            selectString = "SelectFacturaDetalleVenta";
            selectObjectString = "SelectObjectFacturaDetalleVenta";
            insertString = "InsertObjectFacturaDetalleVenta";
            updateString = "UpdateObjectFacturaDetalleVenta";
            physicalDeleteString = "PhysicalDeleteObjectFacturaDetalleVenta";
        }

        /// <summary>
        /// The lookup parameter is a FacturaDetalleCompra, so the statement binds against that
        /// type's properties while the result maps to FacturaDetalleVenta.
        /// </summary>
        public FacturaDetalleVenta SelectFacturaDetalleVentaValidate(FacturaDetalleCompra param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalleVenta>("SelectFacturaDetalleVentaValidate", param);

        }

        /// <summary>
        /// The statement id includes Venta although the method name does not; the id must keep
        /// matching the configured statement if either side is renamed.
        /// </summary>
        public IList<FacturaDetalleVenta> SelectFacturaDetallesCOVE(FacturaDetalleFinder finder)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<FacturaDetalleVenta>("SelectFacturaDetallesVentaCOVE", finder);
        }

        /// <summary>
        /// Blocking and unblocking go through this one update call; the method itself does no
        /// branching on the object's values.
        /// </summary>
        public void BlockUnblockCTM(FacturaDetalleVenta param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("BlockUnblockCTM", param);
        }
        /// <summary>
        ///		Obtiene un objeto de tipo FacturaDetalle en base a un objeto de tipo FacturaDetalle.
        /// </summary>
        /// <param name="obj">
        ///		Objeto de tipo FacturaDetalle
        /// </param>
        /// <returns>
        ///		Objeto de tipo FacturaDetalle.
        /// </returns>
        public FacturaDetalleVenta SelectObjectFacturaDetalleVentaByItem(FacturaDetalleVenta obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalleVenta>("SelectObjectFacturaDetalleVentaByItem", obj);
        }

        /// <summary>
        /// Runs the ExistsReferenceNumberVenta statement and returns its scalar result as an int
        /// rather than a bool.
        /// </summary>
        public int ExistsReferenceNumber(FacturaDetalleVenta obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<int>("ExistsReferenceNumberVenta", obj);
        }

        public FacturaDetalleVenta SelectObjectFacturaDetalleVentaByReferenceNumber(string ReferenceNumber, int IdFactura, int IdParte)
        {
            // Builds the parameter object from the three arguments. Only IdFactura,
            // ReferenceNumber and IdParte are set, and these are the values the statement can
            // match on.
            FacturaDetalleVenta objFactura = new FacturaDetalleVenta();
            objFactura.IdFactura = IdFactura;
            objFactura.ReferenceNumber = ReferenceNumber;
            objFactura.IdParte = IdParte;
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalleVenta>("SelectObjectFacturaDetalleVentaByReferenceNumber", objFactura);
        }

        /// <summary>
        /// Results map to ImportPedimentoDataResponseDetail for the invoice id passed as a bare
        /// int.
        /// </summary>
        public IList<ImportPedimentoDataResponseDetail> SelectDataResponseDetail(int IdFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<ImportPedimentoDataResponseDetail>("SelectDataResponseDetail", IdFactura);
        }

        public void UpdateSendByImportPedimento(FacturaDetalleVenta obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateSendByImportPedimento", obj);
        }

        /// <summary>
        /// A separate statement from SelectObjectFacturaDetalleVentaByItem, although both take and
        /// return FacturaDetalleVenta.
        /// </summary>
        public FacturaDetalleVenta SelectObjectFacturaDetalleVentaByItemData(FacturaDetalleVenta obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalleVenta>("SelectObjectFacturaDetalleVentaByItemData", obj);
        }

        public FacturaDetalleVenta SelectFacturaDetalleVentaByItemReferenceOrder(FacturaDetalleVenta obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<FacturaDetalleVenta>("SelectFacturaDetalleVentaByItemReferenceOrder", obj);
        }

        /// <summary>
        /// These four updates take a FacturaVenta invoice rather than a detail. Each runs its own
        /// statement, so they can be called independently.
        /// </summary>
        public void UpdateFacturaLiteStateCityDeliverTo(FacturaVenta obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateFacturaLiteStateCityDeliverTo", obj);
        }

        public void UpdateFacturaLiteStateEmisor(FacturaVenta obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateFacturaLiteStateEmisor", obj);
        }

        public void UpdateFacturaLiteStateCityReseptor(FacturaVenta obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateFacturaLiteStateCityReseptor", obj);
        }

        public void UpdateFacturaCityStateCheked(FacturaVenta obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateFacturaCityStateCheked", obj);
        }
    }
}
