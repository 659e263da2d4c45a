using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using IBatisNet.DataMapper.Configuration;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for CostCenterXFiscalYearDAL.
    /// </summary>
    /// 
    public class CostCenterXFiscalYearDAL : GenericDAL<CostCenterXFiscalYear, int, CostCenterXFiscalYear>
    {
        public CostCenterXFiscalYearDAL()
        {
            this.selectString = "SelectCostCenterSettings";
            this.insertString = "InsertCostCenterXFiscalYear";
            this.updateString = "UpdateCostCenterXFiscalYear";
        }
        
        public void deleteCostCenterXFiscalYear(int param_IdCostCenter)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("deleteCostCenterXFiscalYear", param_IdCostCenter);

        }

        /// <summary>
        ///     This method is to get all the cost center settings by companyID
        ///     Create on 17/04/2018
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<CostCenterXFiscalYear> SelectCostCenterSettingsByCompany(CostCenterXFiscalYear param)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CostCenterXFiscalYear>("SelectCostCenterSettingsByCompany",param);
        }


        /// <summary>
        ///     This method is to get the cost center settings by orderdetail
        ///     Create on 18/04/2018
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<CostCenterXFiscalYear> SelectCostCenterSettingsByOrderDetail(CostCenterXFiscalYear param)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CostCenterXFiscalYear>("SelectCostCenterSettingsByOrderDetail",param);
        }

        /// <summary>
        ///     This method is to get the cost center settings by invoice
        ///     Create on 18/04/2018
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<CostCenterXFiscalYear> SelectCostCenterSettingsByInvoice(CostCenterXFiscalYear param)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CostCenterXFiscalYear>("SelectCostCenterSettingsByInvoice",param);
        }
    }
}
