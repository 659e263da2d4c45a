/*
 * Data carriers for PrepedimentoDescargo records. The base class holds ids, quantities and dates,
 * the View subclass adds display strings and builds a details-page link, and the Finder carries
 * search criteria. All three are plain property bags with no validation, so every value passes
 * through unchanged and whatever fills them decides what is valid. Only two members compute
 * anything: TextFechaOperacionOriginal formats the stored date with a resource pattern, and
 * generateDetailsURL joins the record id and viewDetailsClientID into a relative page address.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Each property reads and writes its backing field directly. The non-nullable ids default to 0
    /// and the dates to DateTime.MinValue until set, so a new instance looks the same as a row
    /// holding those values.
    /// </summary>
    public class PrepedimentoDescargo
    {
        // Variables.
        private int idPrepedimentoDescargo;
        private int idPrepedimento;
        private int numeroPedimentoOriginal;
        private int idPatenteOriginal;
        private int idAduanaOriginal;
        private int idClaveOriginal;
        /// <summary>
        /// These three are nullable, so an absent fraction, unit or quantity stays null rather than
        /// becoming 0.
        /// </summary>
        private Nullable<int> idFraccionOriginal;
        private Nullable<int> idUnidadMedidaOriginal;
        private Nullable<decimal> cantidadDescargada;
        /// <summary>
        /// Read by TextFechaOperacionOriginal; an unset value formats as DateTime.MinValue.
        /// </summary>
        private DateTime fechaOperacionOriginal;
        private DateTime modifiedDate;
        private bool active;

        // Constructor.
        public PrepedimentoDescargo()
        {
        }

        // Propiedades públicas.
        public int IdPrepedimentoDescargo
        {
            get { return idPrepedimentoDescargo; }
            set { idPrepedimentoDescargo = value; }
        }
        public int IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }
        public int NumeroPedimentoOriginal
        {
            get { return numeroPedimentoOriginal; }
            set { numeroPedimentoOriginal = value; }
        }
        public int IdPatenteOriginal
        {
            get { return idPatenteOriginal; }
            set { idPatenteOriginal = value; }
        }
        public int IdAduanaOriginal
        {
            get { return idAduanaOriginal; }
            set { idAduanaOriginal = value; }
        }
        public int IdClaveOriginal
        {
            get { return idClaveOriginal; }
            set { idClaveOriginal = value; }
        }
        public Nullable<int> IdFraccionOriginal
        {
            get { return idFraccionOriginal; }
            set { idFraccionOriginal = value; }
        }
        public Nullable<int> IdUnidadMedidaOriginal
        {
            get { return idUnidadMedidaOriginal; }
            set { idUnidadMedidaOriginal = value; }
        }
        public Nullable<decimal> CantidadDescargada
        {
            get { return cantidadDescargada; }
            set { cantidadDescargada = value; }
        }
        public DateTime FechaOperacionOriginal
        {
            get { return fechaOperacionOriginal; }
            set { fechaOperacionOriginal = value; }
        }
        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        public string TextFechaOperacionOriginal
        {
            // DateTime.ToString with only a format string uses the current thread culture, so the
            // same date can render differently from one request to the next; the pattern itself
            // comes from the DateFormat resource.
            get { return this.fechaOperacionOriginal.ToString(Resources.SupplyTrack.DateFormat); }
        }
    }

    /// <summary>
    /// Extends the record with display strings that are resolved elsewhere; a view can be used
    /// wherever a PrepedimentoDescargo is expected.
    /// </summary>
    public class PrepedimentoDescargoView : PrepedimentoDescargo
    {
        // Variables.
        private string culture;
        private string numeroPatenteOriginal;
        private string numeroAduanaOriginal;
        private string nombreClaveOriginal;
        private string numeroFraccionOriginal;
        private string nombreUnidadMedidaOriginal;
        private string anioPedimentoOriginal;
        /// <summary>
        /// Public field, initialised to empty, that generateDetailsURL appends verbatim after an
        /// ampersand, so it should already be a name=value fragment.
        /// </summary>
        public string viewDetailsClientID = String.Empty;

        // Constructor.
        public PrepedimentoDescargoView()
        {
        }

        // Propiedades públicas.
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        public string NumeroPatenteOriginal
        {
            get { return numeroPatenteOriginal; }
            set { numeroPatenteOriginal = value; }
        }
        public string NumeroAduanaOriginal
        {
            get { return numeroAduanaOriginal; }
            set { numeroAduanaOriginal = value; }
        }
        public string NombreClaveOriginal
        {
            get { return nombreClaveOriginal; }
            set { nombreClaveOriginal = value; }
        }
        public string NumeroFraccionOriginal
        {
            get { return numeroFraccionOriginal; }
            set { numeroFraccionOriginal = value; }
        }
        public string NombreUnidadMedidaOriginal
        {
            get { return nombreUnidadMedidaOriginal; }
            set { nombreUnidadMedidaOriginal = value; }
        }
        public string generateDetailsURL
        {
            get
            {
                // string.Concat turns the id into text and treats a null field as empty. For
                // example, id 42 with viewDetailsClientID "ctl=abc" yields
                // ../WEB/Forms/Pop_GenerateDetailsDischarge.aspx?IdPrepedimentoDescargo=42&ctl=abc,
                // and the default empty field leaves a trailing ampersand.
                return string.Concat("../WEB/Forms/Pop_GenerateDetailsDischarge.aspx?IdPrepedimentoDescargo=", IdPrepedimentoDescargo, "&", viewDetailsClientID);
            }
        }
        public string AnioPedimentoOriginal
        {
            get { return anioPedimentoOriginal; }
            set { anioPedimentoOriginal = value; }
        }
    }

    /// <summary>
    /// Search criteria; the nullable members let a caller leave a criterion unset instead of
    /// sending 0 or false.
    /// </summary>
    public class PrepedimentoDescargoFinder
    {
        // Variables.
        private Nullable<int> idPrepedimento;
        private string culture;
        private Nullable<bool> active;
        private Nullable<int> idPrepedimentoDescargo;
        /// <summary>
        /// Unlike the other flags this is a plain bool, so it always carries a value and defaults
        /// to false.
        /// </summary>
        private bool relatedToPedimentoDetails;
        /// <summary>
        /// The three text criteria default to null until assigned.
        /// </summary>
        private string numeroPatenteOriginal;
        private string seccionAduaneraOriginal;
        private string claveDocumentoOriginal;

        // Constructor.
        public PrepedimentoDescargoFinder()
        {
        }

        // Propiedades públicas.
        public Nullable<int> IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        public Nullable<bool> Active
        {
            get { return active; }
            set { active = value; }
        }
        public Nullable<int> IdPrepedimentoDescargo
        {
            get { return idPrepedimentoDescargo; }
            set { idPrepedimentoDescargo = value; }
        }
        public bool RelatedToPedimentoDetails
        {
            get { return relatedToPedimentoDetails; }
            set { relatedToPedimentoDetails = value; }
        }
        public string NumeroPatenteOriginal
        {
            get { return numeroPatenteOriginal; }
            set { numeroPatenteOriginal = value; }
        }
        public string SeccionAduaneraOriginal
        {
            get { return seccionAduaneraOriginal; }
            set { seccionAduaneraOriginal = value; }
        }
        public string ClaveDocumentoOriginal
        {
            get { return claveDocumentoOriginal; }
            set { claveDocumentoOriginal = value; }
        }
    }
}
