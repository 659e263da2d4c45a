/*
 * Maps packing lists to iBATIS statements and adds many specialised queries. The generic Select is
 * overridden to pick one of several statements from flags on the finder. Each method falls back to
 * the shared mapper when none was assigned. UpdateLastTransference is the only method here that
 * begins and commits its own transaction on the mapper.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PackingListDAL
        : GenericDAL<
               PackingList,
               int,
               PackingListFinder>
    {
        public PackingListDAL()
        {
            base.selectString = "SelectPackingList";
            base.selectObjectString = "SelectObjectPackingList";
            base.updateString = "UpdateObjectPackingList";
            base.insertString = "InsertObjectPackingList";
            base.physicalDeleteObjectString = "PhysicalDeleteObjectStringPackingList";
            // Catalogue-style lookups for packing lists run the equipment-number statement.
            base.selectAsCatalogue = "SelectEquipmentNumber";
        }

        /// <summary>
        /// Picks a statement by checks in order, and each later match overrides an earlier one, so
        /// the precedence is BL master, then reshipped or cargo release, then WMS, then
        /// cross-docking, then default. For example, ForCrossDocking true with IdBLMaster 5 runs
        /// SelectPackingListBLMaster. A null param throws here.
        /// </summary>
        public override IList<PackingList> Select(PackingListFinder param)
        {
            string methodNameToExecute = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();
            methodNameToExecute = "SelectPackingList";

            if (param.ForCrossDocking.Equals(true))
                methodNameToExecute = "SelectPackingListCrossDocking";

            if (param.WMSReception.Equals(true))
                methodNameToExecute = "SelectPackingListWMS";

            // A non-null ReShipped value of any kind, or any cargo-release id above zero, selects
            // the reshipped query.
            if (param.ReShipped != null || param.IdCargoRelease > 0)
                methodNameToExecute = "SelectPackingListReShipped";

            if(param.IdBLMaster > 0)
                methodNameToExecute = "SelectPackingListBLMaster";


            return mapper.QueryForList<PackingList>(methodNameToExecute, param);
        }

        public IList<PackingList> SelectPackingListXBL(PackingListFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("SelectPackingListXBL", finder);
        }

        public IList<PackingList> SelectPackingListXBLXEquipment(PackingListFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("SelectPackingListXBLXEquipment", finder);
        }

        public void InsertPackingListDetailsFromInvoice(int IdInvoice, int IdPackingList)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Wraps the two ids in a new PackingListFinder, because the statement takes one
            // parameter object.
            mapper.Insert("InsertPackingListDetailsFromInvoice", new PackingListFinder() { IdInvoice = IdInvoice, IdPackingList = IdPackingList });
        }

        public PackingList SelectObjectPackingList(PackingListFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Runs the statement named by selectString, set to SelectPackingList in the
            // constructor, through QueryForObject and not through selectObjectString.
            return mapper.QueryForObject<PackingList>(this.selectString, finder);
        }

        public PackingList SelectEquipmentByTransportDocument(PackingListFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<PackingList>("SelectEquipmentByTransportDocument", finder);
        }

       public  void UpdateLastTransference(PackingList packingListDocument)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Begins its own transaction on the mapper, rolls it back on any failure, and rethrows
            // the exception.
            try
            {
                mapper.BeginTransaction();

                mapper.Update("UpdateLastTransferencePackingList", packingListDocument);

                mapper.CommitTransaction();
            }
            catch (System.Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
        }

        public PackingList SelectByPackingListNumber(PackingListFinder objPackingList)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PackingList>("SelectByPackingListNumber",objPackingList);
        }

        public IList<PackingList> SelectDefaultPackingList(PackingList finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("SelectDefaultPackingList", finder);
        }

        /// <summary>
        /// This and the following id-based lookups pass the bare int as the parameter object and
        /// return every matching row as a list.
        /// </summary>
        public IList<PackingList> SelectPackingListByPedimento(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("SelectPackingListByPedimento", param);
        }
        public IList<PackingList> SelectPackingListBydocTrasnpExt(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("SelectPackingListBydocTrasnpExt", param);
        }
        public IList<PackingList> SelectPackingListBydocTrasnpNacional(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("SelectPackingListBydocTrasnpNacional", param);
        }


        public IList<PackingList> SelectPackingListByFactura(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("SelectPackingListByFactura", param);
        }

        public IList<PackingList> SelectPackingListByTipoTrans(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("SelectPackingListByTipoTrans", param);
            
        }
        public IList<PackingList> SelectPackingListByIdPrepedimento(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("SelectPackingListByIdPrepedimento", param);
        }


        public IList<PackingList> PackingListByFacturaMaritimo(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PackingList>("PackingListByFacturaMaritimo", param);
        }
    }
}
