/*
 * Business layer for movement notice number patterns. Two methods pass a pattern straight to the
 * data layer, one for an existence check and one for a lookup. The third works out the next folio:
 * it asks MovementNoticeBLL for the highest folio already used under the pattern's company and
 * prefix, then compares that with the pattern's initial value.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class MovementNoticeNumberPatternBLL : GenericBLL<MovementNoticeNumberPattern, MovementNoticeNumberPatternDAL, int, MovementNoticeNumberPattern>
    {
        private MovementNoticeNumberPatternDAL objMovementNoticeNumberPatternDAL = new MovementNoticeNumberPatternDAL();

        public MovementNoticeNumberPatternBLL(LoginInfo li)
            : base(li)
        {
        }

        public bool ExistMovementNumberCompany(MovementNoticeNumberPattern obj)
        {
            return objMovementNoticeNumberPatternDAL.ExistMovementNumberCompany(obj);
        }

        public MovementNoticeNumberPattern SelectMovemenNoticePatterNumber(MovementNoticeNumberPattern obj)
        {
            return objMovementNoticeNumberPatternDAL.SelectMovementNoticeNumberPattern(obj);
        }

        /// <summary>
        /// Get the next folio consecutive based on MovementNoticeNumberPattern 
        /// </summary>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public long NextMovementNoticeNumberPattern(MovementNoticeNumberPattern pattern)
        {

            MovementNoticeBLL bll = new MovementNoticeBLL(li);
            try
            {
                // Example: with InitialValue 100, a highest folio of 120 gives 121, while a
                // highest folio of 57 gives 100.
                int FolioConsecutive = bll.SelectMaxFolioConsecutiveByIdCompanyPrefix(pattern);
                
                if(FolioConsecutive >= pattern.InitialValue)
                    {
                        return FolioConsecutive + 1;   
                    }
                    if (pattern.InitialValue >= 0)
                        return pattern.InitialValue;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception, and only the original message text
                // is carried into the new message.
                throw new Exception("Error - Tier:DAL; Location:MovementNoticeBLL; Class:"
                        + "MovementNoticeDAL; Method:NextMovementNoticeNumberPattern; " + ex.Message);
            }
            // Reached only when the highest folio is below a negative InitialValue.
            return 1;
        }
    }


}
