using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Class COVEMeasurementUnitDAL -- COVEMeasurementUnitDAL.cs
    /// </summary>
    public class COVEMeasurementUnitDAL : GenericDAL<COVEMeasurementUnit, int,int>
    {
        /// <summary>
        /// Aqui inicializa la variable del ibatis Mapper
        /// </summary>
        public COVEMeasurementUnitDAL()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
        }

        /// <summary>
        /// Funcion para Select los datos que contiene la tabla COVEMeasurementUnit 
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Lista de COVEMeasurementUnit</returns>
        public IList<COVEMeasurementUnit> SelectCatalogoUMCOVE(int parameter)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<COVEMeasurementUnit>("SelectCatalogoUMCOVE", parameter);
        }
        /// <summary>
        /// Funcion que Inserta un registro en la tabla COVEMeasurementUnit
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>el resultado de la insercion, -1 si no se inserto</returns>
        public int InsertCOVEMeasurementUnit(COVEMeasurementUnit parameter)
        {
            int num = -1;
          
            if (mapper == null)
                mapper = Mapper.Instance();
            try
            {
                num = mapper.QueryForObject<int>("InsertCOVEMeasurementUnit", parameter);
            }
            catch (System.IO.IOException ex)
            {
                Console.WriteLine("Error reading from {0}. Message = {1}", ex.Message);
            }

            return num;
        }

        /// <summary>
        /// Funcion que Selecciona un registro en la tabla COVEMeasurementUnit
        /// </summary>
        /// <param name="IdCatalogo"></param>
        /// <returns>un registro </returns>
        public COVEMeasurementUnit SelectCatalogoUMCOVEByIdCatalogo(int IdCatalogo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<COVEMeasurementUnit>("SelectCatalogoUMCOVEByIdCatalogo", IdCatalogo);
        }

        /// <summary>
        /// Funcion que Borra un registro en la base de datos 
        /// </summary>
        /// <param name="IdCatalogo"></param>
        public void DeleteCOVEMeasurementUnit(int IdCatalogo)
        {
            
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteCOVEMeasurementUnit", IdCatalogo);
        }

        /// <summary>
        /// Funcion que Actualiza un registro en la tabla COVEMeasurementUnit
        /// </summary>
        /// <param name="objCOVEMeasurementUnit"></param>
        public void UpdateCOVEMeasurementUnit(COVEMeasurementUnit objCOVEMeasurementUnit)
        {

            
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCOVEMeasurementUnit", objCOVEMeasurementUnit);
        }
        
    }
}
