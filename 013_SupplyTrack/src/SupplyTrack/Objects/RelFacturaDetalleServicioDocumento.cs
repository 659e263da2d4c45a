/*
 * Holds one row under the ST_RelFacturaDetalleServicioDocumento table name: a service detail id
 * and a document id, optional ids for many related records (transport documents, pedimentos,
 * purchase invoice, cargo charges, tariff costs, insurance, reception and others), an estimated
 * value, an active flag, a reference string, a module and a login. Five id getters fold
 * non-positive values to -1, while the rest return whatever was stored. Those unmapped ids
 * therefore rely on their -1 field initializers to signal "unset".
 */
namespace SupplyTrack.Objects
{
    [SupplyTrackTable("ST_RelFacturaDetalleServicioDocumento")]
    public class RelFacturaDetalleServicioDocumento : Generic
    {
        /// <summary>
        /// Defaults to false, so a new instance reads as inactive until Activo is set.
        /// </summary>
        protected bool activo;

        public int IdCargoRelease
        {
            // Returns the stored value as is; unlike IdInvoiceDetail it does not map 0 to -1, so
            // an id set to 0 reads back as 0.
            get { return idCargoRelease; }
            set { idCargoRelease = value; }
        }

        public int IdPedimento
        {
            get { return idPedimento; }
            set { idPedimento = value; }
        }

        public int IdDocumentoTransporteDetail
        {
            get { return idDocumentoTransporteDetail; }
            set { idDocumentoTransporteDetail = value; }
        }

        public bool Activo
        {
            get { return activo; }
            set { activo = value; }
        }

        public int IdPedimentoImportacion
        {
            get { return idPedimentoImportacion; }
            set { idPedimentoImportacion = value; }
        }

        public int IdPedimentoExportacion
        {
            get { return idPedimentoExportacion; }
            set { idPedimentoExportacion = value; }
        }

        public int IdDocumentoTransporte
        {
            get { return idDocumentoTransporte; }
            set { idDocumentoTransporte = value; }
        }

        public int IdFacturaCompra
        {
            get { return idFacturaCompra; }
            set { idFacturaCompra = value; }
        }

        public int IdCostoTabulador
        {
            get { return idCostoTabulador; }
            set { idCostoTabulador = value; }
        }

        public int IdCargoExtraTabulador
        {
            get { return idCargoExtraTabulador; }
            set { idCargoExtraTabulador = value; }
        }

        /// <summary>
        /// Defaults to 0m and is returned exactly as assigned.
        /// </summary>
        public decimal ValorEstimado
        {
            get { return valorEstimado; }
            set { valorEstimado = value; }
        }

        /// <summary>
        /// One of the two properties here marked KeyProperty(false), together with
        /// IdDetalleServicio; its getter maps 0 or any negative to -1.
        /// </summary>
        [KeyProperty(false)]
        public int IdInvoiceDetail
        {
            get { return idInvoiceDetail > 0 ? idInvoiceDetail : -1; }
            set { idInvoiceDetail = value; }
        }

        public int IdInsurance
        {
            get { return idInsurance; }
            set { idInsurance = value; }
        }

        public int IdReception
        {
            get { return idReception > 0 ? idReception : -1; }
            set { idReception = value; }
        }

        public int IdTPSInvoice
        {
            get { return idTPSInvoice; }
            set { idTPSInvoice = value; }
        }

        public int IdPedimentoContribution
        {
            get { return idPedimentoContribution; }
            set { idPedimentoContribution = value; }
        }

        public int IdCargoExtra
        {
            get { return idCargoExtra; }
            set { idCargoExtra = value; }
        }

        [KeyProperty(false)]
        public int IdDetalleServicio
        {
            get { return idDetalleServicio > 0 ? idDetalleServicio : -1; }
            set { idDetalleServicio = value; }
        }

        public int IdDocumento
        {
            get { return idDocumento > 0 ? idDocumento : -1; }
            set { idDocumento = value; }
        }

        public string Referencia
        {
            // Unlike Module and Login, this text property folds null to an empty string on both
            // read and write.
            get { return referencia == null ? string.Empty : referencia; }
            set { referencia = value == null ? string.Empty : value; }
        }

        public int IdTipoDocumento
        {
            get { return idTipoDocumento > 0 ? idTipoDocumento : -1; }
            set { idTipoDocumento = value; }
        }

        public string Module
        {
            // Returns the stored text as is, so assigning null makes the getter return null.
            get { return module; }
            set { module = value; }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        /// <summary>
        /// Every id field starts at -1, so even the getters that do no mapping report -1 until a
        /// value is assigned.
        /// </summary>
        protected int idDetalleServicio = -1;
        protected int idFacturaCompra = -1;
        protected int idDocumentoTransporte = -1;
        protected int idPedimentoExportacion = -1;
        protected int idPedimentoImportacion = -1;
        protected string referencia = string.Empty;
        protected int idTipoDocumento = -1;
        protected int idCargoExtra = -1;
        protected int idDocumentoTransporteDetail = -1;
        protected int idPedimento = -1;
        protected int idPedimentoContribution = -1;
        protected int idTPSInvoice = -1;
        protected int idReception = -1;
        protected int idInsurance = -1;
        protected int idCargoRelease = -1;
        protected int idInvoiceDetail = -1;
        protected int idCargoExtraTabulador = -1;
        protected decimal valorEstimado = 0m;
        protected int idCostoTabulador = -1;
        protected string module = string.Empty;
        protected string login = string.Empty;
        protected int idDocumento = -1;
    }
}
