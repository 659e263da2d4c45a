/*
 * Cause factor lookups. The constructor sets the inherited select statement names, and Select(id,
 * culture) wraps the inherited finder-based Select.
 */
using System.Web;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

/// <summary>
/// Summary description for CauseFactorDAL
/// </summary>
/// 

namespace SupplyTrack.DAL
{
    public class CauseFactorDAL : GenericDAL<CauseFactor, int, CauseFactor>
    {
        public CauseFactorDAL()
        {
            selectString = "SelectCauseFactor";
            selectObjectString = "SelectCauseFactorObject";
        }

        public CauseFactor Select(int id, string Culture)
        {
            // Returns the first row of the finder query, so at least one match for the id and
            // culture is expected.
            CauseFactor Finder = new CauseFactor();
            Finder.IdCauseFactor = id;
            Finder.Culture = Culture;            
            return Select(Finder)[0];
        }
    }
}
