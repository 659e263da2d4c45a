/*
 * Inserts a PropietarioCFDI_OBJ through a new DAL and returns the int the DAL reports.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class PropietarioCFDI_BLL
    {
        public int InsertPropietarioCFDI_OBJ(PropietarioCFDI_OBJ pOBJ)
        {
            PropietarioCFDI_DAL _PropietarioCFDI_DAL = new PropietarioCFDI_DAL();
            return _PropietarioCFDI_DAL.InsertPropietarioCFDI_OBJ(pOBJ);
        }
    }
}
