using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Web;
namespace SupplyTrack.Objects
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Consumption
    {
        // fields
        private string companyNumberField;

        private string companyModelNumberField;

        private string companyPartNumberField;

        private decimal incorporatedField;

        private decimal scrapField;

        private decimal varianceField;

        private decimal wastageField;

        private string salesOrderNumberField;

        private string workOrderNumberField;

        private decimal qtyModelField;

        private System.DateTime dateField;
        private ConsumptionPartsEquivalent[] partsEquivalentField;

        private IList<ConsumptionPartsEquivalent> partesEquivalentes;

        [System.Xml.Serialization.XmlArrayItemAttribute("PartNumber")]
        public ConsumptionPartsEquivalent[] PartsEquivalent
        {
            get
            {
                partsEquivalentField = GetConsumptionPartsEquivalent();
                return this.partsEquivalentField;
            }
            set
            {
                this.partsEquivalentField = value;
            }
        }

        [XmlIgnore]
        public IList<ConsumptionPartsEquivalent> PartesEquivalentes
        {
            get { return this.partesEquivalentes; }
            set { this.partesEquivalentes = value; }
        }

        ConsumptionPartsEquivalent[] getConsumptionPartsEquivalent = new ConsumptionPartsEquivalent[] { };
        public ConsumptionPartsEquivalent[] GetConsumptionPartsEquivalent()
        {
            return partesEquivalentes.ToArray();
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CompanyNumber
        {
            get
            {
                return this.companyNumberField;
            }
            set
            {
                this.companyNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CompanyModelNumber
        {
            get
            {
                return this.companyModelNumberField;
            }
            set
            {
                this.companyModelNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CompanyPartNumber
        {
            get
            {
                return this.companyPartNumberField;
            }
            set
            {
                this.companyPartNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Incorporated
        {
            get
            {
                return this.incorporatedField;
            }
            set
            {
                this.incorporatedField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Scrap
        {
            get
            {
                return this.scrapField;
            }
            set
            {
                this.scrapField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Variance
        {
            get
            {
                return this.varianceField;
            }
            set
            {
                this.varianceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Wastage
        {
            get
            {
                return this.wastageField;
            }
            set
            {
                this.wastageField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SalesOrderNumber
        {
            get
            {
                return this.salesOrderNumberField;
            }
            set
            {
                this.salesOrderNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkOrderNumber
        {
            get
            {
                return this.workOrderNumberField;
            }
            set
            {
                this.workOrderNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal QtyModel
        {
            get
            {
                return this.qtyModelField;
            }
            set
            {
                this.qtyModelField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        private int idPart;

        [XmlIgnore]
        public int IdPart
        {
            get { return this.idPart; }
            set { this.idPart = value; }
        }

        private int idConsumptionOrder;

        [XmlIgnore]
        public int IdConsumptionOrder
        {
            get { return this.idConsumptionOrder; }
            set { this.idConsumptionOrder = value; }
        }
    }
}
