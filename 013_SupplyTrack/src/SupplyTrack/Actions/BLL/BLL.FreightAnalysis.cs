/*
 * Binds FreightAnalysis records to the generic business base class with FreightAnalysisDAL, an
 * Int32 key and FreightAnalysisFinder, adding only a pass-through constructor.
 */
using System;
using SupplyTrack.Objects;
namespace SupplyTrack.BLL
{
    public class FreightAnalysisBLL : SupplyTrack.BLL.GenericBLL<SupplyTrack.Objects.FreightAnalysis, SupplyTrack.DAL.FreightAnalysisDAL, Int32, SupplyTrack.Objects.FreightAnalysisFinder>
    {

        #region [Constructor]

        public FreightAnalysisBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion

    }
}
