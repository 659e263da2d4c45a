/*
 * Inserts a MaterialRejection through MaterialRejectionDAL on this BLL's mapper. A transaction is
 * begun and committed only when no session is already open, so the insert can also join a caller's
 * session.
 */
using System;
using System.ComponentModel;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class MaterialRejectionBLL : GenericBLL<MaterialRejection, MaterialRejectionDAL, int, MaterialRejection>
    {
        public MaterialRejectionBLL(LoginInfo info) :
            base(info)
        {
        }

        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int Insert(MaterialRejection rejection)
        {
            MaterialRejectionDAL rejectionDAL = new MaterialRejectionDAL();
            // Shares the BLL mapper so the DAL insert runs in the same session, including one a
            // caller already started.
            rejectionDAL.Map = mapper;
            int id = -1;
            bool sessionStarted = false;

            try
            {
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    sessionStarted = true;
                }
                id = rejectionDAL.Insert(rejection);

                //Commit transaction
                if (sessionStarted)
                    mapper.CommitTransaction();

                return id;
            }
            catch (Exception ex)
            {
                // Rolls back whenever a session is open, including one the caller began, then
                // rethrows the exception.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }
    }
}
