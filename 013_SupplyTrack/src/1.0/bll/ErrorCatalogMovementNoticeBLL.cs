/*
 * Business-layer access to ErrorCatalogMovementNotice records. On top of the inherited generic
 * operations, it adds one lookup that gives the caller's sample object to a new DAL and returns
 * the single record the DAL produces.
 */
using System;
using System.Data.SqlClient;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ErrorCatalogMovementNoticeBLL : GenericBLL<ErrorCatalogMovementNotice, ErrorCatalogMovementNoticeDAL, System.Int32, ErrorCatalogMovementNotice>
    {

        public ErrorCatalogMovementNoticeBLL(LoginInfo li) : base(li)
        {
        }

        public ErrorCatalogMovementNotice SelectErrorCatalogMovementNotice(ErrorCatalogMovementNotice obj)
        {
            // A new DAL is built for each call rather than kept as a field, so nothing is shared
            // between calls.
            ErrorCatalogMovementNoticeDAL dal = new ErrorCatalogMovementNoticeDAL();
            return dal.SelectErrorCatalogMovementNotice(obj);
        }
    }
}
