/*
 * Carries an RFCFacturacion value tied to an entity, a company and an IdEntidadesXPatente link.
 * The properties pass straight through to the protected fields below.
 */
using SupplyTrack.Tools;
using System;

namespace SupplyTrack.Objects
{
    public class RFCFacturacionXAduana
    {
        #region Properties ///////////////////////////////////////////////////////////////////////////////////////////

        public int IdRFCFacturacionXAduana
        {
            get { return this.idRFCFacturacionXAduana; }
            set { this.idRFCFacturacionXAduana = value; }
        }

        public int IdEntidad
        {
            get { return this.idEntidad; }
            set { this.idEntidad = value; }
        }

        public string RFCFacturacion
        {
            get { return this._RFCFacturacion; }
            set { this._RFCFacturacion = value; }
        }

        public int IdCompania
        {
            get { return this.idCompania; }
            set { this.idCompania = value; }
        }

        public int IdEntidadesXPatente
        {
            get { return this.idEntidadesXPatente; }
            set { this.idEntidadesXPatente = value; }
        }
        #endregion ///////////////////////////////////////////////////////////////////////////////////////////////////

        #region Protected variables //////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Each integer id starts at -1, not 0, so an instance whose ids were never assigned
        /// carries -1 in all four.
        /// </summary>
        protected Int32 idRFCFacturacionXAduana = -1;
        protected Int32 idEntidad = -1;
        /// <summary>
        /// RFCFacturacion starts as null, not empty, so callers that read it before assignment must
        /// handle null.
        /// </summary>
        protected String _RFCFacturacion = null;
        protected Int32 idCompania = -1;
        protected Int32 idEntidadesXPatente = -1;
        #endregion ///////////////////////////////////////////////////////////////////////////////////////////////////
    }
}
