/*
 * Forwards a CFDI receptor to a new ReceptorCFDI_DAL and returns the integer the DAL gives back.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ReceptorCFDI_BLL
    {
        public int InsertReceptorCFDI_OBJ(ReceptorCFDI_OBJ rOBJ)
        {
            ReceptorCFDI_DAL rCFDI_DAL = new ReceptorCFDI_DAL();
            return rCFDI_DAL.InsertReceptorCFDI_OBJ(rOBJ);
        }
    }
}
