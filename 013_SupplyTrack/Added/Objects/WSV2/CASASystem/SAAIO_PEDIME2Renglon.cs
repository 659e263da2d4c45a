// Written for the build: no first-commit file holds SAAIO_PEDIME2Renglon; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <summary>
    /// Holds one row of the SAAIO_PEDIME2 table, with each column as a string property that
    /// XmlSerializer maps to a same-named child element of a renglon element. With no numeric or
    /// boolean member, any column may be absent, null or empty without making deserialization fail,
    /// and no value is parsed or validated here.
    /// </summary>
    [Serializable]
    public class SAAIO_PEDIME2Renglon
    {
        public string ANEX_PED { get; set; }
        public string ARCH_CPAGO { get; set; }
        public string ARCH_LCAPT { get; set; }
        public string BLOQ_PEDI { get; set; }
        public string CMB_REG { get; set; }
        public string CVE_IMPOO { get; set; }
        public string CVE_OFNA { get; set; }
        public string DAT_ADIC { get; set; }
        public string DAT_ADIC2 { get; set; }
        public string DAT_ADIC3 { get; set; }
        public string EXCL_FACT { get; set; }
        public string FEC_ULTRECT { get; set; }
        public string FOL_COVE { get; set; }
        public string FRAC_VUL { get; set; }
        public string MCOBR_LCAPT { get; set; }
        public string MECA_PAGO { get; set; }
        public string MPRES_LCAPT { get; set; }
        /// <summary>
        /// NUM_REFE also appears as a string on SAAIO_PEDIMERenglon, the row type of SAAIO_PEDIME.
        /// </summary>
        public string NUM_REFE { get; set; }
        public string PAG_IMP { get; set; }
        public string PAG_LCAP { get; set; }
        public string PLN_CODE { get; set; }
        public string PROC_EDOC { get; set; }
        public string SUB_REFE { get; set; }
        public string TRN_LCAPT { get; set; }
    }
}
