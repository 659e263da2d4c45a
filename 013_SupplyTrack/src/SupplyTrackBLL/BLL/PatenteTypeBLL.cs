using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase para el acceso a la capa DAL de PatenteType
    /// </summary>
    public class PatenteTypeBLL : GenericBLL<PatenteType, PatenteTypeDAL, int, PatenteType>
    {
        public PatenteTypeBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Metodo para obtener los tipos de patente que existen, desde la capa DAL.
        /// </summary>
        /// <param name="PatenteTypeFinder">finder objects to senfing the search</param>
        /// <returns>collection of patentTypes</returns>
        public override IList<PatenteType> Select(PatenteType PatenteTypeFinder)
        {
            PatenteTypeDAL dao = new PatenteTypeDAL();
            return dao.Select(PatenteTypeFinder);
        }
    }
}
