using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase para el acceso a la Capa DAL de PartType
    /// </summary>
    public class PartTypeBLL : GenericBLL<PartType, PartTypeDAL, int, PartType>
    {
        public PartTypeBLL(LoginInfo loginInfo) : base(loginInfo) { }


        /// <summary>
        /// Método para obtener una Lista de clasificacion de partida  (PartType) 
        /// que apliquen para el tipo de contacto especificado y región del país, 
        /// estos parametros están dentro del objecto PartType en las propiedades: 
        /// ContactType_IdContactType y Country_IdCountry respectivamente.
        /// </summary>
        /// <param name="param">Objeto de Tipo Object.PartType con las propiedades: ContactType_IdContactType y Country_IdCountry ya pobladas</param>
        /// <returns>Lista de Objetos PartType</returns>
        public IList<PartType> SelectPartTypeList (PartType param)
        {
            PartTypeDAL PartTypeDAL = new PartTypeDAL();
            IList<PartType> partTypeList = PartTypeDAL.SelectPartTypeList(param);
            return partTypeList;
        }

    }
}
