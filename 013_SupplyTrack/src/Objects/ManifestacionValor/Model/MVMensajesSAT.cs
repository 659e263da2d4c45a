/*
 * Holds an error code and description alongside three integer identifiers and two timestamps,
 * extending Generic. Each property reads and writes its protected backing field directly, with no
 * validation, so a value that is set is returned unchanged. New instances start with -1 for
 * identifiers, empty strings for text and the construction time for both dates.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
    public class MVMensajesSAT : Generic
    {
        #region local variables
        /// <summary>
        /// The -1 default stays in every identifier until a value is assigned, so a new instance is
        /// distinguishable from one holding a real zero.
        /// </summary>
        protected Int32 idMVMensajesSAT = -1;

        protected Int32 idNManifestacionValor = -1;

        protected Int32 idWebServiceExternal = -1;

        protected String codigoError = String.Empty;

        protected String descripcionError = String.Empty;

        /// <summary>
        /// Field initializers run in textual order, so modifiedDateML is taken just before
        /// createdDateML, both in local time, and they may differ by a few ticks.
        /// </summary>
        protected DateTime modifiedDateML = DateTime.Now;

        protected DateTime createdDateML = DateTime.Now;

        #endregion
        #region Public Propertys
        [KeyPropertyAttribute]
        public Int32 IdMVMensajesSAT
        {
            get
            {
                return this.idMVMensajesSAT;
            }
            set
            {
                this.idMVMensajesSAT = value;
            }

        }

        public Int32 IdNManifestacionValor
        {
            get
            {
                return this.idNManifestacionValor;
            }
            set
            {
                this.idNManifestacionValor = value;
            }

        }

        public Int32 IdWebServiceExternal
        {
            get
            {
                return this.idWebServiceExternal;
            }
            set
            {
                this.idWebServiceExternal = value;
            }

        }

        public String CodigoError
        {
            get
            {
                return this.codigoError;
            }
            set
            {
                // A null assignment is stored as is, so the empty-string default holds only until
                // the setter is called.
                this.codigoError = value;
            }

        }

        public String DescripcionError
        {
            get
            {
                return this.descripcionError;
            }
            set
            {
                this.descripcionError = value;
            }

        }

        public DateTime CreatedDateML
        {
            get
            {
                return this.createdDateML;
            }
            set
            {
                this.createdDateML = value;
            }

        }

        public DateTime ModifiedDateML
        {
            get
            {
                return this.modifiedDateML;
            }
            set
            {
                // Setting ModifiedDateML leaves CreatedDateML untouched; callers update each
                // timestamp themselves.
                this.modifiedDateML = value;
            }

        }

        #endregion


    }
}
