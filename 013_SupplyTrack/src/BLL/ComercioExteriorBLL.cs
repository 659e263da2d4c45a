/*
 * Forwards the foreign-trade complement record to its DAL: select by invoice, insert and update.
 * Each call creates a new DAL. Unlike its neighbours, this class has no base class and no login
 * info.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class ComercioExteriorBLL
    {
        public ComercioExteriorOBJ SelectComplementoComercioExteriorFromIdFactura(ComercioExteriorOBJ ceOBJ)
        {
            ComercioExteriorDAL ceDAO = new ComercioExteriorDAL();
            return ceDAO.SelectComplementoComercioExteriorFromIdFactura(ceOBJ);            
        }
        public int InsertComercioExteriorOBJ(ComercioExteriorOBJ ceOBJ)
        {
            ComercioExteriorDAL ceDAO = new ComercioExteriorDAL();
            // The insert returns the DAL's int result unchanged.
            return ceDAO.InsertComercioExteriorOBJ(ceOBJ);
        }
        public void UpdateComercioExteriorOBJ(ComercioExteriorOBJ ceOBJ)
        {
            ComercioExteriorDAL ceDAO = new ComercioExteriorDAL();
            ceDAO.UpdateComercioExteriorOBJ(ceOBJ);
        }
    }
}
