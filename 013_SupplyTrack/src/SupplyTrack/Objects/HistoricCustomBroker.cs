/*
 * Records one custom broker value for an IdParteProveedor, with an optional expiration date and
 * the date of the change. Until set, the id is -1, the broker is an empty string, the expiration
 * is null, and ModifiedDate is DateTime.MinValue.
 */
using System;

namespace SupplyTrack.Objects
{
    public class HistoricCustomBroker
    {
        public int IdParteProveedor
        {
            get
            {
                // The property reads and writes the field idPartePrvoeedor, spelled as it stands.
                return idPartePrvoeedor;
            }

            set
            {
                idPartePrvoeedor = value;
            }
        }

        public string CustomBroker
        {
            get
            {
                return customBroker;
            }

            set
            {
                customBroker = value;
            }
        }

        public DateTime? CustomBrokerExpiration
        {
            get
            {
                return customBrokerExpiration;
            }

            set
            {
                customBrokerExpiration = value;
            }
        }

        public DateTime ModifiedDate
        {
            get
            {
                return modifiedDate;
            }

            set
            {
                modifiedDate = value;
            }
        }

        #region Original properties

        protected int idPartePrvoeedor = -1;
        protected string customBroker = String.Empty;
        protected DateTime? customBrokerExpiration = null;
        protected DateTime modifiedDate;

        #endregion
    }
}
