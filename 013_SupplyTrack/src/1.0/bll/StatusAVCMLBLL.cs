/*
 * Business-layer access to StatusAVCML records. It can insert a status, fetch one by id or by
 * code, and list statuses filtered by their active flag. Each call builds a fresh DAL and returns
 * its result unchanged.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class StatusAVCMLBLL : GenericBLL<StatusAVCML, StatusAVCMLDAL, int, StatusAVCML>
    {
        public StatusAVCMLBLL(LoginInfo li)
            : base(li)
        { }

        public int InsertStatusAVCML(StatusAVCML objStatusAVCML)
        {
            // Returns the DAL's integer result for the insert.
            StatusAVCMLDAL objDal = new StatusAVCMLDAL();
            return objDal.InsertStatusAVCML(objStatusAVCML);
        }

        public StatusAVCML SelectStatusAVCML(int IdStatusAVCML)
        {
            StatusAVCMLDAL objDal = new StatusAVCMLDAL();
            return objDal.SelectStatusAVCML(IdStatusAVCML);
        }

        /// <summary>
        /// Looks the status up by its code string, not by its numeric id.
        /// </summary>
        public StatusAVCML SelectStatusAVCMLByCode(string code)
        {
            StatusAVCMLDAL objDal = new StatusAVCMLDAL();
            return objDal.SelectStatusAVCMLByCode(code);
        }

        /// <summary>
        /// The flag is passed straight through, so false asks for the inactive statuses rather than
        /// all of them.
        /// </summary>
        public IList<StatusAVCML> SelectActiveStatusAVCML(bool active)
        {
            StatusAVCMLDAL objDal = new StatusAVCMLDAL();
            return objDal.SelectActiveStatusAVCML(active);
        }

    }
}
