using System.Collections.Generic;

using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class NormasXFraccionBLL : GenericBLL<NormasXFraccion, NormasXFraccionDAL, int, NormasXFraccion>
    {
        NormasXFraccionDAL DAL = new NormasXFraccionDAL();

        /// <summary>
        /// Constructor de la Clase
        /// </summary>
        /// <param name="li">Contiene la cuenta y el System</param>
        public NormasXFraccionBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Forma  del Objeto NormasXFraccion
        /// </summary>        
        /// <param name="IdPermisoXFraccion">Id Permiso X Fracción</param>
        /// <returns></returns>
        public NormasXFraccion SelectNormasXFraccionByIdPermisoXFraccion(int IdPermisoXFraccion)
        {

            return DAL.SelectNormasXFraccionByIdPermisoXFraccion(IdPermisoXFraccion);
        }

        /// <summary>
        /// Inserta una Norma en BD.
        /// </summary>
        /// <param name="obj">Información de la Norma.</param>
        /// <returns></returns>
        public int InsertNormasXFraccion(NormasXFraccion obj)
        {
            return DAL.InsertNormasXFraccion(obj);
        }

        /// <summary>
        /// Actualiza una Norma en BD.
        /// </summary>
        /// <param name="obj">Información de la Norma.</param>
        /// <returns></returns>
        public void UpdateNormasXFraccion(NormasXFraccion obj)
        {
            DAL.UpdateNormasXFraccion(obj);
        }

        /// <summary>
        /// Elimina las Normas por el IdPermisoXFraccion.
        /// </summary>
        /// <param name="IdPermisoXFraccion"> Id Permiso X Fracción </param>
        /// <returns></returns>
        public void DeleteNormasXFraccionByIdPermisoXFraccion(int IdPermisoXFraccion)
        {
            DAL.DeleteNormasXFraccionByIdPermisoXFraccion(IdPermisoXFraccion);
        }

        /// <summary>
        /// Permite el traer la clave de Permiso por la clave Permiso dada
        /// </summary>
        /// <param name="ClavePermiso">Clave Permiso</param>        
        /// <returns> Id de la Clave de Permiso </returns>
        public int GetIdClavePermisoByClave(string ClavePermiso)
        {
            return DAL.GetIdClavePermisoByClave(ClavePermiso);
        }

        /// <summary>
        /// Permite obtener el Id de idPermisoXFracción de acuerdo al IdPermiso, IdFraccion, IdClavePedimento
        /// </summary>
        /// <param name="obj">Entidad de NormasXFraccion</param>      
        /// <returns> int? >= 1 = El ID del Norma por fracción a través de los 3 argumentos</returns>
        public int? SelectIdNormaXFraccionByIdPermisoAndIdFraccionAndIdClavePedimento(NormasXFraccion obj)
        {
            return DAL.SelectIdNormaXFraccionByIdPermisoAndIdFraccionAndIdClavePedimento(obj);
        }

        /// <summary>
        /// Metodo que obtiene Listado de Objeto para Impuestos
        /// </summary>
        /// <param name="obj">Contiene los datos del IdPermisoXFraccion, IdClavePedimento,</param>    
        /// <returns>Listado de de NormasXFraccion</returns>
        public IList<NormasXFraccion> GetNormasXFraccion(NormasXFraccion obj)
        {
            return DAL.GetNormasXFraccion(obj);
        }

        /// <summary>
        /// Permite el traer la clave del identificador por la clave del identificador dada
        /// </summary>
        /// <param name="ClaveIdentificador">Clave Identificador</param>        
        /// <returns> Id de la Clave del Identificador </returns>
        public int GetIdClaveIdentificadorByClave(string ClaveIdentificador)
        {
            return DAL.GetIdClaveIdentificadorByClave(ClaveIdentificador);
        }
    }
}
