using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class EmisorCFDI_BLL
    {
        /// <summary>
        /// Inserta un registro en la tabla CP_EmisorCFDI_OBJ
        /// </summary>
        /// <param name="eOBJ">Objeto de la entidad CP_EmisorCFDI_OBJ</param>
        /// <returns>Id del registro insertado</returns>
        public int InsertEmisorCFDI_OBJ(EmisorCFDI_OBJ eOBJ)
        {
            EmisorCFDI_DAL dal = new EmisorCFDI_DAL();
            return dal.InsertEmisorCFDI_OBJ(eOBJ);
        }

    }
}
