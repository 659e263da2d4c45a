using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class IdentificadoresXFraccionBLL : GenericBLL<IdentificadoresXFraccion, IdentificadoresXFraccionDAL, int, IdentificadoresXFraccion>
    {
        private IdentificadoresXFraccionDAL DAL = new IdentificadoresXFraccionDAL();

        public IdentificadoresXFraccionBLL(LoginInfo li)
            : base(li)
        { }

        /// <summary>
        /// Selecciona un objecto IdentificadoresXFraccionByIdIdentificadorXFraccion.
        /// </summary>
        /// <returns>Objeto de tipo IdentificadoresXFraccion</returns>
        public IdentificadoresXFraccion SelectIdentificadoresXFraccionByIdIdentificadorXFraccion(int IdIdentificadorXFraccion)
        {
            return DAL.SelectIdentificadoresXFraccionByIdIdentificadorXFraccion(IdIdentificadorXFraccion);
        }

        /// <summary>
        /// Inserta un registro en GT_IdentificadoresXFraccion.
        /// </summary>
        /// <param name="obj">Objeto de tipo IdentificadoresXFraccion</param>
        /// <returns>Nuevo registro insertado</returns>
        public int InsertIdentificadoresXFraccion(IdentificadoresXFraccion obj)
        {
            return DAL.InsertIdentificadoresXFraccion(obj);
        }

        /// <summary>
        /// Actualiza un registro en GT_IdentificadoresXFraccion.
        /// </summary>
        /// <param name="obj">Objeto de tipo IdentificadoresXFraccion</param>
        public void UpdateIdentificadoresXFraccion(IdentificadoresXFraccion obj)
        {
            DAL.UpdateIdentificadoresXFraccion(obj);
        }

        /// <summary>
        /// Elimina un registro en GT_IdentificadoresXFraccion.
        /// </summary>
        /// <param name="IdIdentificadorXFraccion">Id del registro</param>
        public void DeleteIdentificadoresXFraccionByIdIdentificadorXFraccion(int IdIdentificadorXFraccion)
        {
            DAL.DeleteIdentificadoresXFraccionByIdIdentificadorXFraccion(IdIdentificadorXFraccion);
        }

        /// <summary>
        /// Obteniendo el Id del identificador por Clave
        /// </summary>
        /// <param name="ClaveIdentificador">Clave del identificador</param>
        /// <returns>Id IdClaveIdentificador</returns>
        public int GetIdClaveIdentificadorByClave(string ClaveIdentificador)
        {
            return DAL.GetIdClaveIdentificadorByClave(ClaveIdentificador);
        }

        /// <summary>
        /// Selecciona un registro por identificador, fraccion y clavde pedimento
        /// </summary>
        /// <param name="obj">Objeto de tipo IdentificadoresXFraccion</param>
        /// <returns>Id IdIdentificadorXFraccion</returns>
        public int? SelectIdIdentificadorXFraccionByIdIdentificadorAndIdFraccionAndIdClavePedimento(IdentificadoresXFraccion obj)
        {
            return DAL.SelectIdIdentificadorXFraccionByIdIdentificadorAndIdFraccionAndIdClavePedimento(obj);
        }

        /// <summary>
        /// Obtiene la lista de identificadores por fraccion y clave de pdimento
        /// </summary>
        /// <param name="obj">Objeto de tipo IdentificadoresXFraccion</param>
        /// <returns>Lista de IdentificadoresXFraccion</returns>
        public IList<IdentificadoresXFraccion> GetIdentificadoresXFraccion(IdentificadoresXFraccion obj)
        {
            return DAL.GetIdentificadoresXFraccion(obj);
        }

        /// <summary>
        /// Obtiene la lsita de IDs de las partidas que pertenecen a la fraccion
        /// </summary>
        /// <param name="obj">IdentificadoresXFraccion</param>
        /// <returns>Lista de IDs</returns>
        public IList<int> GetListIdPartidaByFraccionNumber(IdentificadoresXFraccion obj)
        {
            return DAL.GetListIdPartidaByFraccionNumber(obj);
        }
    }
}
