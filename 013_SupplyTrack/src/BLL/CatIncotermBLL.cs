/*
 * Business-layer access to the incoterm catalog, inheriting the generic catalog CRUD and adding a
 * lookup for the "not apply" incoterm ID.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class CatIncotermBLL : GenericCatalogBLL<CatIncoterm, CatIncotermDAL, int, CatalogFinder>
    {
        public CatIncotermBLL(LoginInfo info)
            : base(info)
        {
        }       


        /// <summary>
        ///  Selecciona el ID del incoterm not apply
        /// </summary>
        /// <returns>id</returns>
        public int SelectIncotermNotApply()
        {
            // Calls the data layer directly, outside the transaction handling used by the
            // inherited CRUD methods.
            CatIncotermDAL d = new CatIncotermDAL();
            return d.SelectIncotermNotApply();
        }

    }
}
