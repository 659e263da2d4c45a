/*
 * Holds one record's values as get/set properties over protected fields, with no checks or
 * conversions. It repeats NUM_REFE, CONS_FACT and CONS_PART from SAAIO_FACPAR, but here CONS_FACT
 * is a string and starts as null.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_PERPAR
    {
        public SAAIO_PERPAR()
        {
        }
        /// <summary>
        /// Identificador de la tabla padre, pedimento, llave primaria.
        /// </summary>
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        protected string nUM_REFE = string.Empty;

        public string CONS_FACT
        {
            get { return cONS_FACT; }
            set { cONS_FACT = value; }
        }
        /// <summary>
        /// No initializer, so this is null on a new instance, while CONS_FACT in SAAIO_FACPAR is an
        /// int defaulting to 0; for example, 3 there is "3" here.
        /// </summary>
        protected string cONS_FACT;

        public int CONS_PART
        {
            get { return cONS_PART; }
            set { cONS_PART = value; }
        }
        protected int cONS_PART = 0;

        public string CVE_PERM
        {
            get { return cVE_PERM; }
            set { cVE_PERM = value; }
        }
        protected string cVE_PERM = string.Empty;

        public string NUM_PERM
        {
            get { return nUM_PERM; }
            set { nUM_PERM = value; }
        }
        protected string nUM_PERM = string.Empty;

        public string PER_IDEN
        {
            get { return pER_IDEN; }
            set { pER_IDEN = value; }
        }
        /// <summary>
        /// Null until set, as is FEC_PERM; the other strings start empty.
        /// </summary>
        protected string pER_IDEN;

        public string FEC_PERM
        {
            get { return fEC_PERM; }
            set { fEC_PERM = value; }
        }
        /// <summary>
        /// A plain string, so nothing parses or checks its format.
        /// </summary>
        protected string fEC_PERM;

        public string FIR_ELEC
        {
            get { return fIR_ELEC; }
            set { fIR_ELEC = value; }
        }
        protected string fIR_ELEC = string.Empty;

        public decimal VAL_CDLL
        {
            get { return vAL_CDLL; }
            set { vAL_CDLL = value; }
        }
        /// <summary>
        /// Decimal fields start at zero, and no other setter changes them.
        /// </summary>
        protected decimal vAL_CDLL = 0;

        public decimal CAN_TARI
        {
            get { return cAN_TARI; }
            set { cAN_TARI = value; }
        }
        protected decimal cAN_TARI = 0;

    }
}
