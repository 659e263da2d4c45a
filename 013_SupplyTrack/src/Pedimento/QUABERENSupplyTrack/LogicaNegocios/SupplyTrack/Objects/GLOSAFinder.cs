/*
 * Adds a further set of values to the GLOSA record: a loaded-file id, a load date, a start and end
 * date, a culture string, a reference and several flags, all as plain get/set properties with no
 * checks. The backing fields sit after the properties, which does not change their initialization;
 * commitChanges starts true, the other flags start false, and table and culture start as empty
 * strings.
 */
using System;

namespace SupplyTrack.Objects
{

    public class GLOSAFinder:GLOSA
    {

		#region Private Members
		protected int idFileLoaded;
		protected DateTime loadDate;
		protected string table = string.Empty;
		protected string date;
        /// <summary>
        /// Private, unlike the other fields, so a subclass can reach it only through IdLayoutLoad;
        /// it starts null.
        /// </summary>
        private Nullable<int> ldn;
		protected Nullable<int> idPrepedimento;
		/// <summary>
		/// p_DateIni and p_DateEnd are set separately and each reads DateTime.MinValue until
		/// assigned.
		/// </summary>
		protected DateTime p_DateIni;
		protected DateTime p_DateEnd;
		

		#endregion

		#region Public Members

        public Nullable<int> IdLayoutLoad
        {
            get { return ldn; }
            set { ldn = value; }
        }
        public String Culture
        {
            get { return this.culture; }
            set { this.culture = value; }
        }
		public int IdFileLoaded
		{
			get { return idFileLoaded; }
			set { idFileLoaded = value; }
		}
		public DateTime LoadDate
		{
			get { return loadDate; }
			set { loadDate = value; }
		}
		public Nullable<int> IdPrepedimento
		{
			get { return idPrepedimento; }
			set { idPrepedimento = value; }
		}
		/// <summary>
		/// Hides GLOSA.Table, which uses ldm, with a property over this class's own table field:
		/// code holding a GLOSAFinder reference reads table, code holding a GLOSA reference to the
		/// same object reads ldm.
		/// </summary>
		public string Table
		{
			get { return table; }
			set { table = value; }
		}
		/// <summary>
		/// Date is a string kept apart from the LoadDate DateTime; neither is derived from the
		/// other.
		/// </summary>
		public string Date
		{
			get { return date; }
			set { date = value; }
		}
        public bool CommitChanges
        {
        	get { return commitChanges; }
            set { commitChanges = value; }
        }
		public DateTime P_DateIni
        {
        	get { return p_DateIni; }
            set { p_DateIni = value; }
        }
        public DateTime P_DateEnd
        {
        	get { return p_DateEnd; }
            set { p_DateEnd = value; }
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

        public Nullable<int> IdEntidadDespacho
        {
            get { return idEntidadDespacho; }
            set { idEntidadDespacho = value; }
        }

        public Nullable<int> IdUbicacionDespacho
        {
            get { return idUbicacionDespacho; }
            set { idUbicacionDespacho = value; }
        }

        public bool MultiUbicacion
        {
            get { return multiUbicacion; }
            set { multiUbicacion = value; }
        }

        public bool Rectificacion
        {
            get { return rectificacion; }
            set { rectificacion = value; }
        }

        /// <summary>
        /// Starts true, so CommitChanges reports true on a fresh instance until a caller turns it
        /// off.
        /// </summary>
        protected bool commitChanges = true;

        protected bool layout = false;

        protected String referencia = null;

        protected Nullable<int> idEntidadDespacho = null;
        protected Nullable<int> idUbicacionDespacho = null;
        protected bool multiUbicacion = false;

        protected bool rectificacion = false;
		#endregion

        /// <summary>
        /// Starts as an empty string rather than null, so Culture is non-null until a caller
        /// assigns null.
        /// </summary>
        protected String culture = "";

    }
}
