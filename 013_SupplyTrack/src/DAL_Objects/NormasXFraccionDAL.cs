using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SessionStore;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class NormasXFraccionDAL : GenericDAL<NormasXFraccion, Int32, NormasXFraccion>
    {
        public NormasXFraccionDAL()
            : base()
        {

        }

        #region Métodos Específicos
        /// <summary>
        /// Regresa el objeto de NormasXFraccion por medio del id del permisoXFraccion
        /// </summary>        
        public NormasXFraccion SelectNormasXFraccionByIdPermisoXFraccion(int IdPermisoXFraccion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<NormasXFraccion>("SelectNormasXFraccionByIdPermisoXFraccion", IdPermisoXFraccion);
        }

        /// <summary>
        /// Inserta el objeto de NormasXFraccion
        /// </summary>        
        public int InsertNormasXFraccion(NormasXFraccion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (Int32)mapper.Insert("InsertNormasXFraccion", obj);
        }

        /// <summary>
        /// Editar el objeto de NormasXFraccion
        /// </summary>        
        public void UpdateNormasXFraccion(NormasXFraccion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateNormasXFraccion", obj);
        }

        /// <summary>
        /// Borra el objeto de NormasXFraccion por medio del idPermisoXFraccion
        /// </summary>
        public void DeleteNormasXFraccionByIdPermisoXFraccion(int IdPermisoXFraccion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteNormasXFraccionByIdPermisoXFraccion", IdPermisoXFraccion);
        }

        /// <summary>
        /// Devuelve el Id de la Clave del Permiso
        /// </summary>
        /// <param name="ClavePermiso"></param>
        public int GetIdClavePermisoByClave(String ClavePermiso)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.QueryForObject<int>("GetIdClavePermisoByClaveN", ClavePermiso);
        }

        /// <summary>
        /// Seleccionar el Idnorma por medio del IdPermisoxFraccion, IdFraccionxFraccion y IdClavePermiso
        /// </summary>
        public int? SelectIdNormaXFraccionByIdPermisoAndIdFraccionAndIdClavePedimento(NormasXFraccion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdNormaXFraccionByIdPermisoAndIdFraccionAndIdClavePedimento", obj);
        }

        /// <summary>
        /// Obtiene las normasxfraccion
        /// </summary>
        public IList<NormasXFraccion> GetNormasXFraccion(NormasXFraccion obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<NormasXFraccion>("GetNormasXFraccion", obj);
        }

        /// <summary>
        /// Obtiene el id del identificador desde la clave
        /// </summary>
        /// <param name="ClaveIdentificador"></param>
        public int GetIdClaveIdentificadorByClave(String ClaveIdentificador)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("GetIdClaveIdentificadorByClaveN", ClaveIdentificador);
        }
        #endregion
    }
}
