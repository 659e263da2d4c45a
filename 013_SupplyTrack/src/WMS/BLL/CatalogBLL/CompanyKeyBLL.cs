/*
 * Thin business-layer wrapper over CompanyKeyDAL. Each method creates a new data-layer object,
 * hands its integer id straight through and returns the DAL's result unchanged. Unlike the catalog
 * classes, it takes no LoginInfo and keeps no state, so calls share nothing.
 */
namespace SupplyTrack.BLL
{
    public class CompanyKeyBLL
    {

        public System.Collections.Generic.IList<SupplyTrack.Objects.CompanyKey> SelectFielFromAALikeCompanyKey(int IdPrepedimento)
        {
            SupplyTrack.DAL.CompanyKeyDAL oDAL = new SupplyTrack.DAL.CompanyKeyDAL();
            return oDAL.SelectFielFromAALikeCompanyKey(IdPrepedimento);
        }

        public string GetRFCAA(int IdPrepedimento)
        {
            SupplyTrack.DAL.CompanyKeyDAL oDAL = new SupplyTrack.DAL.CompanyKeyDAL();
            return oDAL.GetRFCAA(IdPrepedimento);
        }
        public System.Collections.Generic.IList<SupplyTrack.Objects.CompanyKey> SelectFielFromMOVLikeCompanyKey(int IdNManifestacionValor)
        {
            SupplyTrack.DAL.CompanyKeyDAL oDAL = new SupplyTrack.DAL.CompanyKeyDAL();
            return oDAL.SelectFielFromMOVLikeCompanyKey(IdNManifestacionValor);
        }
    }
}
