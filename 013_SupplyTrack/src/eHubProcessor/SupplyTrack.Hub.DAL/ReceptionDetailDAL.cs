/*
 * Maps ReceptionDetail data access onto named iBATIS.NET statements. The constructor fills the
 * inherited statement-id fields. Each other method runs one named statement with the finder,
 * entity or id it receives. Every method first takes the shared mapper from Mapper.Instance() when
 * the inherited mapper field is null, so the field is set on the first call and reused afterwards.
 * Select chooses among several list statements according to which finder filters are filled.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ReceptionDetailDAL : GenericDAL<ReceptionDetail, int, ReceptionDetailFinder>
    {
        public ReceptionDetailDAL()
        {
            insertString = "InsertObjectReceptionDetail";
            selectString = "SelectReceptionDetail";
            selectObjectString = "SelectObjectReceptionDetail";
            updateString = "UpdateObjectReceptionDetail";
            physicalDeleteString = "PhysicalDeleteReceptionDetail";
            physicalDeleteObjectString = "PhysicalDeleteObjectReceptionDetail";
        }

        /// <summary>
        /// Later checks override earlier ones: InStock beats ReShipped, which beats the withdrawal
        /// ids, which beat the cargo-release ids. For example, a finder with IdCargoRelease 7 and
        /// InStock set runs SelectReceptionDetailInStock. With every id at -1 and both flags null,
        /// SelectReceptionDetail runs.
        /// </summary>
        public override IList<ReceptionDetail> Select(ReceptionDetailFinder param)
        {
            string select = string.Empty;
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Works on a local variable, not the selectString field, so choosing a statement here
            // leaves the instance's configured ids untouched.
            select = "SelectReceptionDetail";
            // -1 marks an id filter as unset. Either the header id or the detail id being set is
            // enough to switch statements.
            if (!param.IdCargoRelease.Equals(-1) || !param.IdCargoReleaseDetail.Equals(-1)) { select = "SelectReceptionDetailCargoRelease"; }

            if (!param.IdWWithdrawal.Equals(-1) || !param.IdWWithdrawalDetail.Equals(-1)) { select = "SelectReceptionDetailWWithdrawal"; }

            // ReShipped and InStock only need to be non-null to switch the statement; their values
            // are passed on inside param.
            if (param.ReShipped != null) { select = "SelectReceptionDetailReShipped"; }
            if (param.InStock != null) { select = "SelectReceptionDetailInStock"; }

            return mapper.QueryForList<ReceptionDetail>(select, param);
        }

        public virtual IList<ReceptionDetail> SelectAllFromReception(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ReceptionDetail>("SelectAllFromReception", param);
        }

        /// <summary>
        /// Assigns the inherited selectObjectString field before querying. The new value stays on
        /// the instance after the call, so any later code on this instance that reads the field
        /// runs SelectCompanyReception.
        /// </summary>
        public Entidad SelectCompany(ReceptionDetail param)
        {
            selectObjectString = "SelectCompanyReception";

            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<Entidad>(this.selectObjectString, param);
        }

        public ReceptionDetail SelectReceptionDetailxInvoiceDetail(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<ReceptionDetail>("SelectReceptionDetailxInvoiceDetail", param);
        }

        public Boolean IsReceptionDetailNational(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<Boolean>("IsReceptionDetailNational", param);
        }

        public ReceptionDetail GetReceptionDetailQtyAndPriceCompare(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<ReceptionDetail>("GetReceptionDetailQtyAndPriceCompare", param);
        }

        public int SelectInvoiceQtyFromIdPackingListDetail(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<int>("SelectInvoiceQtyFromIdPackingListDetail", param);
        }

        public int SelectInvoiceQtyFromIdInvoiceDetail(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<int>("SelectInvoiceQtyFromIdInvoiceDetail", param);
        }

        public virtual ReceptionDetail SelectReceptionDetailAll(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<ReceptionDetail>("SelectReceptionDetailAll", param);
        }

        public ReceptionDetail SelectIdDocumentoTransporte(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<ReceptionDetail>("SelectIdDocumentoTransporte", param);
        }

        /// <summary>
        /// The result is mapped onto a ReceptionDetailFinder rather than an entity.
        /// </summary>
        public ReceptionDetailFinder SelectReceptionDetailId(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<ReceptionDetailFinder>("SelectReceptionDetailId", param);
        }

        /// <summary>
        /// The bare id is the statement parameter here, not a finder;
        /// SelectReceptionDetailByIdPrepedimento does the same with its int.
        /// </summary>
        public ReceptionDetail SelectReceptionDetailDates(Int32 IdReceptionDetail)
        {
            if (mapper == null)
                 mapper = IBatisNet.DataMapper.Mapper.Instance();

             return mapper.QueryForObject<ReceptionDetail>("SelectReceptionDetailDates", IdReceptionDetail);
        }

        public ReceptionDetail SelectIdReceptionByDetail(ReceptionDetail param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<ReceptionDetail>("SelectIdReceptionByDetail", param);
        }

        /// <summary>
        /// The affected-row count returned by mapper.Update is discarded, as it is in
        /// UpdateNewReceptionDetail.
        /// </summary>
        public void updateImpoExpoQty(ReceptionDetail objReceptionDetail)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("updateImpoExpoQty", objReceptionDetail);
        }

        public IList<ReceptionDetail> SelectReceptionDetailXReceptionXPackingList(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ReceptionDetail>("SelectReceptionDetailXReceptionXPackingList", param);
        }

        public IList<ReceptionDetail> SelectReceptionDetailXPackingListDetail(ReceptionDetailFinder param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ReceptionDetail>("SelectReceptionDetailXPackingListDetail", param);
        }

        public IList<ReceptionDetail> SelectReceptionDetailByFinder(ReceptionDetailFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ReceptionDetail>("SelectReceptionDetailByFinder", finder);
        }

        public void UpdateNewReceptionDetail(ReceptionDetail param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateNewReceptionDetail", param);
        }

        public IList<ReceptionDetail> SelectReceptionDetailByIdPrepedimento(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ReceptionDetail>("SelectReceptionDetailByIdPrepedimento", param);
        }
    }
}
