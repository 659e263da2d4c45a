/*
 * Holds one row of a part's target quantity as plain read/write properties over protected fields.
 * The row covers the part number and description, a unit and its description, the target amount, a
 * culture, a company and an optional processing file. No setter checks or converts its value.
 * Because the fields are protected, a subclass can also write them directly, bypassing the
 * properties.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Class that represent a table named: "MaterialTargetQuantity" in the database.
    /// </summary>
    public class MaterialTargetQuantity
    {
        /// <summary>
        /// Every int and decimal field starts at -1 and every string at null, so a new object that
        /// was never filled reads -1 or null rather than 0.
        /// </summary>
        protected int idMaterialTargetQuantity = -1;
        protected int idParte = -1;
        protected string partNumber = null;
        protected string partDescription = null;
        protected int idUMP = -1;
        protected string uMPDescription = null;
        /// <summary>
        /// This is the decimal value -1, so a reader testing for an unset target must compare with
        /// -1m, not 0.
        /// </summary>
        protected decimal targetQuantity = -1;
        protected string culture = null;
        /// <summary>
        /// This is the only nullable field and it starts as null instead of -1, so an unset value
        /// is tested with HasValue.
        /// </summary>
        protected int? idProcessingFile = null;
        protected int idCompania = -1;

        public int IdMaterialTargetQuantity
        {
            get { return this.idMaterialTargetQuantity; }
            set { this.idMaterialTargetQuantity = value; }
        }

        public int IdParte
        {
            get { return this.idParte; }
            set { this.idParte = value; }
        }

        public string PartNumber
        {
            get { return this.partNumber; }
            set { this.partNumber = value; }
        }

        public string PartDescription
        {
            get { return this.partDescription; }
            set { this.partDescription = value; }
        }

        public int IdUMP
        {
            get { return this.idUMP; }
            set { this.idUMP = value; }
        }

        public string UMPDescription
        {
            get { return this.uMPDescription; }
            set { this.uMPDescription = value; }
        }

        public decimal TargetQuantity
        {
            get { return this.targetQuantity; }
            set { this.targetQuantity = value; }
        }

        public string Culture
        {
            get { return this.culture; }
            set { this.culture = value; }
        }

        public int? IdProcessingFile
        {
            get { return this.idProcessingFile; }
            set { this.idProcessingFile = value; }
        }

        public int IdCompania
        {
            get { return this.idCompania; }
            set { this.idCompania = value; }
        }
    }
}
