/*
 * Sends RelatedFilesPaymentRequisitionToPedimento data to four named iBATIS statements for select,
 * insert, delete and update. Each method takes the shared Mapper.Instance() singleton when the
 * mapper field is still null, then reuses it on the same object. The insert, delete and update
 * methods run their statement as a query and return the single mapped object it yields, not an
 * affected-row count.
 */
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelatedFilesPaymentRequisitionToPedimentoDAL : GenericDAL<RelatedFilesPaymentRequisitionToPedimento, int, RelatedFilesPaymentRequisitionToPedimento>
    {
        #region METODOS
        /// <summary>
        /// Returns the rows the statement matches for the fields set on the passed object; with no
        /// match the list has no entries.
        /// </summary>
        public IList<RelatedFilesPaymentRequisitionToPedimento> SelectRelatedFilesPaymentRequisitionToPedimentoDAL(RelatedFilesPaymentRequisitionToPedimento objRelatedFilesPaymentRequisitionToPedimento)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<RelatedFilesPaymentRequisitionToPedimento>("SelectRelatedFilesPaymentRequisitionToPedimento", objRelatedFilesPaymentRequisitionToPedimento);
        }

        public RelatedFilesPaymentRequisitionToPedimento InsertRelatedFilesPaymentRequisitionToPedimentoDAL(RelatedFilesPaymentRequisitionToPedimento objRelatedFilesPaymentRequisitionToPedimento)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForObject<RelatedFilesPaymentRequisitionToPedimento>("InsertRelatedFilesPaymentRequisitionToPedimento", objRelatedFilesPaymentRequisitionToPedimento);
        }

        /// <summary>
        /// Passes the bare id as the statement parameter instead of a populated object.
        /// </summary>
        public RelatedFilesPaymentRequisitionToPedimento DeleteObjectRelatedFilesPaymentRequisitionToPedimentoDAL(int IdRelatedFilesPaymentRequisitionToPedimento)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForObject<RelatedFilesPaymentRequisitionToPedimento>("DeleteObjectRelatedFilesPaymentRequisitionToPedimento", IdRelatedFilesPaymentRequisitionToPedimento);
        }

        public RelatedFilesPaymentRequisitionToPedimento UpdateRelatedFilesPaymentRequisitionToPedimentoDAL(RelatedFilesPaymentRequisitionToPedimento objRelatedFilesPaymentRequisitionToPedimento)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForObject<RelatedFilesPaymentRequisitionToPedimento>("UpdateRelatedFilesPaymentRequisitionToPedimento", objRelatedFilesPaymentRequisitionToPedimento);
        }
        #endregion
    }
}
