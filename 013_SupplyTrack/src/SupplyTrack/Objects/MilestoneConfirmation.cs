/*
 * Serializable data holder for one confirmation record: integer ids, a string id, a status enum, a
 * created date, optional cause and source ids, an active flag and an optional last reminder date.
 * Each property reads and writes its backing field directly, with no checks. StatusString is the
 * only derived member: it maps Status to and from the names of the MilestoneConfirmationStatus
 * members.
 */
using System;
using System.Xml.Serialization;
using SupplyTrack.Enums;

namespace SupplyTrack.Objects
{
    [Serializable()]
    public class MilestoneConfirmation
    {
        #region Variable Definition

        protected int _IdMilestoneConfirmation;
        protected string _GuidMilestoneConfirmation;
        protected int _IdMilestoneConfig;
        protected int _IdDocumentReference;
        protected MilestoneConfirmationStatus _Status;
        protected string statusString = string.Empty;

        /// <summary>
        /// CreatedDate starts at DateTime.MinValue, so a record whose date was never assigned can
        /// be told apart by comparing with MinValue.
        /// </summary>
        protected DateTime _CreatedDate = DateTime.MinValue;
        /// <summary>
        /// IdCause and IdSourceMilestone are nullable and start as null, unlike the plain int ids,
        /// which start at 0.
        /// </summary>
        protected Nullable<int> _IdCause;
        protected bool _Active;
        protected Nullable<int> _IdSourceMilestone;
        protected DateTime? lastReminderDate;

        #endregion
        
        #region Properties

        public int IdMilestoneConfirmation
        {
            get { return this._IdMilestoneConfirmation; }
            set { this._IdMilestoneConfirmation = value; }
        }

        public string GuidMilestoneConfirmation
        {
            get { return this._GuidMilestoneConfirmation; }
            set { this._GuidMilestoneConfirmation = value; }
        }

        public int IdMilestoneConfig
        {
            get { return this._IdMilestoneConfig; }
            set { this._IdMilestoneConfig = value; }
        }

        public int IdDocumentReference
        {
            get { return this._IdDocumentReference; }
            set { this._IdDocumentReference = value; }
        }

        public MilestoneConfirmationStatus Status
        {
            get { return this._Status; }
            set { this._Status = value; }
        }

        public string StatusString
        {
            get { return this.Status.ToString(); }
            set
            {
                // Enum.Parse is case-sensitive here. An unknown name throws ArgumentException and
                // null throws ArgumentNullException, and in both cases Status is left unchanged. A
                // numeric string such as "1" is also accepted and maps to that enum value.
                this.Status = (MilestoneConfirmationStatus)Enum.Parse(typeof(MilestoneConfirmationStatus), value);
                this.statusString = this.Status.ToString();
            }
        }

        public Nullable<int> IdCause
        {
            get { return this._IdCause; }
            set { this._IdCause = value; }
        }

        public DateTime CreatedDate
        {
            get { return this._CreatedDate; }
            set { this._CreatedDate = value; }
        }


        public bool Active
        {
            get { return this._Active; }
            set { this._Active = value; }
        }

        public Nullable<int> IdSourceMilestone
        {
            get { return this._IdSourceMilestone; }
            set { this._IdSourceMilestone = value; }
        }

        /// <summary>
        /// Stays null until a reminder date is assigned.
        /// </summary>
        public DateTime? LastReminderDate { get => lastReminderDate; set => lastReminderDate = value; }
        #endregion
    }
}
