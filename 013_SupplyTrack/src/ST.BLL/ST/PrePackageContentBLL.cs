/*
 * Wraps PrePackageContentDAL calls for the generic business layer. Each method creates a fresh DAL
 * and gives it the inherited mapper, so the query runs through the BLL's session. The replicate
 * and copy methods pack their ids into a PrePackageContent and open no transaction. The grid
 * select wraps its query in a begin/commit pair and rolls back on failure.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;



namespace SupplyTrack.BLL
{
    public class PrePackageContentBLL : GenericBLL<PrePackageContent, PrePackageContentDAL, int, PrePackageContentFinder>
    {
        public PrePackageContentBLL(LoginInfo info)
            : base(info)
        { }

        public void ReplicatePackageContent(int idBlPackage, int idPreBlPackage)
        {
            PrePackageContentDAL dal = new PrePackageContentDAL();
            dal.Map = mapper;
            // Only the ids are set, because the DAL uses this object only to carry parameters.
            PrePackageContent pc = new PrePackageContent();
            pc.IdBLPackage = idBlPackage;
            pc.IdPreBLPackage = idPreBlPackage;
            dal.ReplicatePackageContent(pc);
        }

        public void CopyPackageContent(int idBLPackage)
        {
            PrePackageContentDAL dal = new PrePackageContentDAL();
            dal.Map = mapper;
            PrePackageContent pc = new PrePackageContent();
            pc.IdBLPackage = idBLPackage;
            dal.CopyPackageContent(pc);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public IList<PrePackageContent> SelectPrePackageContentGrid(PrePackageContentFinder param)
        {
            PrePackageContentDAL dal = new PrePackageContentDAL();
            dal.Map = mapper;
            IList<PrePackageContent> list = null;


            try
            {
                mapper.BeginTransaction();


                list = dal.SelectPrePackageContentGrid(param);
                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException ex)
            {
                // Rollback runs only when IsSessionStarted is true. A SupplyTrackException is
                // rethrown as it is.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Any other exception is wrapped with the connection, the user's login and the
                // current request URL. This needs HttpContext.Current to be present.
                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }
    }
}
