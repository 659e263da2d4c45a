/*
 * Holds the identifiers of one company, partial shipment, invoice and invoice detail line,
 * together with an operation type, a record id type and the outcome of a check: a result text, a
 * missing-fields text and a validity flag. Each property reads and writes its own backing field
 * with no validation, so callers must fill in and interpret the values themselves.
 */
namespace SupplyTrack.Objects
{
    public class MAINX30
    {
        private int idCompany;
        private int idPartialShipment;
        private int idFactura;
        private int idDetalleFactura;
        private int tipoOperacion;
        private string recordIdType;
        private string result;
        private string missingFields;
        /// <summary>
        /// Starts as false until a caller sets Valido.
        /// </summary>
        private bool valido;
        /// <summary>
        /// Unlike the other members, this is a public field rather than a property, and it starts
        /// as true while the other fields start at zero, null or false.
        /// </summary>
        public bool SendToCustomBroker = true;

        public int IdCompany
        {
            get { return this.idCompany; }
            set { this.idCompany = value; }
        }

        public int IdPartialShipment
        {
            get { return this.idPartialShipment; }
            set { this.idPartialShipment = value; }
        }

        public int IdFactura
        {
            get { return this.idFactura; }
            set { this.idFactura = value; }
        }

        public int IdDetalleFactura
        {
            get { return this.idDetalleFactura; }
            set { this.idDetalleFactura = value; }
        }

        public int TipoOperacion
        {
            get { return this.tipoOperacion; }
            set { this.tipoOperacion = value; }
        }

        public string RecordIdType
        {
            get { return this.recordIdType; }
            set { this.recordIdType = value; }
        }

        public string Result
        {
            get { return this.result; }
            set { this.result = value; }
        }

        public string MissingFields
        {
            get { return this.missingFields; }
            set { this.missingFields = value; }
        }

        public bool Valido
        {
            get { return this.valido; }
            set { this.valido = value; }
        }
    }
}
