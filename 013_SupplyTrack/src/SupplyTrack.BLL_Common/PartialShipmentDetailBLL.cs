/*
 * Business-layer access to partial shipment detail rows. Nearly every method creates its own
 * data-access object, forwards its argument and returns the DAL's result unchanged. Queries for
 * details with or without a shipment, or by invoice detail, and updates of linked identifiers
 * therefore all live in PartialShipmentDetailDAL. The one method with its own logic,
 * InvalidSelectedDetails, screens a caller's selection by quantity first and then by a DAL check.
 * The entity type also serves as the finder type in the generic base.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Struct;

namespace SupplyTrack.BLL
{
    public class PartialShipmentDetailBLL : GenericBLL<PartialShipmentDetail, PartialShipmentDetailDAL, int, PartialShipmentDetail>
    {
        PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();

        public PartialShipmentDetailBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Returns the DAL's list for the given id as is, with no filtering or reordering here.
        /// </summary>
        public IList<PartialShipmentDetail> DetailsWithoutShipment(int IdPrepedimento)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            IList<PartialShipmentDetail> lbjPartialShipmentDetail = objPartialShipmentDetailDAL.DetailsWithoutShipment(IdPrepedimento);

            return lbjPartialShipmentDetail;
        }

        /// <summary>
        /// Returns the subset of the selection that fails validation, in input order, without
        /// changing the input list. An empty selection yields an empty list, and a null selection
        /// throws when the loop starts. Example: quantities 0, 5 and -2, where the DAL accepts the
        /// 5 row, give a result holding the first and third rows.
        /// </summary>
        public IList<PartialShipmentDetail> InvalidSelectedDetails(IList<PartialShipmentDetail> selectedDetails)
        {
            PartialShipmentDetailDAL objPSDDAL = new PartialShipmentDetailDAL();
            IList<PartialShipmentDetail> invalidList = new List<PartialShipmentDetail>();
            foreach (PartialShipmentDetail selectedDetail in selectedDetails)
            {
                // A zero or negative quantity is rejected at once, so the DAL check runs only for
                // rows with a positive quantity.
                if (selectedDetail.CantidadUMC <= 0)
                {
                    invalidList.Add(selectedDetail);
                }
                else if (objPSDDAL.InvalidSelectedDetail(selectedDetail))
                {
                    invalidList.Add(selectedDetail);
                }
            }
            return invalidList;
        }

        /// <summary>
        /// The detail object itself acts as the key holder, so the caller must fill whichever key
        /// fields the DAL reads.
        /// </summary>
        public PartialShipmentDetail SelectByKey(PartialShipmentDetail  finder)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            return objPartialShipmentDetailDAL.SelectByKey(finder);
        }

        public IList<PartialShipmentDetail> DetailsXShipment(int idPartialShipment)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            return objPartialShipmentDetailDAL.DetailsXShipment(idPartialShipment);
        }

        public IList<PartialShipmentDetail> DetailsWithoutShipmentConsolidated(int IdPedimento)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            return objPartialShipmentDetailDAL.DetailsWithoutShipmentConsolidated(IdPedimento);
        }

        public IList<PartialShipmentDetail> DetailsXShipmentByIdDetFactura(int idDetalleFactura)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            return objPartialShipmentDetailDAL.DetailsXShipmentByIdDetFactura(idDetalleFactura);
        }

        public IList<PartialShipmentDetail> DetailsXShipmentToELLETEC(int IdPartialShipment)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            return objPartialShipmentDetailDAL.DetailsXShipmentToELLETEC(IdPartialShipment);
        }

        public IList<PartialShipmentDetail> DetailsXShipmentComplement(int IdPartialShipment)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            return objPartialShipmentDetailDAL.DetailsXShipmentComplement(IdPartialShipment);
        }

        /// <summary>
        /// Update methods return nothing, so a caller cannot tell from here whether any row
        /// changed.
        /// </summary>
        public void UpdatePartialShipmentDetailUMT2(PartialShipmentDetail objPSD)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            objPartialShipmentDetailDAL.UpdatePartialShipmentDetailUMT2(objPSD);
        }

        public void ActualizaIdDetallePedimento(PartialShipmentDetail objPartialShipmentDetail)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            objPartialShipmentDetailDAL.ActualizaIdDetallePedimento(objPartialShipmentDetail);
        }

        public void ActualizaIdRemesa(PartialShipmentDetail objPartialShipmentDetail)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            objPartialShipmentDetailDAL.ActualizaIdRemesa(objPartialShipmentDetail);
        }

        /// <summary>
        /// Returns one detail object that carries the pre-pedimento and remesa ids for the
        /// shipment, as built by the DAL.
        /// </summary>
        public PartialShipmentDetail GetIdPrepedimentoIdRemesaByIdPartialShipment(int IdPartialShipment)
        {
            PartialShipmentDetailDAL objPartialShipmentDetailDAL = new PartialShipmentDetailDAL();
            return objPartialShipmentDetailDAL.GetIdPrepedimentoIdRemesaByIdPartialShipment(IdPartialShipment);
        }
    }
}
