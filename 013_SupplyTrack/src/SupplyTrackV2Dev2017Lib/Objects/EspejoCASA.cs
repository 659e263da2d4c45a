/*
 * Six plain data classes, one for each table named in their summaries, each keeping its values in
 * protected backing fields behind public get/set properties. Every setter stores its value
 * unchanged and every getter returns it, with no validation, conversion or change notification, so
 * callers fill an instance property by property and read it back. Each class carries a NUM_REFE
 * string, and SAAIO_FACCON and SAAIO_COVEAD also both carry a CONS_FACT integer. None overrides
 * Equals or GetHashCode, so two instances holding the same values still compare unequal, by
 * reference.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA
{
    ///<summary>
    /// Entidad para la Tabla SAGARO_REFER
    ///</summary>
    public class SAGARO_REFER
    {
        /// <summary>
        /// String fields here start as string.Empty, so a fresh SAGARO_REFER returns "" rather than
        /// null from every string property; the setters accept null, so that guarantee ends once a
        /// caller assigns null.
        /// </summary>
        protected string nUM_REFE = string.Empty;
        protected string nUM_PEDI = string.Empty;
        protected string cVE_PEDI = string.Empty;
        protected string cVE_ADU = string.Empty;
        protected string cVE_IMPO = string.Empty;
        protected string cVE_PROV = string.Empty;
        protected string cVE_DEST = string.Empty;
        /// <summary>
        /// Char fields such as this one start as '\0' and hold exactly one UTF-16 code unit, so a
        /// longer value cannot be assigned without first being cut down to a single character.
        /// </summary>
        protected char tIP_CERT;
        protected string pTO_VERI = string.Empty;
        protected string tIP_TRAN = string.Empty;
        protected string nUM_MATR = string.Empty;
        protected string nUM_VEHI = string.Empty;
        protected string fOL_RTI = string.Empty;
        protected string fOL_CI = string.Empty;
        protected string fOL_DOC = string.Empty;
        protected string nOM_TRANS = string.Empty;
        protected string nUM_FLEJ = string.Empty;
        protected string nOM_INSPEC = string.Empty;
        protected string cOL_IMPO = string.Empty;
        protected string mUN_IMPO = string.Empty;
        protected string cOL_DEST = string.Empty;
        protected string mUN_DEST = string.Empty;
        /// <summary>
        /// DateTime fields start at DateTime.MinValue with Kind Unspecified; DateTime is a value
        /// type with no null, so an unset date and a real MinValue look the same to callers.
        /// </summary>
        protected DateTime fECHA;
        protected DateTime fEC_VIG;
        protected string pLANTA_TIF = string.Empty;
        protected string pER_PITEX = string.Empty;
        protected string nUM_GUIA = string.Empty;
        protected string iD_TRANSP = string.Empty;
        /// <summary>
        /// Integer fields start at 0, so a caller cannot tell an unset NUM_OPFIT from one
        /// explicitly set to 0.
        /// </summary>
        protected int nUM_OPFIT;
        protected string cORDON_NTE = string.Empty;
        protected string cORDON_CTO = string.Empty;
        protected string cORDON_SUR = string.Empty;
        protected string cORDON_ITS = string.Empty;
        protected string cORDON_PEN = string.Empty;
        protected string nUM_IDTRANS = string.Empty;
        protected char iMP_EXPO;
        protected string nOM_INSPECII = string.Empty;
        protected char fORMATO;
        protected string pATENTE = string.Empty;
        protected string nUM_FIRMA = string.Empty;
        protected string dES_REFE = string.Empty;
        /// <summary>
        /// nUM_SECC is a char, not a string or number, so it holds one character; a digit '1' is
        /// stored as character code 49, not as the integer 1.
        /// </summary>
        protected char nUM_SECC;
        protected string nUM_OISB = string.Empty;
        protected string tIP_INSP = string.Empty;
        protected string nUM_FIRMAO = string.Empty;
        /// <summary>
        /// cVE_VETER is one of only two int fields in this class, with nUM_OPFIT; every other field
        /// apart from the two dates is a string or a char.
        /// </summary>
        protected int cVE_VETER;
        protected string cVE_PREV = string.Empty;
        protected string mOD_PAGO = string.Empty;
        protected string fOL_RECER = string.Empty;
        protected string nUM_UCON = string.Empty;
        /// <summary>
        /// Each property below is a plain pass-through to the matching protected field; a subclass
        /// may also read or write the field directly and bypass the property.
        /// </summary>
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public string NUM_PEDI
        {
            get { return nUM_PEDI; }
            set { nUM_PEDI = value; }
        }
        public string CVE_PEDI
        {
            get { return cVE_PEDI; }
            set { cVE_PEDI = value; }
        }
        public string CVE_ADU
        {
            get { return cVE_ADU; }
            set { cVE_ADU = value; }
        }
        public string CVE_IMPO
        {
            get { return cVE_IMPO; }
            set { cVE_IMPO = value; }
        }
        public string CVE_PROV
        {
            get { return cVE_PROV; }
            set { cVE_PROV = value; }
        }
        public string CVE_DEST
        {
            get { return cVE_DEST; }
            set { cVE_DEST = value; }
        }
        public char TIP_CERT
        {
            get { return tIP_CERT; }
            set { tIP_CERT = value; }
        }
        public string PTO_VERI
        {
            get { return pTO_VERI; }
            set { pTO_VERI = value; }
        }
        public string TIP_TRAN
        {
            get { return tIP_TRAN; }
            set { tIP_TRAN = value; }
        }
        public string NUM_MATR
        {
            get { return nUM_MATR; }
            set { nUM_MATR = value; }
        }
        public string NUM_VEHI
        {
            get { return nUM_VEHI; }
            set { nUM_VEHI = value; }
        }
        public string FOL_RTI
        {
            get { return fOL_RTI; }
            set { fOL_RTI = value; }
        }
        public string FOL_CI
        {
            get { return fOL_CI; }
            set { fOL_CI = value; }
        }
        public string FOL_DOC
        {
            get { return fOL_DOC; }
            set { fOL_DOC = value; }
        }
        public string NOM_TRANS
        {
            get { return nOM_TRANS; }
            set { nOM_TRANS = value; }
        }
        public string NUM_FLEJ
        {
            get { return nUM_FLEJ; }
            set { nUM_FLEJ = value; }
        }
        public string NOM_INSPEC
        {
            get { return nOM_INSPEC; }
            set { nOM_INSPEC = value; }
        }
        public string COL_IMPO
        {
            get { return cOL_IMPO; }
            set { cOL_IMPO = value; }
        }
        public string MUN_IMPO
        {
            get { return mUN_IMPO; }
            set { mUN_IMPO = value; }
        }
        public string COL_DEST
        {
            get { return cOL_DEST; }
            set { cOL_DEST = value; }
        }
        public string MUN_DEST
        {
            get { return mUN_DEST; }
            set { mUN_DEST = value; }
        }
        /// <summary>
        /// FECHA and FEC_VIG are stored independently; nothing here checks that one precedes the
        /// other or that either was ever set.
        /// </summary>
        public DateTime FECHA
        {
            get { return fECHA; }
            set { fECHA = value; }
        }
        public DateTime FEC_VIG
        {
            get { return fEC_VIG; }
            set { fEC_VIG = value; }
        }
        public string PLANTA_TIF
        {
            get { return pLANTA_TIF; }
            set { pLANTA_TIF = value; }
        }
        public string PER_PITEX
        {
            get { return pER_PITEX; }
            set { pER_PITEX = value; }
        }
        public string NUM_GUIA
        {
            get { return nUM_GUIA; }
            set { nUM_GUIA = value; }
        }
        public string ID_TRANSP
        {
            get { return iD_TRANSP; }
            set { iD_TRANSP = value; }
        }
        public int NUM_OPFIT
        {
            get { return nUM_OPFIT; }
            set { nUM_OPFIT = value; }
        }
        public string CORDON_NTE
        {
            get { return cORDON_NTE; }
            set { cORDON_NTE = value; }
        }
        public string CORDON_CTO
        {
            get { return cORDON_CTO; }
            set { cORDON_CTO = value; }
        }
        public string CORDON_SUR
        {
            get { return cORDON_SUR; }
            set { cORDON_SUR = value; }
        }
        public string CORDON_ITS
        {
            get { return cORDON_ITS; }
            set { cORDON_ITS = value; }
        }
        public string CORDON_PEN
        {
            get { return cORDON_PEN; }
            set { cORDON_PEN = value; }
        }
        public string NUM_IDTRANS
        {
            get { return nUM_IDTRANS; }
            set { nUM_IDTRANS = value; }
        }
        public char IMP_EXPO
        {
            get { return iMP_EXPO; }
            set { iMP_EXPO = value; }
        }
        public string NOM_INSPECII
        {
            get { return nOM_INSPECII; }
            set { nOM_INSPECII = value; }
        }
        public char FORMATO
        {
            get { return fORMATO; }
            set { fORMATO = value; }
        }
        public string PATENTE
        {
            get { return pATENTE; }
            set { pATENTE = value; }
        }
        public string NUM_FIRMA
        {
            get { return nUM_FIRMA; }
            set { nUM_FIRMA = value; }
        }
        public string DES_REFE
        {
            get { return dES_REFE; }
            set { dES_REFE = value; }
        }
        public char NUM_SECC
        {
            get { return nUM_SECC; }
            set { nUM_SECC = value; }
        }
        public string NUM_OISB
        {
            get { return nUM_OISB; }
            set { nUM_OISB = value; }
        }
        public string TIP_INSP
        {
            get { return tIP_INSP; }
            set { tIP_INSP = value; }
        }
        public string NUM_FIRMAO
        {
            get { return nUM_FIRMAO; }
            set { nUM_FIRMAO = value; }
        }
        public string CVE_PREV
        {
            get { return cVE_PREV; }
            set { cVE_PREV = value; }
        }
        public string MOD_PAGO
        {
            get { return mOD_PAGO; }
            set { mOD_PAGO = value; }
        }
        public string FOL_RECER
        {
            get { return fOL_RECER; }
            set { fOL_RECER = value; }
        }
        /// <summary>
        /// CVE_VETER is declared after FOL_RECER although its field sits before cVE_PREV; this
        /// order has no effect on what the getters and setters do.
        /// </summary>
        public int CVE_VETER
        {
            get { return cVE_VETER; }
            set { cVE_VETER = value; }
        }
        public string NUM_UCON
        {
            get { return nUM_UCON; }
            set { nUM_UCON = value; }
        }
        /// <summary>
        /// The constructor does nothing beyond the field initializers, so new SAGARO_REFER {
        /// NUM_REFE = "A1" } leaves every other string as "" and every value field at its default.
        /// </summary>
        public SAGARO_REFER() { }
    }

    /// <summary>
    /// Entidad para la Tabla SAAIO_NOINCR
    /// </summary>
    public class SAAIO_NOINCR
    {
        /// <summary>
        /// As in SAGARO_REFER, the string fields start as string.Empty, while the float starts at
        /// 0.
        /// </summary>
        protected string nUM_REFE = string.Empty;
        protected string cVE_INCR = string.Empty;
        /// <summary>
        /// iMP_INCR is a single-precision float with about seven significant digits, so 16777217
        /// reads back as 16777216, and 0.1 is stored as the nearest binary value rather than
        /// exactly 0.1.
        /// </summary>
        protected float iMP_INCR;
        protected string mON_INCR = string.Empty;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public string CVE_INCR
        {
            get { return cVE_INCR; }
            set { cVE_INCR = value; }
        }
        /// <summary>
        /// The getter returns the stored float as it is; no rounding to a fixed number of decimals
        /// happens here.
        /// </summary>
        public float IMP_INCR
        {
            get { return iMP_INCR; }
            set { iMP_INCR = value; }
        }
        public string MON_INCR
        {
            get { return mON_INCR; }
            set { mON_INCR = value; }
        }
        /// <summary>
        /// Parameterless constructor; all state comes from the initializers and from later property
        /// assignments.
        /// </summary>
        public SAAIO_NOINCR() { }
    }

    /// <summary>
    /// Entidad para la Tabla SAAIO_FACCON
    /// </summary>
    public class SAAIO_FACCON
    {
        protected string nUM_REFE = string.Empty;
        /// <summary>
        /// cONS_FACT and cONS_CONT are plain ints defaulting to 0, with no check for negative
        /// values or for uniqueness across instances.
        /// </summary>
        protected int cONS_FACT;
        protected int cONS_CONT;
        protected string nUM_CONT = string.Empty;
        protected string cVE_CONT = string.Empty;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public int CONS_FACT
        {
            get { return cONS_FACT; }
            set { cONS_FACT = value; }
        }
        public int CONS_CONT
        {
            get { return cONS_CONT; }
            set { cONS_CONT = value; }
        }
        public string NUM_CONT
        {
            get { return nUM_CONT; }
            set { nUM_CONT = value; }
        }
        public string CVE_CONT
        {
            get { return cVE_CONT; }
            set { cVE_CONT = value; }
        }
        /// <summary>
        /// Empty constructor, so an instance is usable at once with NUM_REFE, NUM_CONT and CVE_CONT
        /// as "" and both ints at 0.
        /// </summary>
        public SAAIO_FACCON() { }
    }

    /// <summary>
    /// Entidad para la Tabla SAAIO_DOCPAGO
    /// </summary>
    public class SAAIO_DOCPAGO
    {
        protected string nUM_REFE = string.Empty;
        protected int cONS_DOCU;
        /// <summary>
        /// fPAG_DOCU, dEPE_DOCU and nUME_DOCU are strings, so numeric-looking content is kept as
        /// text with leading zeros intact: "007" stays "007".
        /// </summary>
        protected string fPAG_DOCU = string.Empty;
        protected string dEPE_DOCU = string.Empty;
        protected string nUME_DOCU = string.Empty;
        protected DateTime fECH_DOCU;
        /// <summary>
        /// tOTA_DOCU, sALD_DOCU and iMPO_PAGA are independent floats; this class never derives one
        /// from the others, so keeping them consistent is up to whoever sets them.
        /// </summary>
        protected float tOTA_DOCU;
        protected float sALD_DOCU;
        protected float iMPO_PAGA;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public int CONS_DOCU
        {
            get { return cONS_DOCU; }
            set { cONS_DOCU = value; }
        }
        public string FPAG_DOCU
        {
            get { return fPAG_DOCU; }
            set { fPAG_DOCU = value; }
        }
        public string DEPE_DOCU
        {
            get { return dEPE_DOCU; }
            set { dEPE_DOCU = value; }
        }
        public string NUME_DOCU
        {
            get { return nUME_DOCU; }
            set { nUME_DOCU = value; }
        }
        public DateTime FECH_DOCU
        {
            get { return fECH_DOCU; }
            set { fECH_DOCU = value; }
        }
        public float TOTA_DOCU
        {
            get { return tOTA_DOCU; }
            set { tOTA_DOCU = value; }
        }
        public float SALD_DOCU
        {
            get { return sALD_DOCU; }
            set { sALD_DOCU = value; }
        }
        public float IMPO_PAGA
        {
            get { return iMPO_PAGA; }
            set { iMPO_PAGA = value; }
        }
        /// <summary>
        /// Empty constructor; the three floats start at 0f and fECH_DOCU at DateTime.MinValue.
        /// </summary>
        public SAAIO_DOCPAGO() { }
    }

    /// <summary>
    /// Entidad para la Tabla SAAIO_CTAGAR
    /// </summary>
    public class SAAIO_CTAGAR
    {
        protected string nUM_REFE = string.Empty;
        /// <summary>
        /// nUM_PART is a float, unlike the int counter cONS_CTAS, so a value such as 3 is stored as
        /// 3.0f and comparisons against it follow floating-point rules.
        /// </summary>
        protected float nUM_PART;
        protected int cONS_CTAS;
        protected string nUM_CNTA = string.Empty;
        protected string cVE_BANC = string.Empty;
        protected string fOL_CONS = string.Empty;
        /// <summary>
        /// nUM_TITU, vAL_TITU and cAN_MERC are separate floats; tOT_GARA is stored on its own and
        /// is never computed from them here.
        /// </summary>
        protected float nUM_TITU;
        protected float vAL_TITU;
        protected float cAN_MERC;
        protected float tOT_GARA;
        /// <summary>
        /// fEC_CONS is the only date in SAAIO_CTAGAR and starts at DateTime.MinValue.
        /// </summary>
        protected DateTime fEC_CONS;
        protected string tIP_CNTA = string.Empty;
        /// <summary>
        /// tIP_GARA is a single char defaulting to '\0', while the neighbouring tIP_CNTA is a full
        /// string.
        /// </summary>
        protected char tIP_GARA;
        /// <summary>
        /// pRE_ESTI and cAN_ESTI are floats like the other quantities, so both start at 0f and
        /// share the same seven-digit precision limit.
        /// </summary>
        protected float pRE_ESTI;
        protected float cAN_ESTI;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public float NUM_PART
        {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }
        public int CONS_CTAS
        {
            get { return cONS_CTAS; }
            set { cONS_CTAS = value; }
        }
        public string NUM_CNTA
        {
            get { return nUM_CNTA; }
            set { nUM_CNTA = value; }
        }
        public string CVE_BANC
        {
            get { return cVE_BANC; }
            set { cVE_BANC = value; }
        }
        public string FOL_CONS
        {
            get { return fOL_CONS; }
            set { fOL_CONS = value; }
        }
        public float NUM_TITU
        {
            get { return nUM_TITU; }
            set { nUM_TITU = value; }
        }
        public float VAL_TITU
        {
            get { return vAL_TITU; }
            set { vAL_TITU = value; }
        }
        public float CAN_MERC
        {
            get { return cAN_MERC; }
            set { cAN_MERC = value; }
        }
        public float TOT_GARA
        {
            get { return tOT_GARA; }
            set { tOT_GARA = value; }
        }
        public DateTime FEC_CONS
        {
            get { return fEC_CONS; }
            set { fEC_CONS = value; }
        }
        public string TIP_CNTA
        {
            get { return tIP_CNTA; }
            set { tIP_CNTA = value; }
        }
        public char TIP_GARA
        {
            get { return tIP_GARA; }
            set { tIP_GARA = value; }
        }
        public float PRE_ESTI
        {
            get { return pRE_ESTI; }
            set { pRE_ESTI = value; }
        }
        public float CAN_ESTI
        {
            get { return cAN_ESTI; }
            set { cAN_ESTI = value; }
        }
        /// <summary>
        /// Empty constructor; callers populate the fifteen properties one by one.
        /// </summary>
        public SAAIO_CTAGAR() { }
    }

    /// <summary>
    /// Entidad para la Tabla SAAIO_COVEAD
    /// </summary>
    public class SAAIO_COVEAD
    {
        protected string nUM_REFE = string.Empty;
        /// <summary>
        /// cONS_FACT and cONS_ADD are ints defaulting to 0; cONS_FACT has the same name and type as
        /// the field in SAAIO_FACCON, though nothing here links the two classes.
        /// </summary>
        protected int cONS_FACT;
        protected int cONS_ADD;
        protected string nUM_OPER = string.Empty;
        /// <summary>
        /// fEC_ENV cannot be null, so a record never given a date shows DateTime.MinValue.
        /// </summary>
        protected DateTime fEC_ENV;
        protected string nUM_ADD = string.Empty;
        /// <summary>
        /// eRR_ADD and eRR_ADD2 are two separate strings, with no length limit and no logic joining
        /// them in this class.
        /// </summary>
        protected string eRR_ADD = string.Empty;
        protected string eRR_ADD2 = string.Empty;
        protected string nUM_CER = string.Empty;
        /// <summary>
        /// fIR_DIGIT is kept as an ordinary string starting as ""; the property does no encoding or
        /// decoding.
        /// </summary>
        protected string fIR_DIGIT = string.Empty;
        /// <summary>
        /// fIG_FIRM is a single char and stays '\0' until set.
        /// </summary>
        protected char fIG_FIRM;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public int CONS_FACT
        {
            get { return cONS_FACT; }
            set { cONS_FACT = value; }
        }
        public int CONS_ADD
        {
            get { return cONS_ADD; }
            set { cONS_ADD = value; }
        }
        public string NUM_OPER
        {
            get { return nUM_OPER; }
            set { nUM_OPER = value; }
        }
        public DateTime FEC_ENV
        {
            get { return fEC_ENV; }
            set { fEC_ENV = value; }
        }
        public string NUM_ADD
        {
            get { return nUM_ADD; }
            set { nUM_ADD = value; }
        }
        public string ERR_ADD
        {
            get { return eRR_ADD; }
            set { eRR_ADD = value; }
        }
        public string ERR_ADD2
        {
            get { return eRR_ADD2; }
            set { eRR_ADD2 = value; }
        }
        public string NUM_CER
        {
            get { return nUM_CER; }
            set { nUM_CER = value; }
        }
        public string FIR_DIGIT
        {
            get { return fIR_DIGIT; }
            set { fIR_DIGIT = value; }
        }
        public char FIG_FIRM
        {
            get { return fIG_FIRM; }
            set { fIG_FIRM = value; }
        }
        /// <summary>
        /// Empty constructor; all eleven properties keep their initializer or type defaults until
        /// assigned.
        /// </summary>
        public SAAIO_COVEAD() { }
    }
}
