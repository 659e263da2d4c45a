using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Data access layer (DAL) para el objeto MVPersonaConsulta, utiliza SQL Mapper iBATIS.NET SQL Mapper.
    /// </summary>
    public class MVPersonaConsultaDAL : GenericDAL<MVPersonaConsulta, int, MVPersonaConsulta>
    {
        public MVPersonaConsultaDAL()
        {
        }

        /// <summary>
        /// Selecciona un registro de tipo MVPersonaConsulta por su ID
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public MVPersonaConsulta SelectMVPersonaConsultaById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MVPersonaConsulta>("SelectMVPersonaConsultaByID", (object)param);
        }//FUNCTION:SelectMVPersonaConsultaById()

        /// <summary>
        /// Selecciona un registro de tipo MVPersonaConsulta por Id de ManifestacionValor
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<MVPersonaConsulta> SelectMVPersonaConsultaByIdNManifestacionValor(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MVPersonaConsulta>("SelectMVPersonaConsultaByIdNManifestacionValor", (object)param);
        }// FUNCTION: SelectMVPersonaConsultaByIdNManifestacionValor()
 
        /// <summary>
        /// Elimina un registro de tipo MVPersonaConsulta por ID
        /// </summary>
        /// <param name="param"></param>
        public void DeleteMVPersonaConsultaById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteMVPersonaConsultaById", (object)param);
        }//FUNCTION:DeleteMVPersonaConsultaById()

        /// <summary>
        /// Actualiza un registro MVPersonaConsulta
        /// </summary>
        /// <param name="obj"></param>
        public void UpdateMVPersonaConsulta(MVPersonaConsulta obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
           mapper.Update("UpdateMVPersonaConsulta", (object)obj);
        }//FUNCTION:UpdateMVPersonaConsulta()

        /// <summary>
        /// Inserta un objeto de tipo MVPersonaConsulta
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns> 
        public int InsertMVPersonaConsulta(MVPersonaConsulta obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
           return Convert.ToInt32(mapper.Insert("InsertMVPersonaConsulta", (object)obj).ToString());
        }//FUNCTION:InsertMVPersonaConsulta()
    }
}
