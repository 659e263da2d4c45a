/*
 * Business layer for movement notice details: on top of the operations inherited from GenericBLL,
 * it formats one detail as a 2110 text record and forwards a reference-number search to the DAL.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Text;

namespace SupplyTrack.BLL
{
    public class MovementNoticeDetailBLL : GenericBLL<MovementNoticeDetail, MovementNoticeDetailDAL, int, MovementNoticeDetail>
    {
        public MovementNoticeDetailBLL(LoginInfo li) : base(li) { }
        /// <summary>
        /// Loads the detail, then its parent notice by IdMovementNotice, and writes 2110, RFC,
        /// Folio, Sequence, Parte, UMC, Quantity and DollarValue with a pipe after each field, so
        /// the record ends in '|'. A null RFCOrigen throws at the length check.
        /// </summary>
        public string GetDataForRegister2110(int IdMovementNoticeDetail)
        {
            StringBuilder render = new StringBuilder();
            MovementNoticeDAL m_noticeDAL = new MovementNoticeDAL();
            MovementNoticeDetailDAL m_noticeDetailDAL = new MovementNoticeDetailDAL();

            MovementNoticeDetail notice = m_noticeDetailDAL.SelectMovementNoticeDetailFile(IdMovementNoticeDetail);

            MovementNotice mn = m_noticeDAL.SelectMovementForFile(notice.IdMovementNotice);

            render.Append("2110").Append("|");
            // An RFC longer than 13 characters is cut to its first 13, and the cut value is
            // written back onto the loaded notice object.
            if (mn.RFCOrigen.Length > 13) mn.RFCOrigen = mn.RFCOrigen.Substring(0, 13);
            render.Append((mn.RFCOrigen)).Append("|");
            render.Append(mn.Folio).Append("|");
            render.Append(notice.Sequence.ToString()).Append("|");
            render.Append(notice.Parte).Append("|");
            render.Append(notice.UMC).Append("|");
            render.Append(notice.Quantity.ToString()).Append("|");
            render.Append(notice.DollarValue.ToString()).Append("|");

            return render.ToString();
        }
        public IList<MovementNoticeDetail> SelectMovementNoticeDetailByReferenceNumber(MovementNoticeDetail objMovementNoticeDetail)
        {
            MovementNoticeDetailDAL mdl = new MovementNoticeDetailDAL();
            return mdl.SelectMovementNoticeDetailByReferenceNumber(objMovementNoticeDetail);
        }
    }
}
