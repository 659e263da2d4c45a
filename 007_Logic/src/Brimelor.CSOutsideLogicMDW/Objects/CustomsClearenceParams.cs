/*
 * Carries the identifiers for one customs clearance as settable properties with no checks between
 * them. The three text references start as empty strings and the three integer ids start as null,
 * so a caller can fill only the keys it has and the rest can still be told apart as not given.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Marked serializable so instances can go through .NET serialization of their fields.
    /// </summary>
    [Serializable()]
    public class CustomsClearenceParams
    {
        protected string trackingNumber = string.Empty;
        public string TrackingNumber
        {
            get { return trackingNumber; }
            set
            {
                trackingNumber = value;
            }
        }

        protected string numeroPedimento = string.Empty;
        public string NumeroPedimento
        {
            get { return numeroPedimento; }
            set
            {
                numeroPedimento = value;
            }
        }

        protected string integrationNumber = string.Empty;
        public string IntegrationNumber
        {
            get { return integrationNumber; }
            set
            {
                integrationNumber = value;
            }
        }

        /// <summary>
        /// Null rather than zero means no id was supplied; the same holds for IdDoda and
        /// IdPrepedimento.
        /// </summary>
        protected int? idShipmentTrafico = null;
        public int? IdShipmentTrafico
        {
            get { return idShipmentTrafico; }
            set
            {
                idShipmentTrafico = value;
            }
        }

        protected int? idDoda = null;
        public int? IdDoda
        {
            get { return idDoda; }
            set
            {
                idDoda = value;
            }
        }

        protected int? idPrepedimento = null;
        public int? IdPrepedimento
        {
            get { return idPrepedimento; }
            set
            {
                idPrepedimento = value;
            }
        }
    }
}
