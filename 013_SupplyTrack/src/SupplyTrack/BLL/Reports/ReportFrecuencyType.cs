/*
 * Reads report frequency types through ReportFrecuencyTypeDAL, either a single one by id or a list
 * filtered by a sample object. The single read hands the base class mapper to the DAL through Map,
 * while the list read creates the DAL without setting it.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ReportFrecuencyTypeBLL : GenericBLL<ReportFrecuencyType, ReportFrecuencyTypeDAL, int, ReportFrecuencyType>
    {
        #region Constructor
        public ReportFrecuencyTypeBLL(LoginInfo info)
            : base(info)
        { 
        }
        #endregion

        #region Selects

        /// <summary>
        /// Returns what the DAL yields for the id as it is, with no check here for a missing
        /// record.
        /// </summary>
        public ReportFrecuencyType SelectObjectReportFrecuencyType(Int32 IdReportFrecuencyType)
        {
            ReportFrecuencyTypeDAL FrecuencyTypeDAL = new ReportFrecuencyTypeDAL { Map = this.mapper };
            var selectObjectFrecuencyType = FrecuencyTypeDAL.SelectObjectReportFrecuencyType(IdReportFrecuencyType);

            return selectObjectFrecuencyType;
        }

        public IList<ReportFrecuencyType> SelectAllReportFrecuency(ReportFrecuencyType obj)
        {
            ReportFrecuencyTypeDAL reportFrecuencyType = new ReportFrecuencyTypeDAL();
            return reportFrecuencyType.SelectAllReportFrecuency(obj);
        }
        #endregion
    }
}
