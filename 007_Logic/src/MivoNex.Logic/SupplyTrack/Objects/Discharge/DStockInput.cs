/*
 * Carries the inputs of one stock entry as public fields: company, pedimento, invoice, party,
 * material and unit ids, quantities, a temporality code and whether discharge goes by BOM.
 */
namespace SupplyTrack.Objects.Discharge
{
    public class DStockInput
    {
        /// <summary>
        /// TemporalityType is expected to hold one of these two codes.
        /// </summary>
        public const char TEMPORAL = 'T'; 
        public const char DEFINITIVE = 'D'; 

        #region Instance variables
        public int IdCompany;
        public int IdPedimento;        
        public int IdPedimentoDetail;       
        public int IdInvoice;       
        public int IdInvoiceDetail;        
        public int IdSupplier;
        public int IdCustomer;       
        public int IdMaterial;
        public double Quantity;
        public double CurrentQuantity;
        public int IdUnit;
        /// <summary>
        /// The public field and the DischargeByBOM property share this one value, which starts
        /// true.
        /// </summary>
        public bool _dischargeByBOM = true;
        public char TemporalityType;

        #endregion

        #region Properties
        public bool DischargeByBOM
        {
            get { return _dischargeByBOM; }
            set { _dischargeByBOM = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds a brace-wrapped list of name:value pairs, for example
        /// {IdCompany:1,...,IdUnit:3,TemporaryType:'T'}, and leaves DischargeByBOM out.
        /// </summary>
        public override string ToString()
        {
            string s1 = "{";
            string s2 = "}";

            return s1 +
                "IdCompany:" + IdCompany + "," +
                "IdPedimento:" + IdPedimento + "," +
                "IdPedimentoDetail:" + IdPedimentoDetail + "," +
                "IdInvoice:" + IdInvoice + "," +
                "IdInvoiceDetail:" + IdInvoiceDetail + "," +
                "IdSupplier:" + IdSupplier + "," +
                "IdCustomer:" + IdCustomer + "," +
                "IdMaterial:" + IdMaterial + "," +
                "Quantity:" + Quantity + "," +
                "CurrentQuantity:" + CurrentQuantity + "," +
                "IdUnit:" + IdUnit + "," +
                "TemporaryType:'" + TemporalityType + "'" +
            s2;
        }
        #endregion
    }
}
