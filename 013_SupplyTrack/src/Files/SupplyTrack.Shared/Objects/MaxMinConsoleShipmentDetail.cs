/*
 * Serializable holder for one shipment line of the max/min console, combining quantities from a
 * max/min event with the BL and invoice tied to it. Every field has a "not set" default:
 * quantities 0, ids -1, strings empty and the BL shipment date null, and the properties pass
 * values through without checks or conversion.
 */
using System;
namespace SupplyTrack.Objects
{
    [Serializable]
    public class MaxMinConsoleShipmentDetail : Generic
    {
        #region Atributes
        protected decimal requiredQty = 0; // Monto total Requerido para el ultimo evento
        /// <summary>
        /// Package quantity kept alongside the required and confirmed quantities; no member derives
        /// one from another.
        /// </summary>
        protected decimal packageQty = 0;
        protected decimal confirmedQty = 0; // Monto confirmado hasta la fecha			
        /// <summary>
        /// -1 marks a line with no BL; WayBillNumber, BLShipmentDate and BLShipmentQty then keep
        /// their empty, null and 0 defaults unless set.
        /// </summary>
        protected int idBL = -1;
        protected string wayBillNumber = string.Empty;
        protected DateTime? blShipmentDate = null;
        protected decimal blShipmentQty = 0;
        /// <summary>
        /// -1 marks a line with no invoice, with InvoiceNumber left empty.
        /// </summary>
        protected int idInvoice = -1;
        protected string invoiceNumber = string.Empty;
        /// <summary>
        /// -1 until the line is tied to a max/min event.
        /// </summary>
        protected int idMaxMinEvent = -1;
        #endregion

        #region Propierties

        public int IdMaxMinEvent
        {
            get
            {
                return idMaxMinEvent;
            }
            set
            {
                idMaxMinEvent = value;
            }
        }
        public string InvoiceNumber
        {
            get
            {
                return invoiceNumber;
            }
            set
            {
                invoiceNumber = value;
            }
        }

        public int IdInvoice
        {
            get
            {
                return idInvoice;
            }
            set
            {
                idInvoice = value;
            }
        }

        public decimal BLShipmentQty
        {
            get
            {
                return blShipmentQty;
            }
            set
            {
                blShipmentQty = value;
            }
        }

        /// <summary>
        /// Returned as stored, so unlike the finder and config classes a missing date reads as
        /// null, not DateTime.MinValue.
        /// </summary>
        public DateTime? BLShipmentDate
        {
            get
            {
                return blShipmentDate;
            }
            set
            {
                blShipmentDate = value;
            }
        }
        
        public string WayBillNumber
        {
            get
            {
                return wayBillNumber;
            }
            set
            {
                wayBillNumber = value;
            }
        }

        public int IdBL
        {
            get
            {
                return idBL;
            }
            set
            {
                idBL = value;
            }
        }

        public decimal ConfirmedQty
        {
            get
            {
                return confirmedQty;
            }
            set
            {
                confirmedQty = value;
            }
        }

        public decimal RequiredQty
        {
            get
            {
                return requiredQty;
            }
            set
            {
                requiredQty = value;
            }
        }

        public decimal PackageQty
        {
            get
            {
                return packageQty;
            }
            set
            {
                packageQty = value;
            }
        }
        #endregion
    }
}
