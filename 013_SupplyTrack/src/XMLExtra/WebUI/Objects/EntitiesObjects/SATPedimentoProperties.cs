/*
 * Carries one pedimento's SAT-related data: identifiers, customs and taxpayer details, dates, its
 * invoices as SATInvoiceProperties, status and link strings, and validation counters. Most members
 * are plain get/set pairs over protected fields, so subclasses can read and write the backing
 * values directly. Three getters are derived instead: the payment and presentation date strings
 * format the nullable dates, and the operation type string maps TipoOperacion to an import or
 * export resource text.
 */
using SupplyTrack.Resources;
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objeto para llenar las propiedades de un pedimento.
    /// </summary>
    public class SATPedimentoProperties
    {
        #region Variables
        /// <summary>
        /// Integer ids start at -1 rather than 0, and strings start at String.Empty, so reading an
        /// unfilled object yields -1 or an empty string instead of 0 or null.
        /// </summary>
        protected Int32 idPedimento = -1;
        protected String numeroPedimento = String.Empty;
        protected String statusImage = String.Empty;
        protected String statusToolTip = String.Empty;
        protected String link = String.Empty;
        protected String pedimentoStatus = String.Empty;
        protected Int32 idField = -1;
        protected String uploadReference = String.Empty;
        protected String patente = String.Empty;
        protected String tipoOperacion = String.Empty;
        protected Int32 idEntidadOperacion = -1;
        protected String entidadOperacion = String.Empty;
        protected String entidadDespacho = String.Empty;
        protected Int32 idEntidadDespacho = -1;
        /// <summary>
        /// The two dates have no initializer and stay null until set; StrPaymentDate and
        /// StrPresentationDate read them directly.
        /// </summary>
        protected Nullable<DateTime> fechaPago;
        protected Nullable<DateTime> fechaPresentacion;
        protected Int32 idClavePedimentoReal = -1;
        protected String clavePedimentoReal = String.Empty;
        protected String seccionAduanera = String.Empty;
        /// <summary>
        /// Starts as an empty list, so Facturas can be enumerated or added to without a null check
        /// unless a caller assigns null through the setter.
        /// </summary>
        protected IList<SATInvoiceProperties> facturas = new List<SATInvoiceProperties>();
        protected Int32 idUbicacionPedimento = -1;
        protected String rfcContribuyente = String.Empty;
        protected String calleContribuyente = String.Empty;
        protected String cpContribuyente = String.Empty;
        protected String entidadOperacionFull = String.Empty;
        protected String results = String.Empty;
        protected String statusPedimentoData = String.Empty;
        protected String linkPopProcessLog = String.Empty;
        protected String strInvoices = String.Empty;
        protected String strPaymentDate = String.Empty;
        protected String strPresentationDate = String.Empty;
        protected String strOperationType = String.Empty;
        protected String curpAgenteAduanal = String.Empty;
        /// <summary>
        /// Nullable, so an absent company stays null until assigned and is not confused with any id
        /// value.
        /// </summary>
        protected Nullable<Int32> idCompany;
        protected Boolean toBeUpdatedFromSAT = false;

        /// <summary>
        /// Unlike the protected fields above, these four have no initializer: errorMsg starts null
        /// and the three counters start at 0.
        /// </summary>
        private string errorMsg;
        private int pedimentoOK;
        /// <summary>
        /// TotalPartidas and PartidasOK are independent counters; nothing here keeps PartidasOK
        /// within TotalPartidas.
        /// </summary>
        private int totalPartidas;
        private int partidasOK;


        /// <summary>
        /// ErrorMsg and the three counters sit in the Variables region but wrap private fields, so
        /// subclasses reach them only through these accessors.
        /// </summary>
        public string ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }
        public int PedimentoOK
        {
            get { return pedimentoOK; }
            set { pedimentoOK = value; }
        }
        public int TotalPartidas
        {
            get { return totalPartidas; }
            set { totalPartidas = value; }
        }
        public int PartidasOK
        {
            get { return partidasOK; }
            set { partidasOK = value; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// StatusImage, StatusToolTip, Link and PedimentoStatus are stored exactly as given;
        /// nothing here derives one from another or from the counters.
        /// </summary>
        public String StatusImage
        {
            get { return statusImage; }
            set { statusImage = value; }
        }
        public String StatusToolTip
        {
            get { return statusToolTip; }
            set { statusToolTip = value; }
        }
        public String Link
        {
            get { return link; }
            set { link = value; }
        }
        public String PedimentoStatus
        {
            get { return pedimentoStatus; }
            set { pedimentoStatus = value; }
        }
        public Int32 IdPedimento
        {
            get { return idPedimento; }
            set { idPedimento = value; }
        }
        public Int32 IdField
        {
            get { return idField; }
            set { idField = value; }
        }
        public String Patente
        {
            get { return patente; }
            set { patente = value; }
        }
        public String NumeroPedimento
        {
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }
        public String TipoOperacion
        {
            get { return tipoOperacion; }
            set { tipoOperacion = value; }
        }
        public Int32 IdEntidadOperacion
        {
            get { return idEntidadOperacion; }
            set { idEntidadOperacion = value; }
        }
        public String EntidadOperacion
        {
            get { return entidadOperacion; }
            set { entidadOperacion = value; }
        }
        public String EntidadDespacho
        {
            get { return entidadDespacho; }
            set { entidadDespacho = value; }
        }
        public Int32 IdEntidadDespacho
        {
            get { return idEntidadDespacho; }
            set { idEntidadDespacho = value; }
        }
        public Nullable<DateTime> FechaPago
        {
            get { return fechaPago; }
            set { fechaPago = value; }
        }
        public Nullable<DateTime> FechaPresentacion
        {
            get { return fechaPresentacion; }
            set { fechaPresentacion = value; }
        }
        public Int32 IdClavePedimentoReal
        {
            get { return idClavePedimentoReal; }
            set { idClavePedimentoReal = value; }
        }
        public String ClavePedimentoReal
        {
            get { return clavePedimentoReal; }
            set { clavePedimentoReal = value; }
        }
        public String SeccionAduanera
        {
            get { return seccionAduanera; }
            set { seccionAduanera = value; }
        }
        /// <summary>
        /// The setter stores the caller's list reference, so later changes made through that
        /// reference show up here.
        /// </summary>
        public IList<SATInvoiceProperties> Facturas
        {
            get { return facturas; }
            set { facturas = value; }
        }
        public String UploadReference
        {
            get { return uploadReference; }
            set { uploadReference = value; }
        }
        public Int32 IdUbicacionPedimento
        {
            get { return idUbicacionPedimento; }
            set { idUbicacionPedimento = value; }
        }
        /// <summary>
        /// The taxpayer RFC, street and postal code are kept as free strings with no format check.
        /// </summary>
        public String RFCContribuyente
        {
            get { return rfcContribuyente; }
            set { rfcContribuyente = value; }
        }
        public String CalleContribuyente
        {
            get { return calleContribuyente; }
            set { calleContribuyente = value; }
        }
        public String CPContribuyente
        {
            get { return cpContribuyente; }
            set { cpContribuyente = value; }
        }
        public String EntidadOperacionFull
        {
            get { return entidadOperacionFull; }
            set { entidadOperacionFull = value; }
        }
        public String Results
        {
            get { return results; }
            set { results = value; }
        }
        public String StatusPedimentoData
        {
            get { return statusPedimentoData; }
            set { statusPedimentoData = value; }
        }
        public String LinkPopProcessLog
        {
            get { return linkPopProcessLog; }
            set { linkPopProcessLog = value; }
        }
        public String StrInvoices
        {
            get { return strInvoices; }
            set { strInvoices = value; }
        }
        /// <summary>
        /// Depends only on fechaPago: a set date is formatted with the DateFormat resource under
        /// the current culture, a null date gives String.Empty, and whatever is assigned goes to
        /// strPaymentDate, which this getter never reads.
        /// </summary>
        public String StrPaymentDate
        {
            get { return fechaPago.HasValue ? fechaPago.Value.ToString(SupplyTrack.Resources.SupplyTrack.DateFormat) : String.Empty; }
            set { strPaymentDate = value; }
        }
        /// <summary>
        /// Same rule as StrPaymentDate, applied to fechaPresentacion.
        /// </summary>
        public String StrPresentationDate
        {
            get { return fechaPresentacion.HasValue ? fechaPresentacion.Value.ToString(SupplyTrack.Resources.SupplyTrack.DateFormat) : String.Empty; }
            set { strPresentationDate = value; }
        }
        public String StrOperationType
        {
            // Only the exact string "1" yields the Importation resource text, and any other value
            // yields Exportation; for example, TipoOperacion "1" gives Importation while "", "2"
            // or " 1" give Exportation, and the setter's value is never read back.
            get { return (tipoOperacion != String.Empty && tipoOperacion == "1") ? SupplyTrack.Resources.SupplyTrack.Importation : SupplyTrack.Resources.SupplyTrack.Exportation; }
            set { strOperationType = value; }
        }
        public String CurpAgenteAduanal
        {
            get { return curpAgenteAduanal; }
            set { curpAgenteAduanal = value; }
        }
        public Nullable<Int32> IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        /// <summary>
        /// Defaults to false and changes only when a caller sets it.
        /// </summary>
        public Boolean ToBeUpdatedFromSAT
        {
            get { return toBeUpdatedFromSAT; }
            set { toBeUpdatedFromSAT = value; }
        }        
                
        #endregion
    }
}
