/*
 * Business-layer pass-through for partial shipment subdivision records. Each method builds a new
 * DAL and forwards the call unchanged. Records can be inserted, selected or deleted by
 * prepedimento detail id, by remesa id or by partial shipment id, and deleted by pedimento.
 * Nothing is cached between calls, and there is no error handling, so DAL exceptions reach the
 * caller directly.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;



namespace SupplyTrack.BLL
{
    public class PartialShipmentSubdivisionBLL : GenericBLL<PartialShipmentSubdivision, PartialShipmentSubdivisionDAL, int, PartialShipmentSubdivision>
    {

        public PartialShipmentSubdivisionBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Returns the DAL's integer result for the insert.
        /// </summary>
        public int InsertPartialShipmentSubdivision(PartialShipmentSubdivision param)
        {
            PartialShipmentSubdivisionDAL obj = new PartialShipmentSubdivisionDAL();
            return obj.InsertPartialShipmentSubdivision(param);
        }

        /// <summary>
        /// Selection and deletion by detail id use the same key, so a delete removes what this
        /// select returns for that id, if the DAL keys both on it.
        /// </summary>
        public IList<PartialShipmentSubdivision> SelectPartialShipmentSubdivisionByIdDetallePrep(int IdDetallePrepedimento)
        {
            PartialShipmentSubdivisionDAL obj = new PartialShipmentSubdivisionDAL();

            return obj.SelectPartialShipmentSubdivisionByIdDetallePrep(IdDetallePrepedimento);
        }

        public IList<PartialShipmentSubdivision> SelectPartialShipmentSubdivisionByIdRemesa(int IdRemesa)
        {
            PartialShipmentSubdivisionDAL obj = new PartialShipmentSubdivisionDAL();
            return obj.SelectPartialShipmentSubdivisionByIdRemesa(IdRemesa);
        }

        /// <summary>
        /// Deletes by remesa id; the matching select above lists the same set before removal.
        /// </summary>
        public void DeletePartialShipmentSubdivisionByIdRemesa(int IdRemesa)
        {
            PartialShipmentSubdivisionDAL obj = new PartialShipmentSubdivisionDAL();
            obj.DeletePartialShipmentSubdivisionByIdRemesa(IdRemesa);
        }


        /// <summary>
        /// Deletes all subdivisions tied to one prepedimento detail id.
        /// </summary>
        public void DeletePartialShipmentSubdivisionByIdDetallePrep(int IdDetallePrepedimento)
        {
            PartialShipmentSubdivisionDAL obj = new PartialShipmentSubdivisionDAL();
            obj.DeletePartialShipmentSubdivisionByIdDetallePrep(IdDetallePrepedimento);
        }

        public IList<PartialShipmentSubdivision> SelectPartialShipmentSubdivisionByIdPartialShipment(int IdPartialShipment)
        {
            PartialShipmentSubdivisionDAL obj = new PartialShipmentSubdivisionDAL();

            return obj.SelectPartialShipmentSubdivisionByIdPartialShipment(IdPartialShipment);
        }

        /// <summary>
        /// Deletes by partial shipment id, matching the select just above.
        /// </summary>
        public void DeletePartialShipmentSubdivisionByIdPartialShipment(int IdPartialShipment)
        {
            PartialShipmentSubdivisionDAL obj = new PartialShipmentSubdivisionDAL();
            obj.DeletePartialShipmentSubdivisionByIdPartialShipment(IdPartialShipment);
        }

        /// <summary>
        /// Takes a whole subdivision object instead of an id; the DAL decides which of its fields
        /// identify the pedimento.
        /// </summary>
        public void DeletePartialShipmentSubdivisionByPedimento(PartialShipmentSubdivision objPartialShipmentSubdivision)
        {
            PartialShipmentSubdivisionDAL obj = new PartialShipmentSubdivisionDAL();
            obj.DeletePartialShipmentSubdivisionByPedimento(objPartialShipmentSubdivision);
        }
    }
}
