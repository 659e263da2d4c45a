/*
 * Stores and queries movement notice detail rows through iBATIS.NET mapped statements.
 * MovementNoticeDetail serves as both the entity and the finder type, so a partly filled detail
 * object acts as the query filter. The constructor names the statements for the inherited insert,
 * select, physical delete and update. The two extra queries fetch the shared mapper lazily before
 * running.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using System.Collections;
using System.Transactions;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MovementNoticeDetailDAL : GenericDAL<MovementNoticeDetail, Int32, MovementNoticeDetail>
    {
        public MovementNoticeDetailDAL()
            : base()
        {
            insertString = "InsertMovementNoticeDetail";            
            selectString = "SelectMovementNoticeDetailByIdMovementNotice";
            physicalDeleteObjectString = "DeleteMovementNoticeDetail";
            updateString = "UpdateMovementNoticeDetail";
        }

        public MovementNoticeDetail SelectMovementNoticeDetailFile(int id)
        {

            if (mapper == null)
                mapper = Mapper.Instance();
            // The cast result is null when no detail row matches the id.
            return (MovementNoticeDetail)mapper.QueryForObject("SelectMovementNoticeDetailFile", id);

        }

        /// <summary>
        /// The detail object passed in is itself the filter, so only its properties reach the
        /// statement.
        /// </summary>
        public IList<MovementNoticeDetail> SelectMovementNoticeDetailByReferenceNumber(MovementNoticeDetail objMovementNoticeDetail)
        {

            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MovementNoticeDetail>("SelectMovementNoticeDetailByReferenceNumber", objMovementNoticeDetail);

        }
    }
}
