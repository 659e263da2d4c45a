/*
 * Carries the search criteria for tabulador lookups as plain properties, with each id defaulting
 * to -1 and each date and Valida to null. Activo alone starts true rather than null, so a finder
 * built without touching it already holds Activo true. Culture, IniDate and EndDate reshape their
 * input; the rest pass values straight through.
 */
namespace SupplyTrack.Objects
{
    using System;

    /// <summary>
    /// Marks the class for runtime serialization, so its protected fields, not its properties, make
    /// up the serialized state.
    /// </summary>
    [Serializable]
    public class TabuladorFinder
    {
        protected int idRutaLogistica = -1;
        protected int idEntidad = -1;
        protected int idProveedorTransporte = -1;
        protected int idEquipo = -1;
        protected int idTipoCarga = -1;
        protected int idServicio = -1;
        protected int idMoneda = -1;
        protected bool? valida = null;
        /// <summary>
        /// Starts true, unlike valida; a caller must assign null explicitly to clear it.
        /// </summary>
        protected bool? activo = true;

        protected int idPackingList = -1;

        protected string culture = string.Empty;

        protected DateTime? iniDate = null;
        protected DateTime? endDate = null;

        protected string numReferencia = string.Empty;

        protected int idTipoTransporte = -1;
        protected int idTabulador = -1;
        protected bool withCostsOnly = false;

        #region Properties

        public bool WithCostsOnly
        {
            get { return withCostsOnly; }
            set { withCostsOnly = value; }
        }

        public int IdTabulador
        {
            get { return idTabulador; }
            set { idTabulador = value; }
        }

        public String NumReferencia
        {
            get { return numReferencia; }
            set { numReferencia = value; }
        }

        public DateTime? IniDate
        {
            // Null reads back as DateTime.MinValue and the setter maps MinValue back to null, so
            // neither date ever returns null and an unset date survives a get-then-set round trip.
            get { return iniDate == null ? DateTime.MinValue : iniDate; }
            set { iniDate = value == DateTime.MinValue ? null : value; }
        }

        public DateTime? EndDate
        {
            get { return endDate == null ? DateTime.MinValue : endDate; }
            set { endDate = value == DateTime.MinValue ? null : value; }
        }

        public string Culture
        {
            get { return culture; }
            // Truncates to the first two characters, so "en-US" becomes "en"; strings shorter than
            // two characters become empty, and null throws on Length.
            set { culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty; }
        }

        public int IdTipoTransporte
        {
            get { return idTipoTransporte; }
            set { idTipoTransporte = value; }
        }

        public int IdPackingList
        {
            get { return idPackingList; }
            set { idPackingList = value; }
        }

        public int IdRutaLogistica
        {
            get { return idRutaLogistica; }
            set { idRutaLogistica = value; }
        }

        public int IdEntidad
        {
            get { return idEntidad; }
            set { idEntidad = value; }
        }

        public int IdProveedorTransporte
        {
            get { return idProveedorTransporte; }
            set { idProveedorTransporte = value; }
        }

        public int IdEquipo
        {
            get { return idEquipo; }
            set { idEquipo = value; }
        }

        public int IdTipoCarga
        {
            get { return idTipoCarga; }
            set { idTipoCarga = value; }
        }

        public int IdServicio
        {
            get { return idServicio; }
            set { idServicio = value; }
        }

        public int IdMoneda
        {
            get { return idMoneda; }
            set { idMoneda = value; }
        }

        public bool? Valida
        {
            get { return valida; }
            set { valida = value; }
        }
        
        public bool? Activo
        {
            get { return activo; }
            set { activo = value; }
        }
        #endregion
    }
}
