/*
 * Records the file generated for a movement notice location and removes those records.
 * GenerateRelatedFileMovementNoticeLocation builds a record stamped with the current time and with
 * Error set to false. It then inserts or updates that record through the generic base, depending
 * on whether the DAL finds a match. DeleteRelatedFileMovementNotice selects records by movement
 * notice location and physically deletes each one.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class RelatedFileMovementNoticeLocationBLL : GenericBLL<RelatedFileMovementNoticeLocation, RelatedFileMovementNoticeLocationDAL, int, RelatedFileMovementNoticeLocation>
    {

        public RelatedFileMovementNoticeLocationBLL(LoginInfo li)
            : base(li)
        {

        }

        public int GenerateRelatedFileMovementNoticeLocation(int IdMovementNoticeLocation, string fileName)
        {
            RelatedFileMovementNoticeLocation objRelatedFileMNL = new RelatedFileMovementNoticeLocation();
            objRelatedFileMNL.IdMovementNoticeLocation = IdMovementNoticeLocation;
            objRelatedFileMNL.FileNameGenerated = fileName;
            objRelatedFileMNL.SendDate = DateTime.Now;
            objRelatedFileMNL.Error = false;
            RelatedFileMovementNoticeLocationDAL objRelatedFileMNLDAL = new RelatedFileMovementNoticeLocationDAL();
            // The DAL returns 0 when no matching record exists and otherwise returns the existing
            // identifier, which is copied onto the object so that Update targets that row.
            int exists = objRelatedFileMNLDAL.ExistsRelatedFileMNL(objRelatedFileMNL);
            if (exists == 0)
            { Insert(objRelatedFileMNL); }
            else
            {
                objRelatedFileMNL.IdRelatedFileMovementNoticeLocation = exists;
                Update(objRelatedFileMNL);        
            }
            return objRelatedFileMNL.IdRelatedFileMovementNoticeLocation;
        }

        public void DeleteRelatedFileMovementNotice(int IdMovementNoticeLocation)
        {
            RelatedFileMovementNoticeLocation obj = new RelatedFileMovementNoticeLocation();
            obj.IdMovementNoticeLocation = IdMovementNoticeLocation;
            System.Collections.Generic.IList<RelatedFileMovementNoticeLocation> lObj = Select(obj);
            // An empty result deletes nothing; each returned record is removed by its own
            // identifier.
            foreach (RelatedFileMovementNoticeLocation relatedFileMovementNoticeLocationObject in lObj)
            {
                PhysicalDelete(relatedFileMovementNoticeLocationObject.IdRelatedFileMovementNoticeLocation);
            }  
        }

    }
}
