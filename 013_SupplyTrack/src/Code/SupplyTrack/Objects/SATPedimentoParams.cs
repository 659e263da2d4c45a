/*
 * Carries the values of a SATPedimentoParams request as plain properties. Each property reads and
 * writes its own private field, with no checks or side effects.
 */
namespace SupplyTrack.Objects
{
    public class SATPedimentoParams
    {
        /// <summary>
        /// Non-nullable ids start at 0, so an unset IdFile, IdEntidadOperacion or
        /// IdUbicacionPedimento reads as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        private int idFile;
        /// <summary>
        /// String fields stay null, not empty, until they are assigned.
        /// </summary>
        private string numeroPedimento;
        private string patente;
        private string aduana;
        /// <summary>
        /// Nullable ids tell absent from zero: a new instance reports null for IdPrepedimento until
        /// it is assigned.
        /// </summary>
        private int? idPrepedimento;
        private int idEntidadOperacion;
        private int idUbicacionPedimento;
        /// <summary>
        /// Every flag defaults to false, so a fresh instance has CommitChanges, Layout,
        /// Multiubicacion, Rectificacion and ReplacePedimentoFromSAT all off.
        /// </summary>
        private bool commitChanges;
        private bool layout;
        private string referencia;
        /// <summary>
        /// IdEntidadDespacho, IdUbicacionDespacho and IdLayoutLoad likewise stay null unless they
        /// are set.
        /// </summary>
        private int? idEntidadDespacho;
        private int? idUbicacionDespacho;
        private bool multiubicacion;
        private bool rectificacion;
        private int? idLayoutLoad;
        private bool replacePedimentoFromSAT;

        public int IdFile
        {
            get { return idFile; }
            // Setters store the value as given, with no range or format checks, so any value,
            // negative ids included, is kept.
            set { idFile = value; }
        }

        public string NumeroPedimento
        {
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }

        public string Patente
        {
            get { return patente; }
            set { patente = value; }
        }

        public string Aduana
        {
            get { return aduana; }
            set { aduana = value; }
        }

        public int? IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }

        public int IdEntidadOperacion
        {
            get { return idEntidadOperacion; }
            set { idEntidadOperacion = value; }
        }

        public int IdUbicacionPedimento
        {
            get { return idUbicacionPedimento; }
            set { idUbicacionPedimento = value; }
        }

        public bool CommitChanges
        {
            get { return commitChanges; }
            set { commitChanges = value; }
        }

        public bool Layout
        {
            get { return layout; }
            set { layout = value; }
        }
        public string Referencia
        {
            get { return referencia; }
            set { referencia = value; }
        }
        /// <summary>
        /// The expanded getter and setter here behave exactly like the compact ones above.
        /// </summary>
        public int? IdEntidadDespacho
        {
            get
            {
                return idEntidadDespacho;
            }
            set
            {
                idEntidadDespacho = value;
            }
        }
        public int? IdUbicacionDespacho
        {
            get
            {
                return idUbicacionDespacho;
            }
            set
            {
                idUbicacionDespacho = value;
            }
        }

        public bool Multiubicacion
        {
            get
            {
                return multiubicacion;
            }
            set
            {
                multiubicacion = value;
            }
        }

        public bool Rectificacion
        {
            get
            {
                return rectificacion;
            }
            set
            {
                rectificacion = value;
            }
        }

        public int? IdLayoutLoad
        {
            get
            {
                return idLayoutLoad;
            }
            set
            {
                idLayoutLoad = value;
            }
        }

        public bool ReplacePedimentoFromSAT
        {
            get
            {
                return replacePedimentoFromSAT;
            }
            set
            {
                replacePedimentoFromSAT = value;
            }
        }
    }
}
