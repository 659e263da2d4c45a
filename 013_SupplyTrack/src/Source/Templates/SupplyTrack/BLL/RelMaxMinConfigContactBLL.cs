using System;

namespace SupplyTrack.BLL
{
    /// <summary>
	/// Objeto de lógica de negocios para la tabla REL_MAX_MIN_CONFIG_CONTACT 
    /// </summary>
    public class RelMaxMinConfigContactBLL : GenericBLL<Objects.RelMaxMinConfigContact, DAL.RelMaxMinConfigContactDAL, Int32, Objects.RelMaxMinConfigContactFinder>
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase RelMaxMinConfigContactBLL
        /// </summary>
        /// <param name="li">Toda la información del usuario</param>
        public RelMaxMinConfigContactBLL(Objects.LoginInfo li)
            : base(li)
        { 
            //Nothing to do
        }    
    }
}
