/*
 * Records one file generated for a movement-notice location, with its file name, send time and an
 * error flag, as plain properties.
 */
using System;
using System.Web;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Each property stores and returns its value unchanged, with no checks.
    /// </summary>
    public class RelatedFileMovementNoticeLocation
    {
        private int idRelatedFileMovementNoticeLocation;
        private int idMovementNoticeLocation;
        private string fileNameGenerated;
        /// <summary>
        /// When unassigned, sendDate is DateTime.MinValue and error is false; the ids default to 0
        /// and the file name to null.
        /// </summary>
        private DateTime sendDate;
        private bool error;

        public int IdRelatedFileMovementNoticeLocation
        {
            set { this.idRelatedFileMovementNoticeLocation = value; }
            get { return this.idRelatedFileMovementNoticeLocation; }
        }

        public int IdMovementNoticeLocation
        {
            set { this.idMovementNoticeLocation = value; }
            get { return this.idMovementNoticeLocation; }
        }

        public string FileNameGenerated
        {
            set { this.fileNameGenerated = value; }
            get { return this.fileNameGenerated; }
        }

        public DateTime SendDate
        {
            set { this.sendDate = value; }
            get { return this.sendDate; }
        }

        public bool Error
        {
            set { this.error = value; }
            get { return this.error; }
        }
    }
}
