/*
 * Data-access class for packing list detail records. Each method names a mapped statement and
 * passes its argument through the data mapper. Every method first sets the mapper field from
 * Mapper.Instance() when it is still null. The constructor sets the statement names that the
 * generic base class uses for standard select, update, insert and delete. Select picks among three
 * statements according to flags on the finder.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using System.Collections;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// The generic arguments give the entity, its integer key and the finder type that Select
    /// receives.
    /// </summary>
    public class PackingListDetailDAL : GenericDAL<PackingListDetail, int, PackingListDetailFinder>
    {

        #region constructor

        /// <summary>
        /// Metodo que se ejecuta al constructor de la clase PackingListDetailDAL.
        /// </summary>
        public PackingListDetailDAL()
        {
            // Statement names the GenericDAL base uses for its standard operations; each must
            // match a statement id in the mapper configuration.
            selectString = "SelectPackingListDetail";
            selectObjectString = "SelectObjectPackingListDetail";
            this.updateString = "UpdateObjectPackingListDetail";
            this.insertString = "InsertObjectPackingListDetail";
            this.physicalDeleteString = "PhysicalDeletePackingListDetail";
        }

        #endregion

        /// <summary>
        /// Returns a single integer found through the given packing list detail id.
        /// </summary>
        public int SelectIdInvoiceDetailRelatedToPackingListDetail(int idPackingListDetail)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            // This and SelectPackingListDetails query through Map, while the null check above
            // fills the mapper field.
            return Map.QueryForObject<int>("SelectIdInvoiceDetailRelatedToPackingListDetail", idPackingListDetail);

        }

        public IList<PackingListDetail> SelectPackingListDetails(PackingListDetail finder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return Map.QueryForList<PackingListDetail>("SelectPackingListDetails", finder);
        }

        /// <summary>
        /// Chooses the statement from the finder's flags, in priority order, then runs it.
        /// </summary>
        public override IList<PackingListDetail> Select(PackingListDetailFinder param)
        {
            string selectCommandName = string.Empty;
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            selectCommandName = "SelectPackingListDetail";

            // Either WMS flag wins over StorageWMS. For example, with PendingForWMS and StorageWMS
            // both true, the WMS statement runs. Equals(true) holds only for a true value, and
            // with no flag set the default statement stays.
            if (param.PendingForWMS.Equals(true) || param.YMSPendingForWMS.Equals(true))
                selectCommandName = "SelectPackingListDetailWMS";
            else if (param.StorageWMS.Equals(true))
                selectCommandName = "SelectPackingListDetailStorage";

            return mapper.QueryForList<PackingListDetail>(selectCommandName, param);
        }

        /// <summary>
        /// Always uses the exception statement; the finder's WMS flags are ignored here.
        /// </summary>
        public System.Collections.Generic.IList<PackingListDetail> SelectPackingListDetailException(SupplyTrack.Objects.PackingListDetailFinder param)
        {
            string selectCommandName = string.Empty;
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            selectCommandName = "SelectPackingListDetailException";
            return mapper.QueryForList<PackingListDetail>(selectCommandName, param);
        }

        /// <summary>
        /// Takes a PackingListDetail as the filter instead of a finder.
        /// </summary>
        public IList<PackingListDetail> SelectPackingListDetailsAsException(PackingListDetail param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<PackingListDetail>("SelectPackingListDetailsAsException", param);
        }

        /// <summary>
        /// Metodo usado para obtener un listado de detalles de packing list por documento de transporte.
        /// </summary>
        /// <param name="finder">Objeto de busqueda</param>
        /// <returns>Lista de objetos de la entidad detalle de packing list</returns>
        public IList<PackingListDetail> SelectPackingListDetailOfTransportDocument(PackingListDetailFinder finder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<PackingListDetail>("SelectPackingListDetailOfTransportDocument", finder);
        }


        /// <summary>
        /// Realiza la Actualizacion de un packing list detail a partir del pre-packing load
        /// </summary>
        public void UpdatePackingListDetailbyPrePackingDetail(SupplyTrack.Objects.PackingListDetail param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            // Mapper Update and Delete calls return a count, and this class discards it, so
            // callers cannot see how many rows changed.
            mapper.Update("UpdatePackingListDetailbyPrePackingDetail", param);
        }

        /// <summary>
        /// Realiza la Eliminicion de Packing List Detail por IdPackingList.
        /// </summary>
        public void PhysicalDeletePackingListDetailByIdPackingList(PackingListDetail obj)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            // Deletes by the IdPackingList carried in obj, as the statement name indicates, and
            // not by the detail's own id.
            mapper.Delete("PhysicalDeletePackingListDetailByIdPackingList", obj);
        }

        /// <summary>
        /// Metodo que trae la informacion del packing list detail mas los datos de los 
        /// docuementos relacionados con ella
        /// </summary>
        public SupplyTrack.Objects.PackingListDetail SelectObjectPackingListDetailWithDocuments(int id)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            // Single-object query by id through the documents statement.
            return mapper.QueryForObject<PackingListDetail>("SelectObjectPackingListDetailWithDocuments", id);
        }

        public IList<PackingListDetail> SelectPackingListDetailXPartXInvoice(PackingListDetailFinder finder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<PackingListDetail>("SelectPackingListDetailXPartXInvoice", finder);

        }

        public void UpdatePackingListDetailPackLocation(SupplyTrack.Objects.PackingListDetail param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            // This and UpdatePackingListDetailUnpackLocation differ only in the statement they
            // name.
            mapper.Update("UpdatePackingListDetailPackLocation", param);
        }

        public void UpdatePackingListDetailUnpackLocation(SupplyTrack.Objects.PackingListDetail param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            mapper.Update("UpdatePackingListDetailUnpackLocation", param);
        }

        /// <summary>
        /// metodo consulta los packing list detail relacionados al transport document y ordernumber
        /// asociados en el parametro de entrada
        /// </summary>
        /// <param name="param">objeto packinglistdetail con los parametros del where</param>
        /// <returns>lista de packinglistdetail que cumplen con el filtro</returns>
        public IList<PackingListDetail> SelectPLDByTransportDocumentOrdernumber(SupplyTrack.Objects.PackingListDetail param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<PackingListDetail>("SelectPLDByTransportDocumentOrdernumber", param);
        }

        public IList<PackingListDetail> SelectPackingListDetailWReception(SupplyTrack.Objects.PackingListDetail param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<PackingListDetail>("SelectPackingListDetailWReception", param);
        }

        public void UpdatePackingListDetailUnlinkCargoReleaseInvoice(SupplyTrack.Objects.PackingListDetail p_PackingListDetail)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            mapper.Update("UpdatePackingListDetailUnlinkCargoReleaseInvoice", p_PackingListDetail);
        }

        /// <summary>
        /// Actualiza los datos de los productos recibidos por el lado del YMS
        /// </summary>
        public void UpdateReceptionDetail(PackingListDetail _Detalle)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            // Runs the UpdateReceptionDetail statement with the given detail.
            mapper.Update("UpdateReceptionDetail", _Detalle);

        }


        /// <summary>
        /// Despite the plural name, it returns one object, using the SelectDetailsPackingList
        /// statement with the given id.
        /// </summary>
        public PackingListDetail SelectDetails(int IdPacking)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForObject<PackingListDetail>("SelectDetailsPackingList", IdPacking);
        }

       
    }
}
