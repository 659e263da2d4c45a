/*
 * Data access for the discharge engine over one mapper taken from Mapper.Instance() at
 * construction. Each query method runs one named mapped statement and returns its typed result:
 * lists of input and output stock items, substitutes, material elements, conversion factors and
 * lookups by id. Update and insert methods record changed current quantities, discharge and
 * not-discharge results, and the invoice discharged mark. The transaction methods act on the same
 * mapper, so callers can bracket a run with BeginTransaction and CommitTransaction or
 * RollbackTransaction.
 */
#region #using directives

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using IBatisNet.DataMapper;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Discharge;

#endregion

namespace SupplyTrack.DAL
{
    public class DischargeEngineDAL
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so every statement and transaction
        /// call on one DischargeEngineDAL goes through the same mapper.
        /// </summary>
        private readonly ISqlMapper mapper;

        public DischargeEngineDAL()
        {
            this.mapper = Mapper.Instance();
        }

        public void BeginTransaction()
        {
            // The true argument opens the connection along with the transaction; commit and
            // rollback pass true to close it again.
            this.mapper.BeginTransaction(true);
        }

        public void CommitTransaction()
        {
            this.mapper.CommitTransaction(true);
        }

        public void RollbackTransaction()
        {
            this.mapper.RollBackTransaction(true);
        }

        public Boolean Session()
        {
            // Lets callers check whether the mapper already has a session open, for example before
            // starting a transaction.
            return this.mapper.IsSessionStarted;
        }

        #region Inputs

        public IList<DStockInput> SelectInputStockItems(DischargeEngineFinder finder)
        {
            return this.mapper.QueryForList<DStockInput>("SelectInputStockItems", finder);
        }

        public IList<DStockInput> Automatic_SelectInputStockItems(DischargeEngineFinder finder)
        {
            return this.mapper.QueryForList<DStockInput>("Automatic_SelectInputStockItems", finder);
        }

        public IList<DStockInput> Automatic_SelectInputByConsumption(DischargeEngineFinder finder)
        {
            return this.mapper.QueryForList<DStockInput>("Automatic_SelectInputByConsumption", finder);
        }

        /// <summary>
        /// The single-object lookups here take one int id and pass it as the whole statement
        /// parameter.
        /// </summary>
        public DInputExpired SelectInputExpirationDate(int IdPrepedimento)
        {
            return this.mapper.QueryForObject<DInputExpired>("SelectInputExpirationDate", IdPrepedimento);
        }

        public DUnitMaterial SelectUnitMaterial(int IdUnit)
        {
            return this.mapper.QueryForObject<DUnitMaterial>("SelectUnitMaterial", IdUnit);
        }

        public DMaterialName SelectMaterialName(int IdMaterial)
        {
            return this.mapper.QueryForObject<DMaterialName>("SelectMaterialName", IdMaterial);
        }


        #endregion

        #region Outputs

        public IList<DStockOutput> SelectOutputStockItems(DischargeEngineFinder finder)
        {
            return this.mapper.QueryForList<DStockOutput>("SelectOutputStockItems", finder);
        }

        public IList<DSubstitute> SelectElementSubstitutes(DischargeEngineFinder finder)
        {
            return this.mapper.QueryForList<DSubstitute>("SelectElementSubstitutes", finder);
        }

        public IList<DElement> SelectMaterialElements(DischargeEngineFinder finder)
        {
            return this.mapper.QueryForList<DElement>("SelectMaterialElements", finder);
        }
        
        public double SelectMaterialConversionFactor(DischargeEngineFinder finder)
        {
            return this.mapper.QueryForObject<double>("SelectMaterialConversionFactor", finder);
        }

        public double SelectMaterialConversionFactorGe(DischargeEngineFinder finder)
        {
            // Runs the statement named SelectMaterialConversionFactorGen, whose name differs from
            // this method's.
            return this.mapper.QueryForObject<double>("SelectMaterialConversionFactorGen", finder);
        }

        #endregion
        public void UpdateStockInputCurrentQuantity(DStockInput input)
        {
            this.mapper.Update("UpdateStockInputCurrentQuantity", input);
        }
        public void UpdateStockInputCurrentQuantitySame(Int32 IdDetallePedimento)
        {
            // Takes only the detail id, with no quantity, and passes it as the whole parameter.
            this.mapper.Update("UpdateStockInputCurrentQuantitySame", IdDetallePedimento);
        }

        public void UpdateStockOutputCurrentQuantity(DStockOutput output)
        {
            this.mapper.Update("UpdateStockOutputCurrentQuantity", output);
        }

        public int InsertResultDischarge(ResultDischarge result)
        {
            // Runs the insert as a query and returns the int it yields, whereas
            // InsertResultNotDischarge below uses Insert and returns nothing.
            return this.mapper.QueryForObject<int>("InsertResultDischarge", result);
        }

        public void InsertResultNotDischarge(ResultNotDischarge result)
        {
            this.mapper.Insert("InsertResultNotDischarge", result);
        }

        public void UpdateInvoideDischargedMark(DischargeEngineFinder finder)
        {
            // The finder object is the whole parameter of the update that sets the discharged
            // mark.
            this.mapper.Update("UpdateInvoideDischargedMark", finder);
        }
    }


}
