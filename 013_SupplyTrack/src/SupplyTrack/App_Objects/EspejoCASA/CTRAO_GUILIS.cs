/*
 * Holds one record of mixed-type values (strings, two ints, one DateTime, floats and single
 * chars), each behind a public property that reads and writes a protected field of the same name
 * with a lower-case first letter. String fields start as string.Empty, while the value-type fields
 * start at their defaults, so an unset number reads as 0, an unset char as the null character \0
 * and an unset date as DateTime.MinValue. No property validates, rounds or converts; there is no
 * constructor, so the record is filled one property at a time, and subclasses can bypass the
 * properties through the protected fields.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class CTRAO_GUILIS
    {
        /// <summary>
        /// NUM_REFE is a string initialized to string.Empty, while NUM_LISTA and CONS_GUIA are ints
        /// starting at 0, so an unset NUM_LISTA cannot be told apart from one set to 0.
        /// </summary>
        protected string nUM_REFE = string.Empty;
        protected int nUM_LISTA;
        protected int cONS_GUIA;
        protected string mAS_GUIA = string.Empty;
        protected string hOU_GUIA = string.Empty;
        /// <summary>
        /// FEC_ENTR has no initializer, so it holds DateTime.MinValue until set; code reading it
        /// early sees the smallest value the DateTime type allows.
        /// </summary>
        protected DateTime fEC_ENTR;
        protected string rEG_ENTR = string.Empty;
        protected string cVE_REFI = string.Empty;
        /// <summary>
        /// The four IMP_ fields, like IMP_VASE, TCA_GUIA, PES_BRUT and CAN_BULT, are float, which
        /// keeps about seven significant digits: 16777217 stored here comes back as 16777216, and
        /// 0.1 is held as roughly 0.100000001.
        /// </summary>
        protected float iMP_FLET;
        protected float iMP_SEGU;
        protected float iMP_EMBA;
        protected float iMP_OTRO;
        /// <summary>
        /// The COB_ and INC_ chars each hold exactly one character; with no initializer they read
        /// as \0 until set, which differs from a space or any letter a caller might assign.
        /// </summary>
        protected char cOB_FLET;
        protected char cOB_SEGU;
        protected char cOB_EMBA;
        protected char cOB_OTRO;
        /// <summary>
        /// The suffixes FLET, SEGU, EMBA and OTRO repeat across the IMP_, COB_ and INC_ groups,
        /// giving three fields per suffix that are set independently.
        /// </summary>
        protected char iNC_FLET;
        protected char iNC_SEGU;
        protected char iNC_EMBA;
        protected char iNC_OTRO;
        /// <summary>
        /// MON_GUIA is a separate string; nothing in this class ties it to TCA_GUIA or to the IMP_
        /// floats.
        /// </summary>
        protected string mON_GUIA = string.Empty;
        protected float iMP_VASE;
        /// <summary>
        /// TCA_GUIA is float too, so multiplying it by an IMP_ value compounds the rounding, since
        /// both operands carry only about seven significant digits.
        /// </summary>
        protected float tCA_GUIA;
        protected string mAR_NUME = string.Empty;
        protected float pES_BRUT;
        protected float cAN_BULT;
        protected string tIP_BULT = string.Empty;
        protected string dES_MERC = string.Empty;
        protected string cVE_TRAN = string.Empty;
        protected string iDE_TRAN = string.Empty;
        protected string cVE_DESC = string.Empty;

        /// <summary>
        /// Every property below has the same shape: the getter returns this.field and the setter
        /// stores value unchanged, so assigning null to a string property replaces its string.Empty
        /// default.
        /// </summary>
        public string NUM_REFE
        {
            get
            {
                return this.nUM_REFE;
            }
            set
            {
                this.nUM_REFE = value;
            }
        }
        public int NUM_LISTA
        {
            get
            {
                return this.nUM_LISTA;
            }
            set
            {
                this.nUM_LISTA = value;
            }
        }
        public int CONS_GUIA
        {
            get
            {
                return this.cONS_GUIA;
            }
            set
            {
                this.cONS_GUIA = value;
            }
        }
        public string MAS_GUIA
        {
            get
            {
                return this.mAS_GUIA;
            }
            set
            {
                this.mAS_GUIA = value;
            }
        }
        public string HOU_GUIA
        {
            get
            {
                return this.hOU_GUIA;
            }
            set
            {
                this.hOU_GUIA = value;
            }
        }
        public DateTime FEC_ENTR
        {
            get
            {
                return this.fEC_ENTR;
            }
            set
            {
                this.fEC_ENTR = value;
            }
        }
        public string REG_ENTR
        {
            get
            {
                return this.rEG_ENTR;
            }
            set
            {
                this.rEG_ENTR = value;
            }
        }
        public string CVE_REFI
        {
            get
            {
                return this.cVE_REFI;
            }
            set
            {
                this.cVE_REFI = value;
            }
        }
        /// <summary>
        /// A negative or NaN float is accepted as is; the setter performs no range check.
        /// </summary>
        public float IMP_FLET
        {
            get
            {
                return this.iMP_FLET;
            }
            set
            {
                this.iMP_FLET = value;
            }
        }
        public float IMP_SEGU
        {
            get
            {
                return this.iMP_SEGU;
            }
            set
            {
                this.iMP_SEGU = value;
            }
        }
        public float IMP_EMBA
        {
            get
            {
                return this.iMP_EMBA;
            }
            set
            {
                this.iMP_EMBA = value;
            }
        }
        public float IMP_OTRO
        {
            get
            {
                return this.iMP_OTRO;
            }
            set
            {
                this.iMP_OTRO = value;
            }
        }
        public char COB_FLET
        {
            get
            {
                return this.cOB_FLET;
            }
            set
            {
                this.cOB_FLET = value;
            }
        }
        public char COB_SEGU
        {
            get
            {
                return this.cOB_SEGU;
            }
            set
            {
                this.cOB_SEGU = value;
            }
        }
        public char COB_EMBA
        {
            get
            {
                return this.cOB_EMBA;
            }
            set
            {
                this.cOB_EMBA = value;
            }
        }
        public char COB_OTRO
        {
            get
            {
                return this.cOB_OTRO;
            }
            set
            {
                this.cOB_OTRO = value;
            }
        }
        /// <summary>
        /// INC_FLET and the other INC_ setters accept any char, including \0, without checking it
        /// against the matching COB_ value.
        /// </summary>
        public char INC_FLET
        {
            get
            {
                return this.iNC_FLET;
            }
            set
            {
                this.iNC_FLET = value;
            }
        }
        public char INC_SEGU
        {
            get
            {
                return this.iNC_SEGU;
            }
            set
            {
                this.iNC_SEGU = value;
            }
        }
        public char INC_EMBA
        {
            get
            {
                return this.iNC_EMBA;
            }
            set
            {
                this.iNC_EMBA = value;
            }
        }
        public char INC_OTRO
        {
            get
            {
                return this.iNC_OTRO;
            }
            set
            {
                this.iNC_OTRO = value;
            }
        }
        public string MON_GUIA
        {
            get
            {
                return this.mON_GUIA;
            }
            set
            {
                this.mON_GUIA = value;
            }
        }
        public float IMP_VASE
        {
            get
            {
                return this.iMP_VASE;
            }
            set
            {
                this.iMP_VASE = value;
            }
        }
        public float TCA_GUIA
        {
            get
            {
                return this.tCA_GUIA;
            }
            set
            {
                this.tCA_GUIA = value;
            }
        }
        public string MAR_NUME
        {
            get
            {
                return this.mAR_NUME;
            }
            set
            {
                this.mAR_NUME = value;
            }
        }
        /// <summary>
        /// PES_BRUT and CAN_BULT are float, so fractional values such as 2.5 are accepted and kept,
        /// within float precision.
        /// </summary>
        public float PES_BRUT
        {
            get
            {
                return this.pES_BRUT;
            }
            set
            {
                this.pES_BRUT = value;
            }
        }
        public float CAN_BULT
        {
            get
            {
                return this.cAN_BULT;
            }
            set
            {
                this.cAN_BULT = value;
            }
        }
        public string TIP_BULT
        {
            get
            {
                return this.tIP_BULT;
            }
            set
            {
                this.tIP_BULT = value;
            }
        }
        public string DES_MERC
        {
            get
            {
                return this.dES_MERC;
            }
            set
            {
                this.dES_MERC = value;
            }
        }
        public string CVE_TRAN
        {
            get
            {
                return this.cVE_TRAN;
            }
            set
            {
                this.cVE_TRAN = value;
            }
        }
        public string IDE_TRAN
        {
            get
            {
                return this.iDE_TRAN;
            }
            set
            {
                this.iDE_TRAN = value;
            }
        }
        /// <summary>
        /// CVE_DESC is the last property and follows the same pass-through pattern; a new field
        /// added to the record needs both a protected field and a property like this to be
        /// reachable from outside the class hierarchy.
        /// </summary>
        public string CVE_DESC
        {
            get
            {
                return this.cVE_DESC;
            }
            set
            {
                this.cVE_DESC = value;
            }
        }
    }
}
