using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CustomsClearanceDAL
    {
        protected ISqlMapper mapper = null;

        /// <summary>
        /// Inserta una desaduanamiento nuevo a nivel Remesa.
        /// </summary>
        /// <param name="obj">Objeto CustomsClearance</param>
        public void InsertDesaduanamientoXRemesa(CustomsClearance obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertDesaduanamientoXRemesa", obj);
        }

        /// <summary>
        /// Inserta una desaduanamiento nuevo a nivel Prepedimento.
        /// </summary>
        /// <param name="obj">Objeto CustomsClearance</param>
        public void InsertDesaduanamientoXPrepedimento(CustomsClearance obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertDesaduanamientoXPrepedimento", obj);
        }

        /// <summary>
        /// Inserta una desaduanamiento nuevo a nivel DODA.
        /// </summary>
        /// <param name="obj">Objeto CustomsClearance</param>
        public void InsertDesaduanamientoXDODA(CustomsClearance obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertDesaduanamientoXDODA", obj);
        }

        /// <summary>
        /// Elimina un desaduanamiento físicamente.
        /// </summary>
        /// <param name="obj">Objeto con las opciones de filtrado</param>
        public void DeleteDesaduanamientoById(CustomsClearance obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteDesaduanamientoById", obj);
        }

        /// <summary>
        /// Elimina varios desaduanamientos físicamente por ID.
        /// </summary>
        /// <param name="obj">Lista con los IDs a eliminar desaduanamientos</param>
        public void DeleteMultipleDesaduanamientoById(string obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            string[] ArrIDs = obj.Split(',');

            for (int i = 0; i < ArrIDs.Length; i++)
            {
                if (!String.IsNullOrEmpty(ArrIDs[i]))
                {
                    int IdDesaduanamiento = Convert.ToInt32(ArrIDs[i]);
                    mapper.Delete("DeleteMultipleDesaduanamientoById", IdDesaduanamiento);
                }
            }
        }

        public void DeleteMultipleDesaduanamientoByIdRemesa(string obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            string[] ArrIDs = obj.Split(',');

            for (int i = 0; i < ArrIDs.Length; i++)
            {
                if (!String.IsNullOrEmpty(ArrIDs[i]))
                {
                    int IdDesaduanamientoRemesa = Convert.ToInt32(ArrIDs[i]);
                    mapper.Delete("DeleteMultipleDesaduanamientoByIdRemesa", IdDesaduanamientoRemesa);
                }
            }
        }

        public IList<CustomsClearance> GetDesaduanamientoByIdRemesa(int idremesa){
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<CustomsClearance>("GetDesaduanamientoByIdRemesa", idremesa);
        }

        public void DeleteDesaduanamientoByIdRemesa(int DeleteIdRemesa)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteMultipleDesaduanamientoByIdRemesa", DeleteIdRemesa);
        }

        public void DeleteDesaduanamientoByIdDodaDes(int IdDodaDes)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteDesaduanamientoByIdDodaDes", IdDodaDes);
        }

        /// <summary>
        /// Actualiza la fecha de desaduanamiento de una remesa
        /// </summary>
        /// <param name="obj">Objeto CustomsClearance</param>
        public void UpdateFechaDesaduanamiento(CustomsClearance obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateFechaDesaduanamiento", obj);
        }

       /// <summary>
        /// Obtiene los desaduanamientos NO consolidados a nivel Remesa, Prepe o DODA
       /// </summary>
        /// <param name="parameters">Parametros para filtrar los desaduanamientos</param>
        /// <returns>Lista con los desaduanamientos</returns>
        public IList<CustomsClearance> ObtenerDesaduanamientoNoConsolidado(CustomsClearenceParams parameters)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<CustomsClearance>("ObtenerDesaduanamientoNoConsolidado", parameters);
        }

        /// <summary>
        /// Obtiene los desaduanamientos consolidados a nivel Remesa, Prepe o DODA
        /// </summary>
        /// <param name="parameters">Parametros para filtrar los desaduanamientos</param>
        /// <returns>Lista con los desaduanamientos</returns>
        public IList<CustomsClearance> ObtenerDesaduanamientoConsolidado(CustomsClearenceParams parameters)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<CustomsClearance>("ObtenerDesaduanamientoConsolidado", parameters);
        }

        public void UpdateSameDodaDifDate(int ids)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("UpdateSameDodaDifDate", ids);
        }
       
        public void InsertDesaduanamientoXPartialShipment(CustomsClearance obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertDesaduanamientoXPartialShipment", obj);
        }
    }
}
