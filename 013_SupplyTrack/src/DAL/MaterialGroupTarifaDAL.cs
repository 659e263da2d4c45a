/*
 * Maps MaterialGroupTarifa operations onto iBATIS statements. The constructor names the statements
 * that the inherited GenericDAL select, insert and update operations run, and one extra lookup
 * runs its own statement.
 */
using SupplyTrack.Objects;
using System.Data.SqlTypes;
using System;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class MaterialGroupTarifaDAL : GenericDAL<MaterialGroupTarifa, Int32, MaterialGroupTarifa>
    {
        #region CONSTRUCTORS ////////////////////////////////////////////////////////////////////////////////////////////

        public MaterialGroupTarifaDAL()
            : base()
        {
            // The list select and the single-object select both run GetGroupFraction, so either
            // generic select path executes the same query.
            this.selectString = "GetGroupFraction";
            this.selectObjectString = "GetGroupFraction";
            this.insertString = "InsertGroupTariffConfiguration";
            this.updateString = "UpdateMaterialGroupTarifa";

        }

        #endregion ///////////////////////////////////////////////////////////////////////////////////////////////////
        public MaterialGroupTarifa SelectGroupTarifaByIdParte(Int32 idMaterial)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MaterialGroupTarifa>("SelectGroupTarifaByIdParte", idMaterial);
        }
    }
}
