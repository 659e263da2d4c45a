/*
 * Two plain data holders with no logic beyond their properties. GLOSAPedimentoProperties is a
 * serializable record whose integer ids start at -1 and strings start empty, and it carries a list
 * of GLOSAInvoiceProperties. Three of its string properties are computed on read: two format the
 * nullable dates with the resource date format, and one maps the operation type to a resource
 * label. Assigning to those three properties has no effect on what they return.
 * LayoutForeignKeyVariablesFinder holds four values, but only IdLayoutForeignKey is public; the
 * others are reachable only from subclasses.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using System.Data.OleDb;

using SupplyTrack.Classes;
using SupplyTrack.Objects;


using obout_ASPTreeView_2_NET;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Serialization through the serializable attribute covers every field, including the Facturas
    /// list, so GLOSAInvoiceProperties objects stored there must also be serializable or
    /// serializing this object fails.
    /// </summary>
    [Serializable]
    public class GLOSAPedimentoProperties
    {
        #region Fields
        /// <summary>
        /// Each integer id field in this class starts at -1, which callers can test to tell an id
        /// that was never assigned from a real one.
        /// </summary>
        protected int idPedimento = -1;
        protected string numeroPedimento = string.Empty;
        protected string statusImage = string.Empty;
        protected string statusToolTip = string.Empty;
        protected string link = string.Empty;
        protected string pedimentoStatus = string.Empty;
        protected int idField = -1;
        protected string uploadReference = string.Empty;
        protected string patente = string.Empty;
        protected string tipoOperacion = string.Empty;
        protected int idEntidadOperacion = -1;
        protected string entidadOperacion = string.Empty;
        protected string entidadDespacho = string.Empty;
        protected int idEntidadDespacho = -1;
        /// <summary>
        /// A null date is the "no date" case; StrPaymentDate and StrPresentationDate then return an
        /// empty string instead of formatting.
        /// </summary>
        protected DateTime? fechaPago;
        protected DateTime? fechaPresentacion;
        protected int idClavePedimentoReal = -1;
        protected string clavePedimentoReal = string.Empty;
        protected string seccionAduanera = string.Empty;
        /// <summary>
        /// Starting with an empty list means Facturas returns a usable collection until someone
        /// assigns a different value; the setter stores whatever it is given, including null.
        /// </summary>
        protected IList<GLOSAInvoiceProperties> facturas = new List<GLOSAInvoiceProperties>();
        protected int idUbicacionPedimento = -1;
        protected string rfcContribuyente = string.Empty;
        protected string calleContribuyente = string.Empty;
        protected string cpContribuyente = string.Empty;
        protected string entidadOperacionFull = string.Empty;
        protected string results = string.Empty;
        protected string statusPedimentoData = string.Empty;
        protected string linkPopProcessLog = string.Empty;

        /// <summary>
        /// Of these four backing strings, only strInvoices is read back by its property; the other
        /// three are only ever written by their setters.
        /// </summary>
        protected string strInvoices = string.Empty;
        protected string strPaymentDate = string.Empty;
        protected string strPresentationDate = string.Empty;
        protected string strOperationType = string.Empty;

        #endregion

        #region Properties

        public string StatusImage
        {
            get { return statusImage; }
            set { statusImage = value; }
        }

        public string StatusToolTip
        {
            get { return statusToolTip; }
            set { statusToolTip = value; }
        }

        public string Link
        {
            get { return link; }
            set { link = value; }
        }

        public string PedimentoStatus
        {
            get { return pedimentoStatus; }
            set { pedimentoStatus = value; }
        }

        public int IdPedimento
        {
            get { return idPedimento; }
            set { idPedimento = value; }
        }

        public int IdField
        {
            get { return idField; }
            set { idField = value; }
        }

        public string Patente
        {
            get { return patente; }
            set { patente = value; }
        }

        public string NumeroPedimento
        {
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }

        public string TipoOperacion
        {
            get { return tipoOperacion; }
            set { tipoOperacion = value; }
        }

        public int IdEntidadOperacion
        {
            get { return idEntidadOperacion; }
            set { idEntidadOperacion = value; }
        }

        public string EntidadOperacion
        {
            get { return entidadOperacion; }
            set { entidadOperacion = value; }
        }

        public string EntidadDespacho
        {
            get { return entidadDespacho; }
            set { entidadDespacho = value; }
        }

        public int IdEntidadDespacho
        {
            get { return idEntidadDespacho; }
            set { idEntidadDespacho = value; }
        }

        public DateTime? FechaPago
        {
            get { return fechaPago; }
            set { fechaPago = value; }
        }

        public DateTime? FechaPresentacion
        {
            get { return fechaPresentacion; }
            set { fechaPresentacion = value; }
        }

        public int IdClavePedimentoReal
        {
            get { return idClavePedimentoReal; }
            set { idClavePedimentoReal = value; }
        }

        public string ClavePedimentoReal
        {
            get { return clavePedimentoReal; }
            set { clavePedimentoReal = value; }
        }

        public string SeccionAduanera
        {
            get { return seccionAduanera; }
            set { seccionAduanera = value; }
        }

        public IList<GLOSAInvoiceProperties> Facturas
        {
            get { return facturas; }
            set { facturas = value; }
        }

        public string UploadReference
        {
            get { return uploadReference; }
            set { uploadReference = value; }
        }

        public int IdUbicacionPedimento
        {
            get { return idUbicacionPedimento; }
            set { idUbicacionPedimento = value; }
        }

        public string RFCContribuyente
        {
            get { return rfcContribuyente; }
            set { rfcContribuyente = value; }
        }

        public string CalleContribuyente
        {
            get { return calleContribuyente; }
            set { calleContribuyente = value; }
        }

        public string CPContribuyente
        {
            get { return cpContribuyente; }
            set { cpContribuyente = value; }
        }

        public string EntidadOperacionFull
        {
            get { return entidadOperacionFull; }
            set { entidadOperacionFull = value; }
        }

        public string Results
        {
            get { return results; }
            set { results = value; }
        }

        public string StatusPedimentoData
        {
            get { return statusPedimentoData; }
            set { statusPedimentoData = value; }
        }

        public string LinkPopProcessLog
        {
            get { return linkPopProcessLog; }
            set { linkPopProcessLog = value; }
        }

        public string StrInvoices
        {
            get { return strInvoices; }
            set { strInvoices = value; }
        }

        public string StrPaymentDate
        {
            // The result is derived from FechaPago alone: a date formatted with the resource
            // DateFormat, or empty when FechaPago is null. A value written through this setter
            // lands in strPaymentDate, which the getter never reads, so to change the output set
            // FechaPago instead.
            get { return fechaPago.HasValue ? fechaPago.Value.ToString(SupplyTrack.Resources.SupplyTrack.DateFormat) : string.Empty; }
            set { strPaymentDate = value; }
        }

        public string StrPresentationDate
        {
            // Mirrors StrPaymentDate but reads fechaPresentacion; the value stored by the setter
            // in strPresentationDate is ignored by the getter.
            get { return fechaPresentacion.HasValue ? fechaPresentacion.Value.ToString(SupplyTrack.Resources.SupplyTrack.DateFormat) : string.Empty; }
            set { strPresentationDate = value; }
        }

        public string StrOperationType
        {
            // Only a tipoOperacion exactly equal to "1" yields the Importation resource text;
            // every other value yields Exportation. For example "1" gives Importation, while "",
            // "2", " 1" or null give Exportation. The setter's value in strOperationType is not
            // consulted.
            get { return (tipoOperacion != string.Empty && tipoOperacion == "1") ? SupplyTrack.Resources.SupplyTrack.Importation : SupplyTrack.Resources.SupplyTrack.Exportation; }
            set { strOperationType = value; }
        }
        #endregion
    }

    /// <summary>
    /// Unlike GLOSAPedimentoProperties, this class has no serializable attribute. Only
    /// IdLayoutForeignKey is public; the other three properties are protected, so code outside a
    /// subclass can neither set nor read them.
    /// </summary>
    public class LayoutForeignKeyVariablesFinder
    {
        #region Fields
            /// <summary>
            /// All four fields start at a sentinel: -1 for the ids and an empty string for the text
            /// values.
            /// </summary>
            protected int idLayoutForeignKey = -1;
            protected int idLayoutForeignKeyVariable = -1;
            protected string variable = string.Empty;
            protected string field = string.Empty;
        #endregion

        #region Properties
        public int IdLayoutForeignKey
        {
            get { return idLayoutForeignKey; }
            set { idLayoutForeignKey = value; }
        }

        /// <summary>
        /// Being protected, this property and the two that follow are reachable only from derived
        /// classes, so an instance built by other code keeps -1 and empty strings here unless a
        /// subclass assigns them.
        /// </summary>
        protected int IdLayoutForeignKeyVariable
        {
            get { return idLayoutForeignKeyVariable; }
            set { idLayoutForeignKeyVariable = value; }
        }

        protected string Variable
        {
            get { return variable; }
            set { variable = value; }
        }

        protected string Field
        {
            get { return field; }
            set { field = value; }
        }
        #endregion
    }
}
