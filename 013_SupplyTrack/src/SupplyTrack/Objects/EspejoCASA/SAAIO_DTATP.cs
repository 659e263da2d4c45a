/*
 * Plain data holders with no behavior: each public property reads and writes one backing field
 * directly, with no validation, conversion or change tracking. SAAIO_FRACCI carries a wide row of
 * text, integer and decimal values, starting with NUM_REFE, NUM_PART and SUB_PART. SAAIO_303FRA
 * carries a narrower row that shares NUM_REFE, NUM_PART and FRACCION but stores its amounts as
 * float rather than decimal. The backing fields are protected, so a subclass can change stored
 * values without going through the properties. No value is computed here; whatever code fills
 * these objects decides every one of them.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_FRACCI
    {
        /// <summary>
        /// Most string fields start as String.Empty, so reading them on a fresh object gives an
        /// empty string rather than null. Some have no initializer, among them pOR_ADV1, aRA_ESPE,
        /// nUM_UNID and vAL_RETORNO, and those start as null. Callers that format, compare or call
        /// methods on them need a null check first.
        /// </summary>
        protected string nUM_REFE = String.Empty;
        /// <summary>
        /// The int and decimal fields have no initializer and so start at 0. An unset NUM_PART or
        /// SUB_PART therefore cannot be told apart from one explicitly set to zero.
        /// </summary>
        protected int nUM_PART;
        protected int sUB_PART;
        protected string fRACCION = String.Empty;
        /// <summary>
        /// Decimal keeps base-10 amounts exact, unlike the float amounts in SAAIO_303FRA. C# has no
        /// implicit conversion between decimal and float, so copying values between the two classes
        /// needs an explicit cast.
        /// </summary>
        protected decimal mON_FACT;
        protected string tIP_MONE = String.Empty;
        protected string uNI_TARI = String.Empty;
        protected string uNI_FACT = String.Empty;
        protected string dES_MERC = String.Empty;
        protected string pAI_ORIG = String.Empty;
        protected string pAI_VEND = String.Empty;
        protected string eFE_ORIG = String.Empty;
        protected string eFE_DEST = String.Empty;
        protected string eFE_COMP = String.Empty;
        protected string eFE_VEND = String.Empty;
        protected string tIP_MERC = String.Empty;
        protected string uSO_CARA = String.Empty;
        protected string cVE_VALO = String.Empty;
        protected int cVE_VINC;
        protected string cAS_TLCS = String.Empty;
        protected decimal aDVAL;
        /// <summary>
        /// Several values are held as strings even where their neighbours are decimal, such as
        /// POR_ADV1 and POR_ADV2 beside the decimal ADVAL, and MON_IEPS beside the decimal
        /// MON_SUNT. Any numeric use of them needs parsing by the caller, and a null or non-numeric
        /// text makes such a parse fail.
        /// </summary>
        protected string pOR_ADV1;
        protected string pOR_ADV2;
        protected string fPA_ADV1 = String.Empty;
        protected string fPA_ADV2 = String.Empty;
        protected string aRA_ESPE;
        protected string cON_AZUC;
        protected decimal mON_SUNT;
        protected decimal mON_DTAP;
        protected decimal pORC_IVA;
        protected string pOR_IVA1;
        protected string pOR_IVA2;
        protected string fPA_IVA1 = String.Empty;
        protected string fPA_IVA2 = String.Empty;
        protected decimal pRE_DETA;
        protected string nUM_UNID;
        protected string cAL_IEPS;
        protected string mON_IEPS;
        protected string fPA_IEPS = String.Empty;
        protected string cAL_ISAN;
        protected string fPA_ISAN = String.Empty;
        protected string cAL_COMP;
        protected string mON_COM1;
        /// <summary>
        /// The field moN_COM2, with its odd lowercase-o spelling, is the one behind the MON_COM2
        /// property; there is no field named mON_COM2. Renaming either side must keep that pairing
        /// intact.
        /// </summary>
        protected string moN_COM2;
        protected string tIP_MCO1 = string.Empty;
        protected string tIP_MCO2 = string.Empty;
        protected string fPA_COM1 = string.Empty;
        protected string fPA_COM2 = string.Empty;
        protected string iMP_GARA;
        protected decimal vAL_AGRE;
        protected string mAR_MERC = String.Empty;
        protected string mOD_MERC = String.Empty;
        protected string cOD_PROD = String.Empty;
        protected string vIN_VEHI = String.Empty;
        protected string kMT_VEHI;
        protected string oBS_FRAC = String.Empty;
        protected decimal vAL_NORF;
        protected decimal vAL_COMF;
        protected string fAC_PROR;
        protected string fPA_ESPE = String.Empty;
        protected string cAS_PREF = String.Empty;
        protected string cOM_PREF = String.Empty;
        protected string mON_ESPE;
        protected string pOR_COMP;
        protected decimal cAN_FACT;
        protected decimal cAN_TARI;
        protected string cOM_TLC = String.Empty;
        protected string dECR_TLC = String.Empty;
        protected string fEC_TLC = String.Empty;
        protected string pRE_ESTI;
        protected string uNI_ESTI;
        /// <summary>
        /// Like the other fields without an initializer, this one stays null until something
        /// assigns it.
        /// </summary>
        protected string vAL_RETORNO;

        /// <summary>
        /// The properties are plain pass-throughs. Assigning null to a property whose field started
        /// as String.Empty stores null, so the empty-string default holds only until the first set.
        /// </summary>
        public string NUM_REFE { get => nUM_REFE; set => nUM_REFE = value; }
        public int NUM_PART { get => nUM_PART; set => nUM_PART = value; }
        public int SUB_PART { get => sUB_PART; set => sUB_PART = value; }
        public string FRACCION { get => fRACCION; set => fRACCION = value; }
        public decimal MON_FACT { get => mON_FACT; set => mON_FACT = value; }
        public string TIP_MONE { get => tIP_MONE; set => tIP_MONE = value; }
        public string UNI_TARI { get => uNI_TARI; set => uNI_TARI = value; }
        public string UNI_FACT { get => uNI_FACT; set => uNI_FACT = value; }
        public string DES_MERC { get => dES_MERC; set => dES_MERC = value; }
        public string PAI_ORIG { get => pAI_ORIG; set => pAI_ORIG = value; }
        public string PAI_VEND { get => pAI_VEND; set => pAI_VEND = value; }
        public string EFE_ORIG { get => eFE_ORIG; set => eFE_ORIG = value; }
        public string EFE_DEST { get => eFE_DEST; set => eFE_DEST = value; }
        public string EFE_COMP { get => eFE_COMP; set => eFE_COMP = value; }
        public string EFE_VEND { get => eFE_VEND; set => eFE_VEND = value; }
        public string TIP_MERC { get => tIP_MERC; set => tIP_MERC = value; }
        public string USO_CARA { get => uSO_CARA; set => uSO_CARA = value; }
        public string CVE_VALO { get => cVE_VALO; set => cVE_VALO = value; }
        public int CVE_VINC { get => cVE_VINC; set => cVE_VINC = value; }
        public string CAS_TLCS { get => cAS_TLCS; set => cAS_TLCS = value; }
        public decimal ADVAL { get => aDVAL; set => aDVAL = value; }
        public string POR_ADV1 { get => pOR_ADV1; set => pOR_ADV1 = value; }
        public string POR_ADV2 { get => pOR_ADV2; set => pOR_ADV2 = value; }
        public string FPA_ADV1 { get => fPA_ADV1; set => fPA_ADV1 = value; }
        public string FPA_ADV2 { get => fPA_ADV2; set => fPA_ADV2 = value; }
        public string ARA_ESPE { get => aRA_ESPE; set => aRA_ESPE = value; }
        public string CON_AZUC { get => cON_AZUC; set => cON_AZUC = value; }
        public decimal MON_SUNT { get => mON_SUNT; set => mON_SUNT = value; }
        public decimal MON_DTAP { get => mON_DTAP; set => mON_DTAP = value; }
        public decimal PORC_IVA { get => pORC_IVA; set => pORC_IVA = value; }
        public string POR_IVA1 { get => pOR_IVA1; set => pOR_IVA1 = value; }
        public string POR_IVA2 { get => pOR_IVA2; set => pOR_IVA2 = value; }
        public string FPA_IVA1 { get => fPA_IVA1; set => fPA_IVA1 = value; }
        public string FPA_IVA2 { get => fPA_IVA2; set => fPA_IVA2 = value; }
        public decimal PRE_DETA { get => pRE_DETA; set => pRE_DETA = value; }
        public string NUM_UNID { get => nUM_UNID; set => nUM_UNID = value; }
        public string CAL_IEPS { get => cAL_IEPS; set => cAL_IEPS = value; }
        public string MON_IEPS { get => mON_IEPS; set => mON_IEPS = value; }
        public string FPA_IEPS { get => fPA_IEPS; set => fPA_IEPS = value; }
        public string CAL_ISAN { get => cAL_ISAN; set => cAL_ISAN = value; }
        public string FPA_ISAN { get => fPA_ISAN; set => fPA_ISAN = value; }
        public string CAL_COMP { get => cAL_COMP; set => cAL_COMP = value; }
        public string MON_COM1 { get => mON_COM1; set => mON_COM1 = value; }
        /// <summary>
        /// This getter and setter use moN_COM2, the lone field whose casing differs from its
        /// property.
        /// </summary>
        public string MON_COM2 { get => moN_COM2; set => moN_COM2 = value; }
        public string TIP_MCO1 { get => tIP_MCO1; set => tIP_MCO1 = value; }
        public string TIP_MCO2 { get => tIP_MCO2; set => tIP_MCO2 = value; }
        public string FPA_COM1 { get => fPA_COM1; set => fPA_COM1 = value; }
        public string FPA_COM2 { get => fPA_COM2; set => fPA_COM2 = value; }
        public string IMP_GARA { get => iMP_GARA; set => iMP_GARA = value; }
        public decimal VAL_AGRE { get => vAL_AGRE; set => vAL_AGRE = value; }
        public string MAR_MERC { get => mAR_MERC; set => mAR_MERC = value; }
        public string MOD_MERC { get => mOD_MERC; set => mOD_MERC = value; }
        public string COD_PROD { get => cOD_PROD; set => cOD_PROD = value; }
        public string VIN_VEHI { get => vIN_VEHI; set => vIN_VEHI = value; }
        public string KMT_VEHI { get => kMT_VEHI; set => kMT_VEHI = value; }
        public string OBS_FRAC { get => oBS_FRAC; set => oBS_FRAC = value; }
        public decimal VAL_NORF { get => vAL_NORF; set => vAL_NORF = value; }
        public decimal VAL_COMF { get => vAL_COMF; set => vAL_COMF = value; }
        public string FAC_PROR { get => fAC_PROR; set => fAC_PROR = value; }
        public string FPA_ESPE { get => fPA_ESPE; set => fPA_ESPE = value; }
        public string CAS_PREF { get => cAS_PREF; set => cAS_PREF = value; }
        public string COM_PREF { get => cOM_PREF; set => cOM_PREF = value; }
        public string MON_ESPE { get => mON_ESPE; set => mON_ESPE = value; }
        public string POR_COMP { get => pOR_COMP; set => pOR_COMP = value; }
        public decimal CAN_FACT { get => cAN_FACT; set => cAN_FACT = value; }
        public decimal CAN_TARI { get => cAN_TARI; set => cAN_TARI = value; }
        public string COM_TLC { get => cOM_TLC; set => cOM_TLC = value; }
        public string DECR_TLC { get => dECR_TLC; set => dECR_TLC = value; }
        public string PRE_ESTI { get => pRE_ESTI; set => pRE_ESTI = value; }
        public string UNI_ESTI { get => uNI_ESTI; set => uNI_ESTI = value; }
        public string VAL_RETORNO { get => vAL_RETORNO; set => vAL_RETORNO = value; }
        /// <summary>
        /// FEC_TLC is declared after VAL_RETORNO, although its field sits next to cOM_TLC and
        /// dECR_TLC. The order in which members are declared does not change how the class behaves.
        /// </summary>
        public string FEC_TLC { get => fEC_TLC; set => fEC_TLC = value; }

    }

    public class SAAIO_FACTUR3
    {
    }

    public class SAAIO_FACPAR3
    {
    }

    /// <summary>
    /// This narrower row shares NUM_REFE, NUM_PART and FRACCION with SAAIO_FRACCI, but it has no
    /// SUB_PART. Code that matches the two classes can compare only on the members they both have.
    /// </summary>
    public class SAAIO_303FRA
    {
        protected string nUM_REFE = String.Empty;
        protected int nUM_PART;
        protected string fRACCION = String.Empty;
        protected string pAI_DEST = String.Empty;
        /// <summary>
        /// Float holds about seven significant digits. A value such as 12345678.9 stored in
        /// VAL_MERC reads back as 12345679, and sums over many rows can drift by small amounts.
        /// </summary>
        protected float vAL_MERC;
        protected float mON_IGI;
        protected float mON_EXEN;
        protected float aRA_TLCN;
        /// <summary>
        /// MON_TLCN is text, while the amounts around it are float. Any arithmetic with it needs a
        /// parse first.
        /// </summary>
        protected string mON_TLCN = String.Empty;
        protected string oBS_PART = String.Empty;
        /// <summary>
        /// IMP_LIQUI is float like the other amounts, so the precision limit described above
        /// applies to it as well.
        /// </summary>
        protected float iMP_LIQUI;
        protected string fPA_LIQUI = String.Empty;

        public string NUM_REFE { get => nUM_REFE; set => nUM_REFE = value; }
        public int NUM_PART { get => nUM_PART; set => nUM_PART = value; }
        public string FRACCION { get => fRACCION; set => fRACCION = value; }
        public string PAI_DEST { get => pAI_DEST; set => pAI_DEST = value; }
        public float VAL_MERC { get => vAL_MERC; set => vAL_MERC = value; }
        public float MON_IGI { get => mON_IGI; set => mON_IGI = value; }
        public float MON_EXEN { get => mON_EXEN; set => mON_EXEN = value; }
        public float ARA_TLCN { get => aRA_TLCN; set => aRA_TLCN = value; }
        public string MON_TLCN { get => mON_TLCN; set => mON_TLCN = value; }
        public string OBS_PART { get => oBS_PART; set => oBS_PART = value; }
        public float IMP_LIQUI { get => iMP_LIQUI; set => iMP_LIQUI = value; }
        public string FPA_LIQUI { get => fPA_LIQUI; set => fPA_LIQUI = value; }
    }

}
