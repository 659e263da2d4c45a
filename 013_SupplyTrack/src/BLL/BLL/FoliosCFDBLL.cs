/*
 * Business-layer access to folio records: each method creates a new FoliosCFDDAL and passes its
 * argument straight through. The supplier lookup is the only one that reshapes the DAL result,
 * turning a list into one record or null.
 */
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using System.Web;

namespace SupplyTrack.BLL
{
    public class FoliosCFDBLL
    {
        public int InsertObjectFolios(FoliosCFD obj)
        {
            FoliosCFDDAL dal = new FoliosCFDDAL();
            return dal.InsertObjectFolios(obj);
        }

        public IList<FoliosCFD> SelectFoliosCFD(FoliosCFD obj)
        {
            FoliosCFDDAL dal = new FoliosCFDDAL();
            return dal.SelectFoliosCFD(obj);
        }

        public FoliosCFD SelectFoliosBySupplier(FoliosCFD param)
        {            
            FoliosCFDDAL dal = new FoliosCFDDAL();
            IList<FoliosCFD> objList = dal.SelectFoliosBySupplier(param);

            // Only the first row is kept when several match, and an empty list gives null, so
            // callers must check for null.
            if (objList.Count > 0)            
                return objList[0];            
            else         
                return null;            
        }
    }
}
