/*
 * Maps PackageContent records through IBatisNet mapped statements. The constructor names the
 * statements used for the inherited select, insert, update and delete operations. The extra
 * methods run the in-stock select, count contents not yet received, mark contents received and
 * join contents with invoices and parts. Each method fetches the IBatisNet mapper instance on
 * first use if none is held yet.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
// using NP = SupplyTrack.Objects.NotificationProvider; // unused; type declared nowhere
// using NT = SupplyTrack.Objects.NotificationType; // unused; type declared nowhere
using SupplyTrack.BLL;
namespace SupplyTrack.DAL
{
    public class PackageContentDAL : GenericDAL<PackageContent, int, PackageContentFinder>
    {
        /// <summary>
        /// These names must match statement ids in the IBatisNet SQL map, or the mapper cannot find
        /// the statement.
        /// </summary>
        public PackageContentDAL() {
            selectString = "SelectPackageContent";
            selectObjectString = "SelectObjectPackageContent";

            insertString = "InsertObjectPackageContent";
            physicalDeleteString = "PhysicalDeletePackageContent";
            physicalDeleteObjectString = "PhysicalDeleteObjectPackageContent";
            updateString = "UpdateObjectPackageContent";
        }
        public override IList<PackageContent> Select(PackageContentFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // If the finder has InStock set, the in-stock statement name is written into this
            // instance's selectString before the query runs.
            if (param.InStock.HasValue) selectString = "SelectPackageContentInStock";
            return (IList<PackageContent>)mapper.QueryForList<PackageContent>(selectString, param);       
        }

        public virtual int SelectNotReceivedPackageContentCount(int IdBLPackage)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement returns a single scalar, which is read as an int and returned as it
            // is.
            return (int)mapper.QueryForObject<int>("SelectNotReceivedPackageContentCount", IdBLPackage);
        }

        public virtual void UpdateReceivedPackageContent(PackageContent package)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateReceivedPackageContent", package);
            // The action log is written only after the mapper update returns without throwing. It
            // records an UPDATE of PackageContent with the package passed in.
            LogActionBLL.InsertLogAction(BLLAction.UPDATE, typeof(PackageContent), package);     
        }

        public IList<PackageContent> SelectPackageContentXInvoiceXPart(PackageContentFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<PackageContent>)mapper.QueryForList<Objects.PackageContent>("SelectPackageContentXInvoiceXPart", finder);
        }
    }
}
