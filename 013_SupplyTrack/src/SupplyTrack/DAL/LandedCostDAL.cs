/*
 * Data access for LandedCost rows that names only a select statement. Its Select override picks
 * the statement on each call from the finder's ByConcept flag and then defers to GenericDAL.
 */
namespace SupplyTrack.DAL
{
    #region Using Directives
    using System.Collections.Generic;
    using System;
    using Brimelor.Shared.Exceptions;
    using Brimelor.Shared.Domains;
    using Brimelor.Shared.Utils;
    using Brimelor.Shared.Notification;
    using Brimelor.Shared.Notification.Log;    
    using IBatisNet.DataMapper;
    using SupplyTrack.Objects;
    #endregion

    public class LandedCostDAL : GenericDAL<LandedCost, Int32, LandedCostFinder>
    {
         #region Constructores
        public LandedCostDAL()
        {
            selectString = "SelectLandedCost";
        }
        #endregion

         #region Overrides
        /// <summary>
        /// Método para realizar la búsqueda.
        /// </summary>
        /// <param name="param">Variables de filtro.</param>
        /// <returns>Colección que almacena el resultado de la búsqueda realizada.</returns>        
        public override IList<LandedCost> Select(LandedCostFinder param)
        {            
            if (mapper == null)
                mapper = Mapper.Instance();
            
            // selectString is instance state, so it is reset on every call. Without the reset, one
            // ByConcept search would leave later plain searches on the same instance using
            // SelectLandedCostService.
            selectString = "SelectLandedCost";

            if (param.ByConcept)
                selectString = "SelectLandedCostService";

            return base.Select(param);

        }
        #endregion

     
    }
}
