/*
 * A plain data holder made only of get/set pairs with no logic. It has integer ids that start at
 * -1, optional ids that start as null, display strings, a single-char type, a nullable operation
 * char and two flags for sending to SAT. The backing fields for OperacionARealizar, SentToSAT and
 * SentLastOperationToSAT are declared at the top, while every other property sits beside its
 * field. Nothing validates the values or keeps them consistent with each other, so that is left to
 * the code that fills the object.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// DODADetail.
    /// </summary>
    public class DODADetail
    {
        #region Private
        /// <summary>
        /// Starts null rather than as a char value; any char can be set, and no list of allowed
        /// codes is checked.
        /// </summary>
        private char? operacionARealizar = null;
        /// <summary>
        /// Both flags start false and change only through their public setters further down.
        /// </summary>
        private Boolean sentToSAT = false;
        private Boolean sentLastOperationToSAT = false;
        #endregion Private

        #region Attributes

        /// <summary>
        /// IdDODADetail.
        /// </summary>
        protected int idDODADetail = -1;
        /// <summary>
        /// Starts at -1 instead of 0, so an object that was never loaded or assigned an id still
        /// holds -1.
        /// </summary>
        public int IdDODADetail
        {
            get
            {
                return idDODADetail;
            }
            set
            {
                idDODADetail = value;
            }
        }

        /// <summary>
        /// IdDODA.
        /// </summary>
        protected int idDODA = -1;
        /// <summary>
        /// Like IdDODADetail, defaults to -1 and is not checked against any other id in this class.
        /// </summary>
        public int IdDODA
        {
            get
            {
                return idDODA;
            }
            set
            {
                idDODA = value;
            }
        }

        /// <summary>
        /// IdPrepedimento.
        /// </summary>
        protected int idPrepedimento = -1;
        public int IdPrepedimento
        {
            get
            {
                return idPrepedimento;
            }
            set
            {
                idPrepedimento = value;
            }
        }

        /// <summary>
        /// IdRemesa.
        /// </summary>
        protected int? idRemesa = null;
        /// <summary>
        /// Nullable, unlike the three ids above, so a detail can exist with no value here; it
        /// starts null.
        /// </summary>
        public int? IdRemesa
        {
            get
            {
                return idRemesa;
            }
            set
            {
                idRemesa = value;
            }
        }

        /// <summary>
        /// IdPartialShipment.
        /// </summary>
        protected int? idPartialShipment = null;
        /// <summary>
        /// Also nullable and null by default, and it is set independently of IdRemesa.
        /// </summary>
        public int? IdPartialShipment
        {
            get
            {
                return idPartialShipment;
            }
            set
            {
                idPartialShipment = value;
            }
        }

        /// <summary>
        /// DTANIU.
        /// </summary>
        protected string dTANIU = null;
        /// <summary>
        /// Starts null; no format or length is enforced on the stored string.
        /// </summary>
        public string DTANIU
        {
            get
            {
                return dTANIU;
            }
            set
            {
                dTANIU = value;
            }
        }
        /// <summary>
        /// Active.
        /// </summary>
        protected bool active = true;
        /// <summary>
        /// Defaults to true, so a new detail counts as active until something sets it to false.
        /// </summary>
        public bool Active
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
            }
        }

        /// <summary>
        /// This string and the ones below have no initializer, so they read as null until they are
        /// assigned.
        /// </summary>
        private string strDODA;
        public string StrDODA
        {
            get { return strDODA; }
            set { strDODA = value; }
        }

        private string remesaString;
        public string RemesaString
        {
            get { return remesaString; }
            set { remesaString = value; }
        }

        private string pedimentNumber;
        public string PedimentNumber
        {
            get { return pedimentNumber; }
            set { pedimentNumber = value; }
        }

        private string remesaNumber;
        public string RemesaNumber
        {
            get { return remesaNumber; }
            set { remesaNumber = value; }
        }

        private string shipmentNumber;
        public string ShipmentNumber
        {
            get
            {
                return shipmentNumber;
            }
            set
            {
                shipmentNumber = value;
            }
        }
        /// <summary>
        /// Non-nullable, so a Type that was never set reads as the char '\0', whereas
        /// OperacionARealizar can be null.
        /// </summary>
        private char type;
        public char Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public char? OperacionARealizar
        {
            get { return operacionARealizar; }
            set { operacionARealizar = value; }
        }

        public Boolean SentToSAT
        {
            get { return sentToSAT; }
            set { sentToSAT = value; }
        }
        public Boolean SentLastOperationToSAT
        {
            get { return sentLastOperationToSAT; }
            set { sentLastOperationToSAT = value; }
        }

        /// <summary>
        /// Nullable and null by default, so an unselected invoice is distinct from any integer id.
        /// </summary>
        private int? idSelectInvoice = null;
        public int? IdSelectInvoice
        {
            get
            {
                return idSelectInvoice;
            }
            set
            {
                idSelectInvoice = value;
            }
        }

        /// <summary>
        /// Like the other integer ids, starts at -1 until a status is assigned.
        /// </summary>
        protected int idStatus = -1;
        public int IdStatus
        {
            get
            {
                return idStatus;
            }
            set
            {
                idStatus = value;
            }
        }
        /// <summary>
        /// Starts null and is stored exactly as given.
        /// </summary>
        private string caat;
        public string CAAT
        {
            get
            {
                return caat;
            }
            set
            {
                caat = value;
            }
        }
        #endregion
    }
}
