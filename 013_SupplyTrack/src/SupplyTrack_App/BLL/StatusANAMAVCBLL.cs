/*
 * Stores and reads ANAM status records for AVC messages. Each call creates a fresh data-access
 * object and returns its result without checks or error handling.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;

namespace SupplyTrack.BLL
{
    public class StatusANAMAVCBLL : GenericBLL<AVCStatusANAM, StatusANAMAVCDAL, int, AVCStatusANAM>
    {
        public StatusANAMAVCBLL(LoginInfo li)
            : base(li)
        {
        }

        public int InsertStatusANAMAVC(AVCStatusANAM objStatusANAMAVC)
        {
            StatusANAMAVCDAL DAL = new StatusANAMAVCDAL();
            int result = DAL.InsertStatusANAMAVC(objStatusANAMAVC);
            return result;     


        }

        public AVCStatusANAM SelectStatusANAMAVC(int IdMessageAVC)
        {
            StatusANAMAVCDAL DAL = new StatusANAMAVCDAL();
            return DAL.SelectStatusANAMAVC(IdMessageAVC);
        }

        /// <summary>
        /// Keyed by the AVC id rather than a message id, so it returns a list instead of one
        /// record.
        /// </summary>
        public IList<AVCStatusANAM> SelectStatusANAMAVCByAVC(int IdAVC)
        {
            StatusANAMAVCDAL DAL = new StatusANAMAVCDAL();
            return DAL.SelectStatusANAMAVCByAVC(IdAVC);
        
        }
    }
}
