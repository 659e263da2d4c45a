/*
 * Carries the data of one purchase order as a serializable subclass of Orden, built from protected
 * fields that are each exposed through a get/set property. Apart from Comprador, which turns null
 * into an empty string on both read and write, nothing here validates or computes a value. Most
 * unset values are marked by defaults rather than by null: -1 for integer ids, empty strings for
 * text, and null only for the nullable dates and IdTipoMaterial. Callers that fill or read an
 * order must therefore test for these sentinel values themselves.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.Objects
{
    [Serializable()]
    public class OrdenCompra : Orden
    {
        /// <summary>
        /// Protected, so subclasses can read and write these fields directly and skip the
        /// properties, including the null handling in Comprador's setter.
        /// </summary>
        protected string comprador = string.Empty;
        protected string authorized = string.Empty;
        protected string noRequisicion = string.Empty;
        protected string areaSolicitante = string.Empty;
        protected string noCuentaSolicitante = string.Empty;
        /// <summary>
        /// Null here means the date was never recorded; the nullable dates stay null until a caller
        /// assigns them.
        /// </summary>
        protected DateTime? fechaRevision = null;
        protected DateTime? fechaImpresion = null;
        /// <summary>
        /// -1 marks "no value" for this field and the other int ids below, because a plain int
        /// cannot be null.
        /// </summary>
        protected int clasificaion = -1;
        protected DateTime? releaseDate = null;
        protected DateTime? notifiedChange = null;
        protected int idCauseSpotBuy = -1;
        protected string solicitante = String.Empty;
        protected string companyNumber = string.Empty;
        protected string supplierNumber = string.Empty;
        protected string supplierLocationNumber = string.Empty;
        protected string buyerUserName = string.Empty;
        protected string companyLocationDescription = String.Empty;
        /// <summary>
        /// Starts as 'M'; the class never checks which other characters are allowed.
        /// </summary>
        protected char typeOfRecipient = 'M';
        protected string recipientCompanyNumber = string.Empty;
        protected string recipientLocationNumber = string.Empty;
        protected string userNameAuthorization = String.Empty;
        protected string area = String.Empty;
        protected string petitionerAccountNumber = string.Empty;
        protected string spotBuyCause = string.Empty;
        protected int idPetitioner = -1;
        protected int idServiceQuote = -1;
        protected int idOrdenCompra = -1;
        /// <summary>
        /// Nullable yet starts at -1, so callers can meet three states: a real id, -1 from
        /// construction, or null if null is assigned explicitly.
        /// </summary>
        protected int? idContrato = -1;
        /// <summary>
        /// Non-nullable, so an order whose closing date was never set reports DateTime.MinValue
        /// instead of null.
        /// </summary>
        protected DateTime closedOrder;
        protected string recipientCompanyRazonSocial = String.Empty;
        /// <summary>
        /// Starts as null, unlike the -1 sentinel the other ids use.
        /// </summary>
        private int? idTipoMaterial;

        /// <summary>
        /// Contrato Id
        /// </summary>
        public int? IdContrato
        {
            get { return idContrato; }
            set { idContrato = value; }
        }

        /// <summary>
        /// Overrides the base property; checking for null on both get and set means a read always
        /// returns a string, even if a subclass stored null in the field directly.
        /// </summary>
        public override string Comprador
        {
            get
            {
                return comprador == null ? string.Empty : comprador;
            }
            set { comprador = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// Plain pass-through; unlike Comprador, assigning null here stores null, and later reads
        /// return null.
        /// </summary>
        public string Authorized
        {
            get { return authorized; }
            set { authorized = value; }
        }

        public string NoRequisicion
        {
            get { return noRequisicion; }
            set { noRequisicion = value; }
        }

        public string SpotBuyCause
        {
            get { return spotBuyCause; }
            set { spotBuyCause = value; }
        }

        public string AreaSolicitante
        {
            get { return areaSolicitante; }
            set { areaSolicitante = value; }
        }

        public string NoCuentaSolicitante
        {
            get { return noCuentaSolicitante; }
            set { noCuentaSolicitante = value; }
        }

        public DateTime? FechaRevision
        {
            get { return fechaRevision; }
            set { fechaRevision = value; }
        }

        public DateTime? FechaImpresion
        {
            get { return fechaImpresion; }
            set { fechaImpresion = value; }
        }

        public DateTime? ReleaseDate
        {
            get { return releaseDate; }
            set { releaseDate = value; }
        }

        public DateTime? NotifiedChange
        {
            get { return notifiedChange; }
            set { notifiedChange = value; }
        }

        /// <summary>
        /// Backed by the field clasificaion; -1 means no classification has been assigned.
        /// </summary>
        public int Clasificacion
        {
            get { return clasificaion; }
            set { clasificaion = value; }
        }

        public int IdCauseSpotBuy
        {
            get { return idCauseSpotBuy; }
            set { idCauseSpotBuy = value; }
        }

        public string Solicitante
        {
            get { return solicitante; }
            set { solicitante = value; }
        }

        public string Area
        {
            get { return area; }
            set { area = value; }
        }

        public string PetitionerAccountNumber
        {
            get { return petitionerAccountNumber; }
            set { petitionerAccountNumber = value; }
        }

        public string CompanyNumber
        {
            get { return companyNumber; }
            set { companyNumber = value; }
        }

        public string RecipientLocationNumber
        {
            get { return recipientLocationNumber; }
            set { recipientLocationNumber = value; }
        }

        public string RecipientCompanyNumber
        {
            get { return recipientCompanyNumber; }
            set { recipientCompanyNumber = value; }
        }

        public char TypeOfRecipient
        {
            get { return typeOfRecipient; }
            set { typeOfRecipient = value; }
        }

        public string CompanyLocationDescription
        {
            get { return companyLocationDescription; }
            set { companyLocationDescription = value; }
        }

        public string UserNameAuthorization
        {
            get { return userNameAuthorization; }
            set { userNameAuthorization = value; }
        }

        public string SupplierNumber
        {
            get { return supplierNumber; }
            set { supplierNumber = value; }
        }

        public string SupplierLocationNumber
        {
            get { return supplierLocationNumber; }
            set { supplierLocationNumber = value; }
        }

        public string BuyerUserName
        {
            get { return buyerUserName; }
            set { buyerUserName = value; }
        }

        public int IdPetitioner
        {
            get { return idPetitioner; }
            set { idPetitioner = value; }
        }

        public int IdServiceQuote
        {
            get { return idServiceQuote; }
            set { idServiceQuote = value; }
        }

        public int IdOrdenCompra
        {
            get { return idOrdenCompra; }
            set { idOrdenCompra = value; }
        }

        /// <summary>
        /// Unlike the other dates, this value is never null, so test it against DateTime.MinValue
        /// to tell whether it was set.
        /// </summary>
        public DateTime ClosedOrder
        {
            get { return closedOrder; }
            set { closedOrder = value; }
        }

        public string RecipientCompanyRazonSocial
        {
            get { return recipientCompanyRazonSocial; }
            set { recipientCompanyRazonSocial = value; }
        }

        /// <summary>
        /// Pass-through to a private field, which subclasses cannot reach directly, unlike the
        /// protected fields above.
        /// </summary>
        public int? IdTipoMaterial { get => idTipoMaterial; set => idTipoMaterial = value; }
    }
}
