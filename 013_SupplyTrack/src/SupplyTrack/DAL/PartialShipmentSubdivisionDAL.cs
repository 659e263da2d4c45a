/*
 * Manages subdivisions of partial shipments. It has one insert that returns the generated key,
 * three list queries and three deletes keyed by prepedimento detail, remesa or partial-shipment
 * id, and one delete driven by a whole object. Each method obtains the process-wide mapper on
 * first use, so no call order is required. The class declares no constructor and sets no statement
 * ids.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections;


namespace SupplyTrack.DAL
{
    public class PartialShipmentSubdivisionDAL : GenericDAL<PartialShipmentSubdivision, int, PartialShipmentSubdivision>
    {
        public int InsertPartialShipmentSubdivision(PartialShipmentSubdivision Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Unboxes the key returned by Insert, so a null or non-int result throws rather than
            // returning 0.
            int PkId = (int)mapper.Insert("InsertPartialShipmentSubdivision", Param);
            return PkId;
        }

        /// <summary>
        /// The three select methods differ only in which id the mapped statement filters on. Each
        /// returns a list, which may be empty.
        /// </summary>
        public IList<PartialShipmentSubdivision> SelectPartialShipmentSubdivisionByIdDetallePrep(int IdDetallePrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PartialShipmentSubdivision>("SelectPartialShipmentSubdivisionByIdDetallePrep", IdDetallePrepedimento);
        }

        public IList<PartialShipmentSubdivision> SelectPartialShipmentSubdivisionByIdRemesa(int IdRemesa)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PartialShipmentSubdivision>("SelectPartialShipmentSubdivisionByIdRemesa", IdRemesa);
        }

        public IList<PartialShipmentSubdivision> SelectPartialShipmentSubdivisionByIdPartialShipment(int IdPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PartialShipmentSubdivision>("SelectPartialShipmentSubdivisionByIdPartialShipment", IdPartialShipment);
        }

        /// <summary>
        /// Removes the subdivisions that the statement matches for that detail id. The int is
        /// passed straight through, and the row count is ignored.
        /// </summary>
        public void DeletePartialShipmentSubdivisionByIdDetallePrep(int Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeletePartialShipmentSubdivisionByIdDetallePrep", Param);
        }

        public void DeletePartialShipmentSubdivisionByIdRemesa(int Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeletePartialShipmentSubdivisionByIdRemesa", Param);
        }

        public void DeletePartialShipmentSubdivisionByIdPartialShipment(int Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeletePartialShipmentSubdivisionByIdPartialShipment", Param);
        }

        /// <summary>
        /// Unlike the id-based deletes, this one sends the whole object, so the statement picks
        /// which of its properties select the rows.
        /// </summary>
        public void DeletePartialShipmentSubdivisionByPedimento(PartialShipmentSubdivision objPartialShipmentSubdivision)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeletePartialShipmentSubdivisionByPedimento", objPartialShipmentSubdivision);
        }
    }
}
