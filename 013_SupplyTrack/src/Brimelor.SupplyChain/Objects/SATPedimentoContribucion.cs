/*
 * Data holder: ClaveContribucion, ClaveFormaPago and Importe are public fields, and the two ids
 * are int properties starting at 0.
 */
namespace SupplyTrack.Objects
{
    public class SATPedimentoContribucion
    {
        private int _IdSATPedimento;
        private int _IdSATPedimentoContribucion;

        /// <summary>
        /// These are public fields, not properties, so tools that inspect properties alone, such as
        /// TypeDescriptor-based data binding, do not see them.
        /// </summary>
        public string ClaveContribucion;
        public string ClaveFormaPago;
        public decimal Importe;

        public int IdSATPedimento
        {
            get { return _IdSATPedimento; }
            set { _IdSATPedimento = value; }
        }

        public int IdSATPedimentoContribucion
        {
            get { return _IdSATPedimentoContribucion; }
            set { _IdSATPedimentoContribucion = value; }
        }

        /// <summary>
        /// Constructor de la clase SATPedimentoContribucion.cs
        /// </summary>
        public SATPedimentoContribucion()
        { }
    }
}
