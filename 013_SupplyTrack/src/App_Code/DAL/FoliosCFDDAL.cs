/*
 * Runs three named FoliosCFD statements through the data mapper, with a FoliosCFD object itself
 * acting as the statement parameter.
 */
using System.Collections.Generic;
using System.Web;

using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

using IBatisNet.DataMapper;
using System.Web.SessionState;

namespace SupplyTrack.DAL
{
    public class FoliosCFDDAL : GenericDAL<SupplyTrack.Objects.FoliosCFD, int, SupplyTrack.Objects.FoliosCFD>
    {
        #region Métodos
        public int InsertObjectFolios(SupplyTrack.Objects.FoliosCFD obj)
        {
            // The local variable starts null, so the check always passes and Mapper.Instance() is
            // used on every call instead of the inherited field.
            ISqlMapper mapper = null;
            if (mapper == null) mapper = Mapper.Instance();
            // The unboxing cast needs the insert to yield an int; a null or another type throws.
            int _id = (int)mapper.Insert("InsertObjectFolios", obj);
            return _id;
        }
        public IList<SupplyTrack.Objects.FoliosCFD> SelectFoliosCFD(SupplyTrack.Objects.FoliosCFD obj)
        {
            ISqlMapper mapper = null;
            if (mapper == null) mapper = Mapper.Instance();
            IList<SupplyTrack.Objects.FoliosCFD> objList = mapper.QueryForList<SupplyTrack.Objects.FoliosCFD>("SelectFoliosCFD", obj);
            return objList;
        }

        public IList<SupplyTrack.Objects.FoliosCFD> SelectFoliosBySupplier(SupplyTrack.Objects.FoliosCFD param)
        {
            // Uses the inherited mapper field, set on the first call and reused afterwards.
            if (mapper == null) mapper = Mapper.Instance();
            IList<SupplyTrack.Objects.FoliosCFD> lstReturn = mapper.QueryForList<SupplyTrack.Objects.FoliosCFD>("SelectFoliosBySupplier", param);
            return lstReturn;
        }
        #endregion
    }

}
