/*
 * Data access for CostoTabulador rows through IBatisNet statements named in the constructor. A
 * Select override chooses between a plain query and an estimated query from the finder's
 * CalculatedEstimated flag.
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

    public class CostoTabuladorDAL : GenericDAL<CostoTabulador, Int32, CostoTabuladorFinder>
    {
         #region Constructores
        public CostoTabuladorDAL()
        {
            // Both a list-level and an object-level physical delete statement are named here, and
            // no logical delete is set.
            selectString = "SelectCostoTabulador";
            selectObjectString = "SelectObjectCostoTabulador";
            insertString = "InsertObjectCostoTabulador";
            updateString = "UpdateObjectCostoTabulador";
            physicalDeleteString = "PhysicalDeleteCostoTabulador";
            physicalDeleteObjectString = "PhysicalDeleteObjectCostoTabulador";
        }
        #endregion

         #region Overrides
        /// <summary>
        /// Método para realizar la búsqueda.
        /// </summary>
        /// <param name="param">Variables de filtro.</param>
        /// <returns>Colección que almacena el resultado de la búsqueda realizada.</returns>        
        public override IList<CostoTabulador> Select(CostoTabuladorFinder param)
        {
            String selectClause = string.Empty;

            // The IBatisNet mapper is fetched on first use and then kept on the instance.
            if (mapper == null)
                mapper = Mapper.Instance();

            selectClause = "SelectCostoTabulador";

            // CalculatedEstimated is nullable, so null and false keep the plain statement and only
            // true switches to SelectCostoTabuladorEstimated.
            if (param.CalculatedEstimated != null && param.CalculatedEstimated==true)
                selectClause = "SelectCostoTabuladorEstimated";    

            return mapper.QueryForList<CostoTabulador>(selectClause, param);
        }
        #endregion
     
    }   
}
