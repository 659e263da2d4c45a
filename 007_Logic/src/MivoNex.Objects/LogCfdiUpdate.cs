/*
 * Holds one record of a CFDI update: who made it, when, the invoice id, the previous and new
 * invoice numbers and UUIDs, and the uploaded XML. The fields start at -1, empty strings or null
 * as "not set" values. DateOfUpdate turns null and DateTime.MinValue into each other in both
 * directions.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public class LogCfdiUpdate
    {
        /// <summary>
        /// -1 marks an id that has not been assigned. The same convention is used for idFactura.
        /// </summary>
        protected int idLogCfdiUpdate = -1;
        protected string login = string.Empty;
        protected DateTime? dateOfUpdate=null;
        protected int idFactura=-1;
        protected string previousInvoiceNumber=string.Empty;
        protected string newInvoiceNumber=string.Empty;
        protected string previousUUID=string.Empty;
        protected string newUUID=string.Empty;
        protected string xMLUploaded=string.Empty;

        public int IdLogCfdiUpdate
        {
            get { return idLogCfdiUpdate; }
            set { idLogCfdiUpdate = value; }
        }
        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        public DateTime? DateOfUpdate
        {
            // Never returns null: an empty date comes back as DateTime.MinValue, which callers can
            // test instead of HasValue.
            get { if (!dateOfUpdate.HasValue) return DateTime.MinValue; else return dateOfUpdate; }
            // Storing DateTime.MinValue keeps null, so setting MinValue and reading it back gives
            // MinValue again, while the field itself stays empty. Any other value, including null,
            // is stored unchanged.
            set { DateTime? d = value; DateTime d2 = DateTime.MinValue; if (d != null && d.GetValueOrDefault() == d2) dateOfUpdate = null; else dateOfUpdate = value; }
        }

        public int IdFactura
        {
            get { return idFactura; }
            set { idFactura = value; }
        }

        public string PreviousUUID
        {
            get { return previousUUID; }
            set { previousUUID = value; }
        }

        public string NewUUID
        {
            get { return newUUID; }
            set { newUUID = value; }
        }

        public string XMLUploaded
        {
            get { return xMLUploaded; }
            set { xMLUploaded = value; }
        }

        public string PreviousInvoiceNumber
        {
            get { return previousInvoiceNumber; }
            set { previousInvoiceNumber = value; }
        }

        public string NewInvoiceNumber
        {
            get { return newInvoiceNumber; }
            set { newInvoiceNumber = value; }
        }
    }
}
