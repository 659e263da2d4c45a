/*
 * Holds one DUNS string and three integer identifiers as a mutable data object with no behavior of
 * its own.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Each property is a plain get/set over its private field with no validation; the ints start
    /// at 0 and DUNS at null until set.
    /// </summary>
    public class DUNSXEntidad
    {
        #region ATTRIBUTES
        private int _IdDUNSXEntidad;
        private string _DUNS;
        private int _IdEntidad;

        private int _IdEntidadP;
        #endregion

        #region Properties

        public int IdDUNSXEntidad
        {
            get { return _IdDUNSXEntidad; }
            set { _IdDUNSXEntidad = value; }
        }

        public string DUNS
        {
            get { return _DUNS; }
            set { _DUNS = value; }
        }

        public int IdEntidad
        {
            get { return _IdEntidad; }
            set { _IdEntidad = value; }
        }

        public int IdEntidadP
        {
            get { return _IdEntidadP; }
            set { _IdEntidadP = value; }
        }

        #endregion
    }
}
