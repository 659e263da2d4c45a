// Written for the build: no first-commit file holds SAAIO_PEDIMERenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <summary>
    /// Holds one row of the SAAIO_PEDIME table, with one string property per column, serialized by
    /// XmlSerializer as same-named child elements of a renglon element. Unlike SAAIO_FRACCIRenglon
    /// it has no decimal member, so a missing or empty element never makes deserialization throw.
    /// Every column, whatever it holds, stays as the text received, and any arithmetic on it needs
    /// parsing by the caller.
    /// </summary>
    [Serializable]
    public class SAAIO_PEDIMERenglon
    {
        /// <summary>
        /// Columns are declared in alphabetical order of their names. No XmlElement Order is given,
        /// so the reader matches child elements by name in any order, and an incoming document need
        /// not follow this order.
        /// </summary>
        public string ADU_DESP { get; set; }
        /// <summary>
        /// ADU_DESPO, like CVE_PEDIO, FEC_PAGOO, NUM_PEDIO, NUM_REFEO and PAT_AGENO, is a column of
        /// its own beside the one without the trailing O; this type neither copies nor compares the
        /// two, so setting one leaves the other unchanged.
        /// </summary>
        public string ADU_DESPO { get; set; }
        public string ADU_ENTR { get; set; }
        public string ADU_TRAN { get; set; }
        public string AUT_OBSE { get; set; }
        public string AUT_REGI { get; set; }
        public string CAN_BULT { get; set; }
        public string CAN_BULTSUBD { get; set; }
        public string COP_REFE { get; set; }
        public string CVE_ALMA { get; set; }
        public string CVE_BANC { get; set; }
        public string CVE_CAPT { get; set; }
        public string CVE_CNTA { get; set; }
        public string CVE_IMPO { get; set; }
        public string CVE_PEDI { get; set; }
        public string CVE_PEDIO { get; set; }
        public string CVE_REFIS { get; set; }
        public string CVE_REPR { get; set; }
        public string DES_ORIG { get; set; }
        public string DIA_PAGO { get; set; }
        public string EMP_FACT { get; set; }
        public string FAC_ACTU { get; set; }
        public string FAC_AJUS { get; set; }
        public string FEC_ENTR { get; set; }
        public string FEC_ESPE { get; set; }
        public string FEC_PAGO { get; set; }
        public string FEC_PAGOO { get; set; }
        public string FIR_ELEC { get; set; }
        public string FIR_PAGO { get; set; }
        public string FIR_REME { get; set; }
        public string HOR_PAGO { get; set; }
        public string IMP_EXPO { get; set; }
        public string MAR_NUME { get; set; }
        public string MON_VASE { get; set; }
        public string MTR_ARRI { get; set; }
        public string MTR_ENTR { get; set; }
        public string MTR_SALI { get; set; }
        public string NUM_CAJA { get; set; }
        public string NUM_CAND { get; set; }
        public string NUM_FRAC { get; set; }
        public string NUM_OPER { get; set; }
        public string NUM_PEDI { get; set; }
        public string NUM_PEDIO { get; set; }
        /// <summary>
        /// NUM_REFE is a plain string here as on the other row types, and it is stored
        /// independently of NUM_REFEO on the next line.
        /// </summary>
        public string NUM_REFE { get; set; }
        public string NUM_REFEO { get; set; }
        public string PAR_2DTA { get; set; }
        public string PAT_AGEN { get; set; }
        public string PAT_AGENO { get; set; }
        public string PES_BRUT { get; set; }
        public string REG_ADUA { get; set; }
        public string REG_ENTRADA { get; set; }
        public string SEC_DESP { get; set; }
        public string TAS_DTA { get; set; }
        public string TIP_ACTU { get; set; }
        public string TIP_CAMB { get; set; }
        public string TIP_MOVA { get; set; }
        public string TIP_PEDI { get; set; }
        public string TOT_DEDU { get; set; }
        public string TOT_EFEC { get; set; }
        public string TOT_INCR { get; set; }
        public string TOT_OTRO { get; set; }
        public string TOT_PAGO { get; set; }
        public string TOT_VEHI { get; set; }
        public string TTA_DTA { get; set; }
        public string VAL_COME { get; set; }
        public string VAL_DLLS { get; set; }
        public string VAL_NORM { get; set; }
    }
}
