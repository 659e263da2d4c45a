using System;
using System.Web;
using SupplyTrack.DAL;

namespace SupplyTrack.Objects
{
    public class QuotationServiceFinder
    {
        protected int idQuotationService = -1;
        protected int idQuotation = -1;
        protected int idService = -1;
        protected int idTransportMeasureUnit = -1;
        protected string paymentType= string.Empty;

        protected int item = 0;
        protected string serviceNumber= string.Empty;
        protected string culture = string.Empty;
        protected string lstQuotationService = string.Empty;

        /// <summary>
        /// Gets or sets the lstQuotationService value  .
        /// </summary>
        public string LstQuotationService
        {
            get { return lstQuotationService; }
            set { lstQuotationService = value; }
        }


        /// <summary>
        /// Gets or sets the Culture value.
        /// </summary>
        public string Culture
        {
            get { return culture; }
            set
            {
                if (value.Length > 1)
                {
                    culture = value.Substring(0, 1).ToUpper() + value.Substring(1, 1).ToLower();
                }
                else
                {
                    culture = "";
                }
            }
        }

        /// <summary>
        /// Gets or Sets the IdQuotationService value
        /// </summary>
        public int IdQuotationService
        {
            get { return idQuotationService; }
            set { idQuotationService = value; }
        }
        /// <summary>
        /// Gets or Sets the IdQuotation value
        /// </summary>
        public int IdQuotation
        {
            get { return idQuotation; }
            set { idQuotation = value; }
        }
        /// <summary>
        /// Gets or Sets the IdService value
        /// </summary>
        public int IdService
        {
            get { return idService; }
            set { idService = value; }
        }

        /// <summary>
        /// Gets or Sets the IdTransportMeasureUnit value
        /// </summary>
        public int IdTransportMeasureUnit
        {
            get { return idTransportMeasureUnit; }
            set { idTransportMeasureUnit = value; }
        }


        /// <summary>
        /// Gets or Sets the PaymentType value
        /// </summary>
        public string PaymentType
        {
            get { return paymentType; }
            set { paymentType = value; }
        }

        /// <summary>
        /// Gets or Sets the item value
        /// </summary>
        public int Item
        {
            get { return item; }
            set { item = value; }
        }


        /// <summary>
        /// Gets or Sets the serviceNumber value
        /// </summary>
        public string ServiceNumber
        {
            get { return serviceNumber; }
            set { serviceNumber = value; }
        }


    }
}
