/*
 * Serializable data holder for customs-clearance reference data: nullable ids, text numbers,
 * dates, an operation type and an active flag. Each value is exposed through a get/set property
 * with no checks or side effects, and serialization covers the private and protected fields alike.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Clase que se emplea para entrenar de referencias de desaduanamiento. 
    /// </summary>
    [Serializable]
    public class CustomsClearance
    {
        #region private members
        /// <summary>
        /// These two fields are private, unlike the rest, so subclasses reach them only through
        /// IdPartialShipment and ShipmentNumber. They have no initializer and start as null.
        /// </summary>
        private int? idPartialShipment;
        private int? shipmentNumber;
        /// <summary>
        /// Nullable ids and dates start as null, and strings start as empty rather than null, so
        /// text properties of a fresh object can be read without null checks.
        /// </summary>
        protected int? idRemesa = null;
        protected int? idPrepedimento = null;
        protected int? idDoda = null;
        protected string pedimento = string.Empty;
        protected int? numRemesa = null;
        protected string transactionNumber = string.Empty;
        protected string trackingNumber = string.Empty;
        protected DateTime? fechaDesaduanamiento = null;
        protected int? idDesaduanamiento = null;
        /// <summary>
        /// tipoOperacion is a plain int that starts at -1, not 0, and TipoOperacion returns -1
        /// until it is set.
        /// </summary>
        protected int tipoOperacion = -1;
        /// <summary>
        /// This field is exposed by the lower-case property idDodaDes further down. Field and
        /// property casing is reversed compared with the other members, so the two names differ
        /// only by case.
        /// </summary>
        protected int? IdDodaDes = null;
        protected string integrationNumber = string.Empty;
        protected string login = string.Empty;
        protected DateTime? fechaCreacion = null;
        protected DateTime? fechaModificacion = null;
        /// <summary>
        /// A new object is inactive until Active is set to true.
        /// </summary>
        protected bool active = false;
        protected int? idShipmentTrafico = null;
        protected string numeroPedimento = string.Empty;

        #endregion

        #region propiedades
        /// <summary>
        /// Propiedad IdDesaduanamiento
        /// </summary>
        public int? IdDesaduanamiento 
        {
            get { return idDesaduanamiento; }
            set { idDesaduanamiento = value; }
        }
        /// <summary>
        /// Propiedad idPrepedimento
        /// </summary>
        public int? IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }
        /// <summary>
        /// Propiedad idRemesa
        /// </summary>
        public int? IdRemesa
        {
            get { return idRemesa; }
            set { idRemesa = value; }
        }

        /// <summary>
        /// Propiedad IdDODA
        /// </summary>
        public int? IdDODA
        {
            get { return idDoda; }
            set { idDoda = value; }
        }
        
        /// <summary>
        /// Propiedad numRemesa
        /// </summary>
        public int? Remesa
        {
            // Remesa reads and writes numRemesa, not idRemesa; the id has its own property,
            // IdRemesa.
            get { return numRemesa; }
            set { numRemesa = value; }
        }
        /// <summary>
        /// Propiedad FechaDesaduanamiento
        /// </summary>
        public DateTime? FechaDesaduanamiento
        {
            get { return fechaDesaduanamiento; }
            set { fechaDesaduanamiento = value; }
        }
        /// <summary>
        /// Propiedad Login
        /// </summary>
        public string Login
        {
            get { return login; }
            set { login = value; }
        }
        /// <summary>
        /// Propiedad FechaCreacion
        /// </summary>
        public DateTime? FechaCreacion
        {
            get { return fechaCreacion; }
            set { fechaCreacion = value; }
        }
        /// <summary>
        /// Propiedad FechaModificacion
        /// </summary>
        public DateTime? FechaModificacion
        {
            get { return fechaModificacion; }
            set { fechaModificacion = value; }
        }
        /// <summary>
        /// Propiedad active.
        /// </summary>
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        /// <summary>
        /// Propiedad IdShipmentTrafico
        /// </summary>
        public int? IdShipmentTrafico
        {
            get { return idShipmentTrafico; }
            set { idShipmentTrafico = value; }
        }
         /// <summary>
         /// Propiedad tipoOperacion
         /// </summary>
        public int TipoOperacion
        {
            get { return tipoOperacion;  }
            set { tipoOperacion = value; }
        }
        
        /// <summary>
        /// Propiedad trackingnumber
        /// </summary>
        public string TrackingNumber
        {
            get { return trackingNumber; }
            set { trackingNumber = value; }
        }

        /// <summary>
        /// Propiedad NumeroPedimento
        /// </summary>
        public string NumeroPedimento
        {
            // NumeroPedimento and Pedimento have separate backing fields, so setting one does not
            // change the other.
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }

        /// <summary>
        /// Propiedad IntegrationNumber
        /// </summary>
        public string IntegrationNumber
        {
            get { return integrationNumber; }
            set { integrationNumber = value; }
        }

        /// <summary>
        /// Propiedad Pedimento
        /// </summary>
        public string Pedimento
        {
            get { return pedimento; }
            set { pedimento = value; }
        }       

        /// <summary>
        /// Propiedad DODA que está en el cliente.
        /// </summary>
        public int? idDodaDes
        {
            // The property idDodaDes reads and writes the field IdDodaDes.
            get { return IdDodaDes; }
            set { IdDodaDes = value; }
        }
        /// <summary>
        /// TransactionNumber
        /// </summary>
        public string TransactionNumber
        {
            get { return transactionNumber; }
            set { transactionNumber = value; }
        }

        /// <summary>
        /// Propiedad IdPartialShipment
        /// </summary>
        public int? IdPartialShipment
        {
            // Backed by a private field, so this property is the only way subclasses can reach the
            // value.
            get { return idPartialShipment; }
            set { idPartialShipment = value; }
        }

        /// <summary>
        /// Propiedad ShipmentNumber
        /// </summary>
        public int? ShipmentNumber
        {
            get { return shipmentNumber; }
            set { shipmentNumber = value; }
        }
        #endregion
    }
}
