using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Class UnitMeasureDAL -- archivo  
    /// </summary>
    public class UnitMeasureDAL : GenericDAL<UnitMeasure, int, UnitMeasure>
    {
        public UnitMeasureDAL()
        {
            selectString = "SelectUnitMeasure";
        }
        /// <summary>
        /// Seleccion de un registro en la tabla DataMassLoading_UnitsOfMeasure 
        /// en la Base de Datos SupplyTrack
        /// </summary>
        /// <returns>DataMassLoading_UnitsOfMeasure</returns>
        public DataMassLoading_UnitsOfMeasure SelectDataMassLoadingUnitsOfMeasure(DataMassLoading_UnitsOfMeasure objDML) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject < DataMassLoading_UnitsOfMeasure>("SelectDataMassLoadingUnitsOfMeasure", objDML);
        }
        /// <summary>
        /// Actualiza un registro en la tabla DataMassLoading_UnitsOfMeasure 
        /// en la Base de Datos SupplyTrack
        /// </summary>
        public void UpdateDataMassLoadingUnitsOfMeasure(DataMassLoading_UnitsOfMeasure objDML) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoadingUnitsOfMeasure", objDML);
        }
        /// <summary>
        /// Actualiza un registro en la tabla UnitMeasure 
        /// en la Base de Datos SupplyTrack
        /// </summary>
        public void UpdateUnitMeasure(Catalogo objCatalogo) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateUnitMeasure", objCatalogo);
        }
        /// <summary>
        /// Seleccion de los registros en la tabla DataMassLoading_UnitsOfMeasure 
        /// en la Base de Datos SupplyTrack
        /// </summary>
        /// <returns>IList<DataMassLoading_UnitsOfMeasure></returns>
        public IList<DataMassLoading_UnitsOfMeasure> SelectDMLUnitsOfMeasureByIdProcessingFile(DataMassLoading_UnitsOfMeasure objDML)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_UnitsOfMeasure>("SelectDMLUnitsOfMeasureByIdProcessingFile", objDML);
        }
        /// <summary>
        /// Elimina un registro en la tabla DataMassLoading_UnitsOfMeasure 
        /// en la Base de Datos SupplyTrack
        /// </summary>
        public void DeleteDataMassLoading_UnitsOfMeasure(int IdDataMassLoadingUnitsOfMeasure) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_UnitsOfMeasure", IdDataMassLoadingUnitsOfMeasure);
        }
        /// <summary>
        /// Seleccion de un registro en la tabla UnitMeasure 
        /// en la Base de Datos SupplyTrack
        /// </summary>
        /// <returns>Catalogo</returns>
        public Catalogo SelectUMTypeByStringVar(Catalogo objCatalogo) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Catalogo>("SelectUMTypeByStringVar", objCatalogo);
        }
    }
}
