/*
 * Plain data holder that ties an invoice detail and a material to a required quantity, a scrap
 * quantity, a measure unit, a processing file and a discharge flag. It has only field-backed get
 * and set properties, with no checks or behavior.
 */
using System;

namespace SupplyTrack.Objects
{
    public class ConsumptionsByScrap
    {
        #region Attributes

        /// <summary>
        /// Starts at -1 rather than 0, so a new object reports -1 until a value is set. It is
        /// protected, so subclasses can read and write it directly.
        /// </summary>
        protected int idConsumptionsByScrap = -1;
        /// <summary>
        /// Nullable, so a record may carry no company at all; it starts as null.
        /// </summary>
        private System.Nullable<Int32> idCompany = (Int32?)null;
        private Int32 idInvoiceDetail;
        private Int32 idMaterial;
        /// <summary>
        /// Both quantities are stored as given, so zero or negative values are accepted without
        /// change.
        /// </summary>
        private Decimal requiredQty;
        private Decimal scrapQty;
        private Int32 idMeasureUnit;
        /// <summary>
        /// Each new instance starts with this flag false.
        /// </summary>
        private Boolean discharged = false;
        private Int32 idProcessingFile;
        
        #endregion  // End of Attributes

        #region Properties

        public Int32 IdConsumptionsByScrap
        {
            get { return idConsumptionsByScrap; }
            set { this.idConsumptionsByScrap = value; }
        }	

        public System.Nullable<Int32> IdCompany
        {
            get { return idCompany; }
            set { this.idCompany = value; }
        }	

        public Int32 IdInvoiceDetail
        {
            get { return idInvoiceDetail; }
            set { this.idInvoiceDetail = value; }
        }	

        public Int32 IdMaterial
        {
            get { return idMaterial; }
            set { this.idMaterial = value; }
        }	

        public Decimal RequiredQty
        {
            get { return requiredQty; }
            set { this.requiredQty = value; }
        }	

        public Decimal ScrapQty
        {
            get { return scrapQty; }
            set { this.scrapQty = value; }
        }	

        public Int32 IdMeasureUnit
        {
            get { return idMeasureUnit; }
            set { this.idMeasureUnit = value; }
        }	

        public Boolean Discharged
        {
            get { return discharged; }
            set { this.discharged = value; }
        }	
        
        public Int32 IdProcessingFile
        {
            get { return idProcessingFile; }
            set { this.idProcessingFile = value; }
        }
        #endregion  // End of Properties



        #region Constructors

        /// <summary>
        /// Leaves every field at its initializer: the id is -1, the company is null, the flag is
        /// false, and each other number is zero.
        /// </summary>
        public ConsumptionsByScrap()
        {
        }   

        #endregion  // End of Constructors
    }
}
