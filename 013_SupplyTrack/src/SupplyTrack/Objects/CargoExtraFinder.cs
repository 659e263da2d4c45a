/*
 * Holds search criteria for extra charges as settable properties. Integer ids default to -1, the
 * two nullable flags to null, the plain flags to false and the strings to empty, and these serve
 * as unset values. Culture is the only property that changes its input before storing it; every
 * other setter stores the value as given.
 */
using System;

namespace SupplyTrack.Objects
{
    public class CargoExtraFinder 
    {
        protected string culture = string.Empty;
        protected int idDocumentoTransporte = -1;
        protected int idCargoExtraDocumento = -1;
        protected int idPackingList = -1;
        protected int idServicio = -1;
        protected bool isNotSCMRelated = false;
        protected int idTabulador = -1;
        protected string transportType = string.Empty;
        /// <summary>
        /// Nullable, so null stays distinct from both true and false; the same holds for
        /// estimatedFleight below.
        /// </summary>
        protected Nullable<bool> createdFromQuotation = null;
        protected Nullable<bool> estimatedFleight = null;
        protected bool includeOtherChargesConcept = false;
        protected int idSCMInvoiceException = -1;

        public int IdSCMInvoiceException
        {
            get { return idSCMInvoiceException; }
            set { idSCMInvoiceException = value; }
        }

        public bool IncludeOtherChargesConcept
        {
            get { return includeOtherChargesConcept; }
            set { includeOtherChargesConcept = value; }
        }

        public Nullable<bool> EstimatedFleight
        {
            get { return estimatedFleight; }
            set { estimatedFleight = value; }
        }

        public Nullable<bool> CreatedFromQuotation
        {
            get { return createdFromQuotation; }
            set { createdFromQuotation = value; }
        }

        public string TransportType
        {
            get { return transportType; }
            set { transportType = value; }
        }	

        public int IdTabulador
        {
            get { return idTabulador; }
            set { idTabulador = value; }
        }

        public string Culture
        {
            get
            {
                return culture;
            }
            set
            {
                // Keeps only the first two characters, first upper-case and second lower-case. For
                // example, "es-MX" becomes "Es" and "EN" becomes "En". Input of one character or
                // an empty string gives an empty culture. A null value throws
                // NullReferenceException at value.Length.
                culture = value.Length > 1 ? value.Substring(0,1).ToUpper() + value.Substring(1, 1).ToLower() : string.Empty;
            }
        }

        public int IdDocumentoTransporte
        {
            get
            {
                return idDocumentoTransporte;
            }
            set
            {
                idDocumentoTransporte = value;
            }
        }

        public int IdCargoExtraDocumento
        {
            get
            {
                return idCargoExtraDocumento;
            }
            set
            {
                idCargoExtraDocumento = value;
            }
        }

        public int IdPackingList
        {
            get
            {
                return idPackingList;
            }
            set
            {
                idPackingList = value;
            }
        }

        public int IdServicio
        {
            get
            {
                return idServicio;
            }
            set
            {
                idServicio = value;
            }
        }

        public bool IsNotSCMRelated
        {
            get
            {
                return isNotSCMRelated;
            }
            set
            {
                isNotSCMRelated = value;
            }
        }


    }
}
