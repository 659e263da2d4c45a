// Written for the build: no first-commit file holds SAAIO_FRACCIRenglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <summary>
    /// Holds one row of the SAAIO_FRACCI table, with one public read/write property per column.
    /// XmlSerializer reads and writes these properties as child elements of a renglon element, each
    /// named exactly as its property. NUM_PART is the only decimal. Every other column is a string,
    /// so amounts, rates and codes keep whatever text the document carries and are never parsed or
    /// checked here.
    /// </summary>
    [Serializable]
    public class SAAIO_FRACCIRenglon
    {
        /// <summary>
        /// A string property stays null when its element is absent, and XmlSerializer leaves null
        /// strings out when writing, so a round trip drops absent columns rather than writing empty
        /// ones; an empty element comes back as an empty string.
        /// </summary>
        public string ADVAL { get; set; }
        public string ARA_ESPE { get; set; }
        public string CAL_COMP { get; set; }
        public string CAL_IEPS { get; set; }
        public string CAL_ISAN { get; set; }
        public string CAN_FACT { get; set; }
        public string CAN_TARI { get; set; }
        public string CAS_PREF { get; set; }
        public string CAS_TLCS { get; set; }
        public string COD_PROD { get; set; }
        public string COM_PREF { get; set; }
        public string COM_TLC { get; set; }
        public string CON_AZUC { get; set; }
        public string CVE_VALO { get; set; }
        public string CVE_VINC { get; set; }
        public string DECR_TLC { get; set; }
        public string DES_MERC { get; set; }
        public string EFE_COMP { get; set; }
        public string EFE_DEST { get; set; }
        public string EFE_ORIG { get; set; }
        public string EFE_VEND { get; set; }
        public string FAC_PROR { get; set; }
        public string FEC_TLC { get; set; }
        public string FPA_ADV1 { get; set; }
        public string FPA_ADV2 { get; set; }
        public string FPA_COM1 { get; set; }
        public string FPA_COM2 { get; set; }
        public string FPA_ESPE { get; set; }
        public string FPA_IEPS { get; set; }
        public string FPA_ISAN { get; set; }
        public string FPA_IVA1 { get; set; }
        public string FPA_IVA2 { get; set; }
        public string FRACCION { get; set; }
        public string IMP_GARA { get; set; }
        public string KMT_VEHI { get; set; }
        public string MAR_MERC { get; set; }
        public string MOD_MERC { get; set; }
        public string MON_COM1 { get; set; }
        public string MON_COM2 { get; set; }
        public string MON_DTAP { get; set; }
        public string MON_ESPE { get; set; }
        public string MON_FACT { get; set; }
        public string MON_IEPS { get; set; }
        public string MON_SUNT { get; set; }
        /// <summary>
        /// NUM_PART is a decimal, so it is always written, as 0 when never set, and an element
        /// whose text is not a valid decimal, such as an empty one, makes deserialization throw
        /// instead of yielding a default.
        /// </summary>
        public decimal NUM_PART { get; set; }
        /// <summary>
        /// NUM_REFE is declared as a string on every renglon row type in this namespace, and this
        /// type neither trims nor normalizes it, so leading zeros or spaces in the received text
        /// are kept.
        /// </summary>
        public string NUM_REFE { get; set; }
        public string NUM_UNID { get; set; }
        public string OBS_FRAC { get; set; }
        public string PAI_ORIG { get; set; }
        public string PAI_VEND { get; set; }
        public string POR_ADV1 { get; set; }
        public string POR_ADV2 { get; set; }
        public string POR_COMP { get; set; }
        public string POR_IVA1 { get; set; }
        public string POR_IVA2 { get; set; }
        public string PORC_IVA { get; set; }
        public string PRE_DETA { get; set; }
        public string PRE_ESTI { get; set; }
        public string SUB_PART { get; set; }
        public string TIP_MCO1 { get; set; }
        public string TIP_MCO2 { get; set; }
        public string TIP_MERC { get; set; }
        public string TIP_MONE { get; set; }
        public string UNI_ESTI { get; set; }
        public string UNI_FACT { get; set; }
        public string UNI_TARI { get; set; }
        public string USO_CARA { get; set; }
        public string VAL_AGRE { get; set; }
        public string VAL_COMF { get; set; }
        public string VAL_NORF { get; set; }
        public string VAL_RETORNO { get; set; }
        public string VIN_VEHI { get; set; }
    }
}
