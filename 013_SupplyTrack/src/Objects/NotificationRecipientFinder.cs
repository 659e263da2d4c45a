/*
 * Carries a set of identifiers, a code string and two flags as settable properties with no logic
 * or validation of their own. The nullable ids start as null, so "not given" can be told apart
 * from any number a caller sets. The three plain Int32 ids start at 0 and have no separate unset
 * state. Active is the one value given a non-default start, true.
 */
using System;

namespace SupplyTrack.Objects
{
    public class NotificationRecipientFinder
    {
        /// <summary>
        /// Active starts as true, so a new instance reports true unless a caller changes it.
        /// Because the type is Nullable&lt;bool&gt;, null is a third value, distinct from false.
        /// The field is protected, so a derived class can set it directly without going through the
        /// property.
        /// </summary>
        protected Nullable<bool> active = true;
        private Int32? _idCompany;
        private Int32? _idMilestoneConfig;
        private Int32? _idSupplierCustomer;
        /// <summary>
        /// These three ids are not nullable, so a fresh instance holds 0 in each, and a caller
        /// cannot mark them as unset with null.
        /// </summary>
        private Int32 _idNotificationRecipient;
        private Int32 _idNotificationTemplate;
        private Int32 _idDistributionList;
        private Int32? _idBusinessEvent;
        private Int32? _idCause;
        private Int32? _idCauseFactor;
        /// <summary>
        /// Starts as null until a caller assigns a code.
        /// </summary>
        private String _senderTypeCode;
        /// <summary>
        /// Starts as false, the default for a Boolean field.
        /// </summary>
        private Boolean _onlyCustomizations;
        private Int32? _idMilestoneConfigCustom;

        public Nullable<bool> Active {
            get
            {
                return active;
            }
            set
            {
                active = value;
            }
        }
        public Int32? IdCompany
        {
            get { return _idCompany; }
            set { _idCompany = value; }
        }
        public Int32? IdMilestoneConfig
        {
            get { return _idMilestoneConfig; }
            set { _idMilestoneConfig = value; }
        }
        public Int32? IdSupplierCustomer
        {
            get { return _idSupplierCustomer; }
            set { _idSupplierCustomer = value; }
        }
        public Int32 IdNotificationRecipient
        {
            get { return _idNotificationRecipient; }
            set { _idNotificationRecipient = value; }
        }
        public Int32 IdNotificationTemplate
        {
            get { return _idNotificationTemplate; }
            set { _idNotificationTemplate = value; }
        }
        public Int32 IdDistributionList
        {
            get { return _idDistributionList; }
            set { _idDistributionList = value; }
        }
        public Int32? IdBusinessEvent
        {
            get { return _idBusinessEvent; }
            set { _idBusinessEvent = value; }
        }
        public Int32? IdCause
        {
            get { return _idCause; }
            set { _idCause = value; }
        }
        public Int32? IdCauseFactor
        {
            get { return _idCauseFactor; }
            set { _idCauseFactor = value; }
        }
        public String SenderTypeCode
        {
            get { return _senderTypeCode; }
            set { _senderTypeCode = value; }
        }
        public Int32? IdMilestoneConfigCustom
        {
            get { return _idMilestoneConfigCustom; }
            set { _idMilestoneConfigCustom = value; }
        }
        public Boolean OnlyCustomizations
        {
            get { return _onlyCustomizations; }
            set { _onlyCustomizations = value; }
        }
    }
}
