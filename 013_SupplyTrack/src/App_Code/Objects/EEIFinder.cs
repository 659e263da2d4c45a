/*
 * Carries search criteria for EEI queries: an EEI id, a company id and three reference-number
 * strings. Ints start at -1 and strings at string.Empty, so an untouched finder passes those
 * values for every criterion. How a statement treats them is decided by its mapping, not here.
 */
using System.Web;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
    public class EEIFinder
    {
        #region Campos

        private int idEEI = -1;
        private int idCompany = -1;
        private string shipmentReferenceNumber = string.Empty;
        private string internalTransactionNumber = string.Empty;
        private string entryNumber = string.Empty;
        
        #endregion

        #region Propiedades

        public int IdEEI
        {
            get { return idEEI; }
            set { idEEI = value; }
        }

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        /// <summary>
        /// Reference strings are passed on as given, with no trimming or change of case.
        /// </summary>
        public string ShipmentReferenceNumber
        {
            get { return shipmentReferenceNumber; }
            set { shipmentReferenceNumber = value; }
        }

        public string InternalTransactionNumber
        {
            get { return internalTransactionNumber; }
            set { internalTransactionNumber = value; }
        }

        public string EntryNumber
        {
            get { return entryNumber; }
            set { entryNumber = value; }
        }
        #endregion
    }
}
