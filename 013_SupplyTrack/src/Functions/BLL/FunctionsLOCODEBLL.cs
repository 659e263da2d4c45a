/*
 * Business-layer access to FunctionsLOCODE records, built only on inherited GenericBLL behavior
 * and the caller's LoginInfo.
 */
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class FunctionsLOCODEBLL : GenericBLL<FunctionsLOCODE, FunctionsLOCODEDAL, int, FunctionsLocodeFinder>
    {

        public FunctionsLOCODEBLL(LoginInfo info)
            : base(info)
        {
        }
        
        
    }
}
