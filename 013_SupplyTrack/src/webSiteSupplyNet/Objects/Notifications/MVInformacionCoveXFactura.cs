/*
 * Holds the link between one COVE information record and one invoice as get/set properties over
 * protected fields, together with the invoice number and creation and modification times. It
 * extends Generic, and its own id property is marked with KeyProperty.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MVInformacionCoveXFactura : Generic
    {
        #region "properties"
        protected int idMVInformacionCoveXFactura = -1;
        /// <summary>
        /// KeyProperty marks this id as the record's key; it starts at -1 until a real id is
        /// assigned.
        /// </summary>
        [KeyProperty]
        public int IdMVInformacionCoveXFactura
        {
            get
            {
                return idMVInformacionCoveXFactura;
            }
            set
            {
                idMVInformacionCoveXFactura = value;
            }
        }

        protected int idMVInformacionCove = -1;
        public int IdMVInformacionCove
        {
            get { return idMVInformacionCove; }
            set { idMVInformacionCove = value; }
        }

        /// <summary>
        /// Although nullable, this starts at -1 rather than null, so -1 and null are two different
        /// states a caller may meet; IdCOVEInfo works the same way.
        /// </summary>
        protected int? idFactura = -1;
        public int? IdFactura
        {
            get
            {
                return idFactura;
            }
            set
            {
                idFactura = value;
            }
        }

        protected int? idCOVEInfo = -1;
        public int? IdCOVEInfo
        {
            get
            {
                return idCOVEInfo;
            }
            set
            {
                idCOVEInfo = value;
            }
        }

        protected string numeroFactura = null;
        public string NumeroFactura
        {
            get { return numeroFactura; }
            set { numeroFactura = value; }
        }

        /// <summary>
        /// Both timestamps take DateTime.Now, in local time, when the object is constructed, and
        /// keep that value until they are assigned.
        /// </summary>
        protected DateTime modifiedDateML = System.DateTime.Now;
        public DateTime ModifiedDateML
        {
            get { return modifiedDateML; }
            set { modifiedDateML = value; }
        }

        protected DateTime createdDateML = System.DateTime.Now;
        public DateTime CreatedDateML
        {
            get { return createdDateML; }
            set { createdDateML = value; }
        }

        #endregion
    }
}
