/*
 * Wraps named iBATIS.NET mapped statements for packing list detail records. The base GenericDAL
 * gets the default select statement name, and each added method passes its finder or id to one
 * statement on the inherited mapper, then returns the mapped object, list or nothing. Most methods
 * first assign Mapper.Instance() to the mapper when it is null.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class DetallePackingListDAL : GenericDAL<DetallePackingList, Int32, DetallePackingListFinder>
    {
        public DetallePackingListDAL()
            : base()
        {            
            // Names the statement the inherited select runs; this constructor sets no insert,
            // update or delete statement names.
            this.selectString = "SelectDetallePackingList";
        }

        public DetallePackingListFinder SelectPackingListByDetalle(DetallePackingListFinder finder)
        {
            // The result is mapped back onto the finder type rather than onto a
            // DetallePackingList.
            return mapper.QueryForObject<DetallePackingListFinder>("SelectPackingListByDetalle", finder);
        }

        public DetallePackingList SelectPackingListDetailByBLPackage(DetallePackingListFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<DetallePackingList>("SelectPackingListDetailByBLPackage", finder);
        }

        public DetallePackingList SelectSUMUnitWeightXQuantityWithoutPackaging(DetallePackingListFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<DetallePackingList>("SelectSUMUnitWeightXQuantityWithoutPackaging", finder);
        }

        public DetallePackingList SelectIdUbicacion(DetallePackingListFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<DetallePackingList>("SelectIdUbicacion", finder);
        }

         //SupplyTrack 2.8
        public void LinkPackingListDetailInvoiceDetail(DetallePackingListFinder p_DetallePackingList)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Runs through Update, so it writes and returns nothing; the affected-row count that
            // Update yields is discarded.
            mapper.Update("LinkPackingListDetailInvoiceDetail", p_DetallePackingList);
        }

         public PackingListDetail getQuantityForRemesas(int Id_Invoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<PackingListDetail>("getQuantityForRemesas",Id_Invoice);
        }

         public IList<string> SelectTipoEmbarqueByPedimento(int param)
         {
             if (mapper == null)
                 mapper = Mapper.Instance();

             // Each result row maps to one string, so the list is empty when nothing matches.
             return mapper.QueryForList<string>("SelectTipoEmbarqueByPedimento", param);
         }
    }
}
