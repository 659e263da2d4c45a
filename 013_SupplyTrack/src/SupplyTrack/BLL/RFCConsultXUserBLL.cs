using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using System.Collections;

namespace SupplyTrack.BLL
{
    public class RFCConsultXUserBLL : GenericBLL<RFCConsultXUser, RFCConsultXUserDAL, int, RFCConsultXUser>
    {
        private RFCConsultXUserDAL objRFCConsultXUserDAL = new RFCConsultXUserDAL();

        public RFCConsultXUserBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Deletes the RFC Consult By ID
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void DeleteRFCConsultXUserByID(int id)
        {
            objRFCConsultXUserDAL.DeleteRFCConsultXUserByID(id);
        }

        /// <summary>
        /// Selects all the RFCConsult and returns a list of <see cref="RFCConsultXUser"/> 
        /// </summary>
        /// <returns></returns>
        public IList<RFCConsultXUser> SelectRFCConsult(int idCompany)
        {
            return objRFCConsultXUserDAL.SelectRFCConsult(idCompany);
        }

        /// <summary>
        /// Updatest the RFC Consult
        /// </summary>
        /// <param name="objRFC">The object RFC.</param>
        public void UpdateRFCConsult(RFCConsultXUser objRFC)
        {
            objRFCConsultXUserDAL.UpdateRFCConsult(objRFC);
        }

        /// <summary>
        /// Inserts the RFC Consult.
        /// </summary>
        /// <param name="objRFC">The object RFC.</param>
        /// <returns></returns>
        public int InsertRFCConsult(RFCConsultXUser objRFC)
        {
            return objRFCConsultXUserDAL.InsertRFCConsult(objRFC);
        }

        /// <summary>
        /// Selects the RFC Consult By Id.
        /// </summary>
        /// <param name="IdRFCConsult">The id RFC Consult.</param>
        /// <returns></returns>
        public RFCConsultXUser SelectRFCConsultById(int IdRFCConsult)
        {
            return objRFCConsultXUserDAL.SelectRFCConsultById(IdRFCConsult);
        }

        /// <summary>
        /// Search RFC Consult by the RFC Consult inserted
        /// </summary>
        /// <param name="obj">The object RFC Consult.</param>
        /// <returns></returns>
        public IList<RFCConsultXUser> SearchRFCConsultXUser(RFCConsultXUser obj)
        {
            return objRFCConsultXUserDAL.SearchRFCConsultXUser(obj);
        }

        /// <summary>
        /// Selects the RFC Consult Active.
        /// </summary>
        /// <param name="idCompany">The id company.</param>
        /// <returns></returns>
        public IList<RFCConsultXUser> SelectRFCConsultActive(int idCompany)
        {
            return objRFCConsultXUserDAL.SelectRFCConsultActive(idCompany);
        }
    }
}
