using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CatalogoPlantaLALABLL : GenericBLL<CatalogoPlantaBRINOVO, CatalogoPlantaLALADAL, int, CatalogoPlantaBRINOVO>
    {
        CatalogoPlantaLALADAL objCatalogoPlantaLALADAL = new CatalogoPlantaLALADAL();
        public CatalogoPlantaLALABLL(LoginInfo li) : base(li) {  }

        /// <summary>
        /// Verifica sí el código de la planta BRINOVO ya esté en uso
        /// </summary>
        /// <param name="objCatalogoPlantaBRINOVO"></param>
        /// <returns></returns>
        public bool ExistsCodigoPlantaBRINOVO(CatalogoPlantaBRINOVO objCatalogoPlantaBRINOVO)
        {
            return objCatalogoPlantaLALADAL.ExistsCodigoPlantaBRINOVO(objCatalogoPlantaBRINOVO);
        }

        /// <summary>
        /// Verifica sí la descripción de la planta BRINOVO ya esté en uso
        /// </summary>
        /// <param name="objCatalogoPlantaBRINOVO"></param>
        /// <returns></returns>
        public bool ExistsDescripcionPlantaBRINOVO(CatalogoPlantaBRINOVO objCatalogoPlantaBRINOVO)
        {
            return objCatalogoPlantaLALADAL.ExistsDescripcionPlantaBRINOVO(objCatalogoPlantaBRINOVO);
        }
    }
}
