/*
 * Plain pass-through to one PartsFeedConfigFTPDAL held in a protected field, created with the
 * instance and reused by every call. It covers select by IdEntidad, insert, update, delete and a
 * list of integer ids. No mapper is set and no exceptions are caught.
 */
using System.Collections.Generic;

using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class PartsFeedConfigFTPBLL
    {
        protected PartsFeedConfigFTPDAL DAL = new PartsFeedConfigFTPDAL();

        public PartsFeedConfigFTP SelectPartsFeedConfigFTPByIdEntidad(int IdEntidad)
        {
            return DAL.SelectPartsFeedConfigFTPByIdEntidad(IdEntidad);
        }

        public void InsertPartsFeedConfigFTP(PartsFeedConfigFTP obj)
        {
            DAL.InsertPartsFeedConfigFTP(obj);
        }

        public void UpdatePartsFeedConfigFTP(PartsFeedConfigFTP obj)
        {
            DAL.UpdatePartsFeedConfigFTP(obj);
        }

        public void DeletePartsFeedConfigFTP(int IdPartsFeedConfigFTP)
        {
            DAL.DeletePartsFeedConfigFTP(IdPartsFeedConfigFTP);
        }

        /// <summary>
        /// Returns the DAL's list of integer ids unchanged.
        /// </summary>
        public IList<int> SelectCompaniesWithPartsFeedConfigFTP()
        {
            return DAL.SelectCompaniesWithPartsFeedConfigFTP();
        }
    }
}
