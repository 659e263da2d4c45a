// Written for the build: the tables of the CASA customs system (EspejoCASA, the mirror of a pedimento) that
// EspejoCASADAL (src/Grupo/SupplyTrack.cs) reads and no first-commit file holds. As the sibling classes of
// SupplyTrack.Objects.EspejoCASA (SAAIO_IDEFRA, SAAIO_INCREM, CTRAC_CLIENT, ...), each property is a column of the table
// under its CASA name. The columns are the ones EspejoCASABLL copies into the CASASystem rows (strings unless it reads
// them as numbers or dates); the tables whose columns nothing reads hold their key, NUM_REFE (the reference of the
// pedimento that every CASA operation table carries).
using System;

namespace SupplyTrack.Objects.EspejoCASA
{
    /// <summary>Table CTRAC_TRANSP of the CASA system.</summary>
    [Serializable]
    public class CTRAC_TRANSP
    {
        /// <summary>
        /// Every column of this table is a string that defaults to empty, so an unset column reads
        /// as "" and never as null. FEC_BAJA is included and kept as text.
        /// </summary>
        public string CUR_TRAN { get; set; } = string.Empty;
        public string CVE_BENEFI { get; set; } = string.Empty;
        public string CVE_TRAN { get; set; } = string.Empty;
        public string DOM_TRA { get; set; } = string.Empty;
        public string FEC_BAJA { get; set; } = string.Empty;
        public string NOM_REPR { get; set; } = string.Empty;
        public string NOM_TRAN { get; set; } = string.Empty;
        public string PAI_TRAN { get; set; } = string.Empty;
        public string RAZ_SOC { get; set; } = string.Empty;
        public string REG_TRAN { get; set; } = string.Empty;
        public string RFC_REPR { get; set; } = string.Empty;
        public string RFC_TRAN { get; set; } = string.Empty;
        public string TIP_TRAN { get; set; } = string.Empty;
    }

