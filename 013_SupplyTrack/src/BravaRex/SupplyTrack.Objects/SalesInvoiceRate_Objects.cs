/*
 * Carries one sales invoice rate record: a company, a decimal rate, optional start and end dates,
 * creation and modification stamps and the users behind them. Each property reads and writes its
 * own protected field with no checks. The two text properties at the end are kept apart from the
 * nullable dates.
 */
#region Using

using System;
using System.Xml.Serialization;

#endregion

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Marked serializable, so binary serialization copies the fields, including the private text
    /// fields.
    /// </summary>
    [Serializable]
    public class SalesInvoiceRate
    {
        #region Properties
        public int Id_SalesInvoiceRate
        {
            get { return id_SalesInvoiceRate; }
            set { id_SalesInvoiceRate = value; }
        }
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        public Decimal Rate
        {
            get { return rate; }
            set { rate = value; }
        }
        public DateTime? DateStart
        {
            get { return dateStart; }
            set { dateStart = value; }
        }
        public DateTime? DateEnd
        {
            get { return dateEnd; }
            set { dateEnd = value; }
        }
        public DateTime? DateCreated
        {
            get { return dateCreated; }
            set { dateCreated = value; }
        }
        public DateTime? ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }
        public string User
        {
            get { return user; }
            set { user = value; }
        }
        public string UserModify
        {
            get { return userModify; }
            set { userModify = value; }
        }

        #endregion

        #region VARIABLES
        /// <summary>
        /// Id, company and rate start at -1, so a new, untouched instance reads -1 for each of
        /// them.
        /// </summary>
        protected Int32 id_SalesInvoiceRate = -1;
        protected Int32 idCompany = -1;
        protected Decimal rate = -1;
        protected DateTime? dateStart;
        protected DateTime? dateEnd = null;
        protected DateTime? dateCreated;
        protected DateTime? modifiedDate;
        /// <summary>
        /// User names start as empty strings rather than null.
        /// </summary>
        protected String user = String.Empty;
        protected String userModify = String.Empty;
        #endregion

        /// <summary>
        /// These text fields are not derived from or synced with dateStart and dateEnd. Setting
        /// dateStart1 leaves DateStart unchanged, and setting DateStart leaves dateStart1
        /// unchanged.
        /// </summary>
        private string dateStartText;
        private string dateEndText;

        public string dateStart1
        {
            get { return dateStartText; }
            set { dateStartText = value; }
        }

        public string dateEnd1
        {
            get { return dateEndText; }
            set { dateEndText = value; }
        }
    }
}
