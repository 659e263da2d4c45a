/*
 * Inserts package issue headers and details and lists issues by finder, calling named statements
 * on the data mapper directly.
 */
using System;
using System.Collections.Generic;
using System.Web;

using SupplyTrack.Exceptions;

using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class PackageIssueDAL : GenericDAL<SupplyTrack.Objects.PackageIssue, int, SupplyTrack.Objects.PackageIssueFinder>
    {
        #region Constructor

        public PackageIssueDAL()
            : base()
        { }

        #endregion

        #region Métodos

        /// <summary>
        /// Only the id is kept from the temporary object; Convert.ToInt32 turns a null insert
        /// result into 0 instead of throwing.
        /// </summary>
        public int InsertPackageIssue(SupplyTrack.Objects.PackageIssue obj)
        {
            ISqlMapper mapper = null;
            SupplyTrack.Objects.PackageIssue objReturn = new SupplyTrack.Objects.PackageIssue();
            if (mapper == null) mapper = Mapper.Instance();
            objReturn.IdPackageIssue = Convert.ToInt32(mapper.Insert("InsertPackageIssue", obj));
            return objReturn.IdPackageIssue;
        }

        /// <summary>
        /// Any key the detail insert produces is discarded; the whole PackageIssue is passed as the
        /// statement parameter.
        /// </summary>
        public void InsertPackageIssueDetail(SupplyTrack.Objects.PackageIssue obj)
        {
            // The local mapper is always null here, so the shared instance is fetched on each
            // call, whereas SelectPackageIssue caches it in the inherited field.
            ISqlMapper mapper = null;
            if (mapper == null) mapper = Mapper.Instance();            
            mapper.Insert("InsertPackageIssueDetail", obj);            
        }

        public IList<SupplyTrack.Objects.PackageIssue> SelectPackageIssue(SupplyTrack.Objects.PackageIssueFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<SupplyTrack.Objects.PackageIssue> obj = mapper.QueryForList<SupplyTrack.Objects.PackageIssue>("SelectPackageIssue", finder);
            return obj;
        }

        #endregion


    }

}
