/*
 * Holds an id, five float values and six text values as get/set properties over private fields,
 * with no checks or conversions. The constructors region is empty, so the language's default
 * constructor is used and nothing is initialized explicitly. The id and the floats start at 0, and
 * every string starts as null, unlike the empty-string and -1 defaults used by some sibling
 * classes.
 */
namespace SupplyTrack.Objects
{
    public class FraccionesXImpuesto
    {
        #region Declaration
        /// <summary>
        /// Starts at 0, not -1 as in FraccionTasa.IdFraccion, so the two classes mark an unset id
        /// differently.
        /// </summary>
        private int _idFraccion;
        /// <summary>
        /// Stored as a float, so fractions lose precision; for example, 0.16f widened to a double
        /// reads about 0.1599999964.
        /// </summary>
        private float _ivAimpo;
        private float _ivAimpoff;
        private float _igimpoff;
        private float _ivAExpo;
        private float _ivAexpoff;
        /// <summary>
        /// All six strings are null until set, so callers must check for null before using them.
        /// </summary>
        private string _obsImpuestosImpo;
        private string _obsCuotasCompensatorias;
        private string _cuposImportacion;
        private string _cuposExportacion;
        private string _obsImpo;
        private string _obsExpo;
        #endregion

        #region Constructors
        #endregion

        #region Properties

        public int IdFraccion
        {
            get { return _idFraccion; }
            set { _idFraccion = value; }
        }


        /// <summary>
        /// Getters and setters pass values through unchanged, and no property reads or updates
        /// another.
        /// </summary>
        public float IVAimpo
        {
            get
            {
                return _ivAimpo;
            }
            set
            {
                _ivAimpo = value;
            }
        }

        public float IVAimpoff
        {
            get
            {
                return _ivAimpoff;
            }
            set
            {
                _ivAimpoff = value;
            }
        }


        public float Igimpoff
        {
            get
            {
                return _igimpoff;
            }
            set
            {
                _igimpoff = value;
            }
        }

        public float IVAExpo
        {
            get
            {
                return _ivAExpo;
            }
            set
            {
                _ivAExpo = value;
            }
        }

        public float IVAexpoff
        {
            get
            {
                return _ivAexpoff;
            }
            set
            {
                _ivAexpoff = value;
            }
        }


        public string ObsImpuestosImpo
        {
            get { return _obsImpuestosImpo; }
            set { _obsImpuestosImpo = value; }
        }


        public string ObsCuotasCompensatorias
        {
            get { return _obsCuotasCompensatorias; }
            set { _obsCuotasCompensatorias = value; }
        }


        public string CuposImportacion
        {
            get { return _cuposImportacion; }
            set { _cuposImportacion = value; }
        }


        public string CuposExportacion
        {
            get { return _cuposExportacion; }
            set { _cuposExportacion = value; }
        }


        public string ObsImpo
        {
            get { return _obsImpo; }
            set { _obsImpo = value; }
        }


        public string ObsExpo
        {
            get { return _obsExpo; }
            set { _obsExpo = value; }
        }

        #endregion
    }
}