    /// <summary>Table PROFPO_DOCCER of the CASA system.</summary>
    [Serializable]
    public class PROFPO_DOCCER
    {
        /// <summary>
        /// Only NUM_REFE is declared, so an object of this table carries nothing but its reference.
        /// </summary>
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table PROFPO_FRACCI of the CASA system.</summary>
    [Serializable]
    public class PROFPO_FRACCI
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table PROFPO_TRANS of the CASA system.</summary>
    [Serializable]
    public class PROFPO_TRANS
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_AVIELECT of the CASA system.</summary>
    [Serializable]
    public class SAAIO_AVIELECT
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_CANDOS of the CASA system.</summary>
    [Serializable]
    public class SAAIO_CANDOS
    {
        public string NUM_REFE { get; set; } = string.Empty;
        /// <summary>
        /// CONS_CAND is an int, so an unset value reads as 0; the other columns default to empty
        /// strings.
        /// </summary>
        public int CONS_CAND { get; set; }
        public string CVEIDE_TRA { get; set; } = string.Empty;
        public string NUM_1REV { get; set; } = string.Empty;
        public string NUM_2REV { get; set; } = string.Empty;
        public string NUM_CAND { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_CONTEN of the CASA system.</summary>
    [Serializable]
    public class SAAIO_CONTEN
    {
        public string NUM_REFE { get; set; } = string.Empty;
        /// <summary>
        /// CONS_CONT defaults to 0, while the container columns that follow are strings defaulting
        /// to empty.
        /// </summary>
        public int CONS_CONT { get; set; }
        public string CVE_CONT { get; set; } = string.Empty;
        public string NUM_CONT { get; set; } = string.Empty;
        public string NUM_SELLOS { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_CONTFRA of the CASA system.</summary>
    [Serializable]
    public class SAAIO_CONTFRA
    {
        public string NUM_REFE { get; set; } = string.Empty;
        public string CVE_IMPU { get; set; } = string.Empty;
        public string FPA_IMPU { get; set; } = string.Empty;
        /// <summary>
        /// NUM_PART is an int and TOT_IMPU and VAL_TASA are decimals, all defaulting to 0.
        /// CVE_IMPU, FPA_IMPU and TIP_TASA stay text.
        /// </summary>
        public int NUM_PART { get; set; }
        public string TIP_TASA { get; set; } = string.Empty;
        public decimal TOT_IMPU { get; set; }
        public decimal VAL_TASA { get; set; }
    }

    /// <summary>Table SAAIO_CONTREC of the CASA system.</summary>
    [Serializable]
    public class SAAIO_CONTREC
    {
        public string NUM_REFE { get; set; } = string.Empty;
        public string CVE_IMPU { get; set; } = string.Empty;
        public string FPA_IMPU { get; set; } = string.Empty;
        /// <summary>
        /// This table has the same shape as SAAIO_CONTFRA except that TIP_IMPU takes the place of
        /// NUM_PART.
        /// </summary>
        public string TIP_IMPU { get; set; } = string.Empty;
        public string TIP_TASA { get; set; } = string.Empty;
        public decimal TOT_IMPU { get; set; }
        public decimal VAL_TASA { get; set; }
    }

    /// <summary>Table SAAIO_COVE of the CASA system.</summary>
    [Serializable]
    public class SAAIO_COVE
    {
        public string NUM_REFE { get; set; } = string.Empty;
        /// <summary>
        /// CONS_COVE and CONS_FACT are ints that default to 0.
        /// </summary>
        public int CONS_COVE { get; set; }
        public int CONS_FACT { get; set; }
        public string CVE_REPR { get; set; } = string.Empty;
        public string ERR_COVE { get; set; } = string.Empty;
        public string ERR_COVE2 { get; set; } = string.Empty;
        public string E_DOCUMENT { get; set; } = string.Empty;
        /// <summary>
        /// FEC_ENV is nullable, so a missing value stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? FEC_ENV { get; set; }
        public string FIG_FIRM { get; set; } = string.Empty;
        public string FIR_DIGIT { get; set; } = string.Empty;
        public string FIR_DIGIT2 { get; set; } = string.Empty;
        public string FOL_COVE { get; set; } = string.Empty;
        public string MED_TRANSP { get; set; } = string.Empty;
        public string NUM_CER { get; set; } = string.Empty;
        public string NUM_ECON { get; set; } = string.Empty;
        public string NUM_PLAC { get; set; } = string.Empty;
        public string RFC_TRANSP { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_COVESER3 of the CASA system.</summary>
    [Serializable]
    public class SAAIO_COVESER3
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_COVETAP of the CASA system.</summary>
    [Serializable]
    public class SAAIO_COVETAP
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_DESTIN of the CASA system.</summary>
    [Serializable]
    public class SAAIO_DESTIN
    {
        public string NUM_REFE { get; set; } = string.Empty;
        public string CVE_PRO { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_FACCAPT of the CASA system.</summary>
    [Serializable]
    public class SAAIO_FACCAPT
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_FACCAR of the CASA system.</summary>
    [Serializable]
    public class SAAIO_FACCAR
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_FACTUR of the CASA system.</summary>
    public partial class SAAIO_FACTUR
    {
        /// <summary>
        /// Unlike the other tables here, this class is declared partial and carries no Serializable
        /// attribute in this declaration.
        /// </summary>
        public string NUM_REFE { get; set; } = string.Empty;
        public string CANT_NIU { get; set; } = string.Empty;
        /// <summary>
        /// CAN_BULT is a string here but an int in SAAIO_PEDIME, so copying it between the two
        /// needs a conversion.
        /// </summary>
        public string CAN_BULT { get; set; } = string.Empty;
        public string CAN_FISC { get; set; } = string.Empty;
        public string CER_ORIG { get; set; } = string.Empty;
        public int CONS_FACT { get; set; }
        public string CVE_PROV { get; set; } = string.Empty;
        public string CVE_PROV2 { get; set; } = string.Empty;
        public string CVE_REFIS { get; set; } = string.Empty;
        public string DAT_VEHI { get; set; } = string.Empty;
        public decimal EQU_DLLS { get; set; }
        public int EXIS_VINC { get; set; }
        public string EXP_CONF { get; set; } = string.Empty;
        /// <summary>
        /// FEC_FACT is a non-nullable DateTime, so an unset value is DateTime.MinValue; FEC_SALI,
        /// by contrast, is held as a string.
        /// </summary>
        public DateTime FEC_FACT { get; set; }
        public string FEC_SALI { get; set; } = string.Empty;
        public string FOL_COVE { get; set; } = string.Empty;
        public string ICO_FACT { get; set; } = string.Empty;
        /// <summary>
        /// IdFactura is an int that defaults to 0.
        /// </summary>
        public int IdFactura { get; set; }
        public string MAR_NUME { get; set; } = string.Empty;
        public decimal MON_FACT { get; set; }
        public string NUM_CONT { get; set; } = string.Empty;
        public string NUM_FACT { get; set; } = string.Empty;
        public string NUM_FACT2 { get; set; } = string.Empty;
        public string NUM_GUIA { get; set; } = string.Empty;
        public string NUM_IDU { get; set; } = string.Empty;
        public string NUM_PEDI { get; set; } = string.Empty;
        public string NUM_PEDIDO { get; set; } = string.Empty;
        public string NUM_REM { get; set; } = string.Empty;
        public string OBS_COVE { get; set; } = string.Empty;
        public string OBS_COVE2 { get; set; } = string.Empty;
        public string PESO_GRANEL { get; set; } = string.Empty;
        public decimal PES_BRUT { get; set; }
        public string REL_FACT { get; set; } = string.Empty;
        public string SUB_FACT { get; set; } = string.Empty;
        public string TIP_MOFA { get; set; } = string.Empty;
        public decimal VAL_DLLS { get; set; }
        public decimal VAL_EXTR { get; set; }
    }

    /// <summary>Table SAAIO_FEA of the CASA system.</summary>
    [Serializable]
    public class SAAIO_FEA
    {
        public string NUM_REFE { get; set; } = string.Empty;
        public string CVE_CAPT { get; set; } = string.Empty;
        public string NOM_ARCH { get; set; } = string.Empty;
        public string NUM_FEA { get; set; } = string.Empty;
        public string NUM_FEA2 { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_FRACAMZ2 of the CASA system.</summary>
    [Serializable]
    public class SAAIO_FRACAMZ2
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_GUIAS of the CASA system.</summary>
    [Serializable]
    public class SAAIO_GUIAS
    {
        public string NUM_REFE { get; set; } = string.Empty;
        /// <summary>
        /// CONS_GUIA defaults to 0, and GUIA and IDE_MH default to empty.
        /// </summary>
        public int CONS_GUIA { get; set; }
        public string GUIA { get; set; } = string.Empty;
        public string IDE_MH { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_IDEPAR of the CASA system.</summary>
    [Serializable]
    public class SAAIO_IDEPAR
    {
        public string NUM_REFE { get; set; } = string.Empty;
        public int CONS_FACT { get; set; }
        public int CONS_PART { get; set; }
        public string CVE_PERM { get; set; } = string.Empty;
        public string FEC_PERM { get; set; } = string.Empty;
        /// <summary>
        /// NUM_IDE is an int while FEC_PERM is text; the NUM_PERM columns are all strings.
        /// </summary>
        public int NUM_IDE { get; set; }
        public string NUM_PERM { get; set; } = string.Empty;
        public string NUM_PERM2 { get; set; } = string.Empty;
        public string NUM_PERM3 { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_IDEPED of the CASA system.</summary>
    [Serializable]
    public class SAAIO_IDEPED
    {
        public string NUM_REFE { get; set; } = string.Empty;
        public string COM_IDEN { get; set; } = string.Empty;
        public string COM_IDEN2 { get; set; } = string.Empty;
        public string COM_IDEN3 { get; set; } = string.Empty;
        public string CVE_IDEN { get; set; } = string.Empty;
        public string CVE_REPR { get; set; } = string.Empty;
        /// <summary>
        /// FEC_ENV is nullable, as in SAAIO_COVE, while the other columns are strings or the int
        /// NUM_IDE.
        /// </summary>
        public DateTime? FEC_ENV { get; set; }
        public string FIG_FIRM { get; set; } = string.Empty;
        public string FOL_TRAMI { get; set; } = string.Empty;
        public string NOM_ARCH { get; set; } = string.Empty;
        public int NUM_IDE { get; set; }
        public string NUM_OPER { get; set; } = string.Empty;
        public string TIP_ARCH { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_PA2MER of the CASA system.</summary>
    [Serializable]
    public class SAAIO_PA2MER
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_PA2REF of the CASA system.</summary>
    [Serializable]
    public class SAAIO_PA2REF
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_PARCONS of the CASA system.</summary>
    [Serializable]
    public class SAAIO_PARCONS
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_PARTID of the CASA system.</summary>
    [Serializable]
    public class SAAIO_PARTID
    {
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_PEDIME of the CASA system.</summary>
    [Serializable]
    public class SAAIO_PEDIME
    {
        public string NUM_REFE { get; set; } = string.Empty;
        public string ADU_DESP { get; set; } = string.Empty;
        public string ADU_DESPO { get; set; } = string.Empty;
        public string ADU_ENTR { get; set; } = string.Empty;
        public string ADU_TRAN { get; set; } = string.Empty;
        public string AUT_OBSE { get; set; } = string.Empty;
        public string AUT_REGI { get; set; } = string.Empty;
        /// <summary>
        /// AgenteFacturante is the one mixed-case name among this table's columns and is used as
        /// written.
        /// </summary>
        public string AgenteFacturante { get; set; } = string.Empty;
        /// <summary>
        /// CAN_BULT and NUM_CAJA are ints here; CAN_BULTSUBD stays a string.
        /// </summary>
        public int CAN_BULT { get; set; }
        public string CAN_BULTSUBD { get; set; } = string.Empty;
        public string COP_REFE { get; set; } = string.Empty;
        public string CVE_ALMA { get; set; } = string.Empty;
        public string CVE_BANC { get; set; } = string.Empty;
        public string CVE_CAPT { get; set; } = string.Empty;
        public string CVE_CNTA { get; set; } = string.Empty;
        public string CVE_IMPO { get; set; } = string.Empty;
        public string CVE_PEDI { get; set; } = string.Empty;
        public string CVE_PEDIO { get; set; } = string.Empty;
        public string CVE_REFIS { get; set; } = string.Empty;
        public string CVE_REPR { get; set; } = string.Empty;
        public string DES_ORIG { get; set; } = string.Empty;
        /// <summary>
        /// DIA_PAGO, FEC_ENTR and FEC_PAGO are nullable dates that stay null when absent. FEC_ESPE
        /// and FEC_PAGOO are plain strings.
        /// </summary>
        public DateTime? DIA_PAGO { get; set; }
        public string EMP_FACT { get; set; } = string.Empty;
        public string FAC_ACTU { get; set; } = string.Empty;
        public decimal FAC_AJUS { get; set; }
        public DateTime? FEC_ENTR { get; set; }
        public string FEC_ESPE { get; set; } = string.Empty;
        public DateTime? FEC_PAGO { get; set; }
        public string FEC_PAGOO { get; set; } = string.Empty;
        public string FIR_ELEC { get; set; } = string.Empty;
        public string FIR_PAGO { get; set; } = string.Empty;
        public string FIR_REME { get; set; } = string.Empty;
        public string HOR_PAGO { get; set; } = string.Empty;
        /// <summary>
        /// IMP_EXPO is a char with no initialiser, so an unset value is '\0', not an empty string.
        /// </summary>
        public char IMP_EXPO { get; set; }
        public string MAR_NUME { get; set; } = string.Empty;
        public string MON_VASE { get; set; } = string.Empty;
        public string MTR_ARRI { get; set; } = string.Empty;
        public string MTR_ENTR { get; set; } = string.Empty;
        public string MTR_SALI { get; set; } = string.Empty;
        public int NUM_CAJA { get; set; }
        public string NUM_CAND { get; set; } = string.Empty;
        public string NUM_FRAC { get; set; } = string.Empty;
        public string NUM_OPER { get; set; } = string.Empty;
        public string NUM_PEDI { get; set; } = string.Empty;
        public string NUM_PEDIO { get; set; } = string.Empty;
        public string NUM_REFEO { get; set; } = string.Empty;
        public string PAR_2DTA { get; set; } = string.Empty;
        public string PAT_AGEN { get; set; } = string.Empty;
        public string PAT_AGENO { get; set; } = string.Empty;
        public decimal PES_BRUT { get; set; }
        public string REG_ADUA { get; set; } = string.Empty;
        public string REG_ENTRADA { get; set; } = string.Empty;
        public string SEC_DESP { get; set; } = string.Empty;
        public string TAS_DTA { get; set; } = string.Empty;
        public string TIP_ACTU { get; set; } = string.Empty;
        /// <summary>
        /// TIP_CAMB is a decimal that defaults to 0, unlike the string TIP_MOVA and TIP_PEDI.
        /// </summary>
        public decimal TIP_CAMB { get; set; }
        public string TIP_MOVA { get; set; } = string.Empty;
        public string TIP_PEDI { get; set; } = string.Empty;
        public string TOT_DEDU { get; set; } = string.Empty;
        public decimal TOT_EFEC { get; set; }
        public decimal TOT_INCR { get; set; }
        public decimal TOT_OTRO { get; set; }
        public string TOT_PAGO { get; set; } = string.Empty;
        public string TOT_VEHI { get; set; } = string.Empty;
        public string TTA_DTA { get; set; } = string.Empty;
        public decimal VAL_COME { get; set; }
        public decimal VAL_DLLS { get; set; }
        public decimal VAL_NORM { get; set; }
    }

    /// <summary>Table SAAIO_PEDIME2 of the CASA system.</summary>
    [Serializable]
    public class SAAIO_PEDIME2
    {
        public string NUM_REFE { get; set; } = string.Empty;
        public string ANEX_PED { get; set; } = string.Empty;
        public string ARCH_CPAGO { get; set; } = string.Empty;
        public string ARCH_LCAPT { get; set; } = string.Empty;
        public string BLOQ_PEDI { get; set; } = string.Empty;
        public string CMB_REG { get; set; } = string.Empty;
        public string CVE_IMPOO { get; set; } = string.Empty;
        public string CVE_OFNA { get; set; } = string.Empty;
        public string DAT_ADIC { get; set; } = string.Empty;
        public string DAT_ADIC2 { get; set; } = string.Empty;
        public string DAT_ADIC3 { get; set; } = string.Empty;
        public string EXCL_FACT { get; set; } = string.Empty;
        public string FEC_ULTRECT { get; set; } = string.Empty;
        public string FOL_COVE { get; set; } = string.Empty;
        public string FRAC_VUL { get; set; } = string.Empty;
        public string MCOBR_LCAPT { get; set; } = string.Empty;
        public string MECA_PAGO { get; set; } = string.Empty;
        public string MPRES_LCAPT { get; set; } = string.Empty;
        /// <summary>
        /// PAG_IMP is the only numeric column of this table; the rest are strings defaulting to
        /// empty.
        /// </summary>
        public decimal PAG_IMP { get; set; }
        public string PAG_LCAP { get; set; } = string.Empty;
        public string PLN_CODE { get; set; } = string.Empty;
        public string PROC_EDOC { get; set; } = string.Empty;
        public string SUB_REFE { get; set; } = string.Empty;
        public string TRN_LACPT { get; set; } = string.Empty;
    }

    /// <summary>Table SAAIO_PERMIS of the CASA system.</summary>
    [Serializable]
    public class SAAIO_PERMIS
    {
        public string NUM_REFE { get; set; } = string.Empty;
        /// <summary>
        /// CAN_TARI and VAL_CDLL are decimals and NUM_PART is an int, all defaulting to 0.
        /// </summary>
        public decimal CAN_TARI { get; set; }
        public string CVE_PERM { get; set; } = string.Empty;
        public string FEC_PERM { get; set; } = string.Empty;
        public string FIR_ELEC { get; set; } = string.Empty;
        public int NUM_PART { get; set; }
        public string NUM_PERM { get; set; } = string.Empty;
        public string PER_IDEN { get; set; } = string.Empty;
        public decimal VAL_CDLL { get; set; }
    }

    /// <summary>Table SAAIO_RECTI of the CASA system.</summary>
    [Serializable]
    public class SAAIO_RECTI
    {
        public string NUM_REFE { get; set; } = string.Empty;
        public string FAC_RCON { get; set; } = string.Empty;
        public string FAC_RECT { get; set; } = string.Empty;
        /// <summary>
        /// TOT_EFEC and TOT_OTRO are decimals here, as in SAAIO_PEDIME, while FAC_RCON and FAC_RECT
        /// stay text.
        /// </summary>
        public decimal TOT_EFEC { get; set; }
        public decimal TOT_OTRO { get; set; }
    }

    /// <summary>Table SAAIO_VEHFRA of the CASA system.</summary>
    [Serializable]
    public class SAAIO_VEHFRA
    {
        /// <summary>
        /// Only NUM_REFE is declared for this table.
        /// </summary>
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAGARO_ANALAB of the CASA system.</summary>
    [Serializable]
    public class SAGARO_ANALAB
    {
        /// <summary>
        /// Only NUM_REFE is declared for this table.
        /// </summary>
        public string NUM_REFE { get; set; } = string.Empty;
    }

    /// <summary>Table SAGARO_TRANSP of the CASA system.</summary>
    [Serializable]
    public class SAGARO_TRANSP
    {
        /// <summary>
        /// Only NUM_REFE is declared for this table.
        /// </summary>
        public string NUM_REFE { get; set; } = string.Empty;
    }
}
