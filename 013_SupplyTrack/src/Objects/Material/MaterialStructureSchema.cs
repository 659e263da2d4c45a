/*
 * Holds one parent-to-child link of a material structure: parent and child part models by id and
 * by name, company, start and end dates, quantities, and Tipo, Item and ItemDisplay. Every public
 * property carries XmlIgnore, so XmlSerializer reads and writes none of them, while [Serializable]
 * lets a binary formatter still store the private fields. The defaults mark unset values: ids are
 * -1, strings are empty, quantities are 0 and the item fields are null.
 */
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    //Agregado para soportar Footprint
    //Usada en operación Cargar Versión de Estructura
    [Serializable]
    public class MaterialStructureSchema
    {
        /// <summary>
        /// Ids start at -1 rather than 0, so a check for an unset id must compare with -1.
        /// </summary>
        private int idMaterialStructure = -1;

        private int idPartModelParent = -1;
        private int idPartModel = -1;
        private int idCompany = -1;
        private string partModelParent = "";
        private string partModel = "";
        /// <summary>
        /// No initializer, so StartDate and ModifiedDate start at DateTime.MinValue, while EndDate
        /// starts null.
        /// </summary>
        private DateTime startDate;
        private DateTime? endDate;
        /// <summary>
        /// The quantities are nullable but start at 0, so a new instance reports zero rather than
        /// no value; they become null only through an explicit null assignment.
        /// </summary>
        private decimal? requiredQty = 0;
        private decimal? wasteQty = 0;
        private decimal? scrapQty = 0;
        private string companyNumber = "";
        private DateTime modifiedDate;

        private string tipo = "";
        private int? item = null;
        private int? itemDisplay = null;
        

        /// <summary>
        /// XmlIgnore applies to each property below, so an XML round trip of this class gives back
        /// an object with every field at its default.
        /// </summary>
        [XmlIgnore]
        public int IdMaterialStructure
        {
            get { return idMaterialStructure; }
            set { idMaterialStructure = value; }
        }

        [XmlIgnore]
        public int IdPartModelParent
        {
            get { return idPartModelParent; }
            set { idPartModelParent = value; }
        }

        [XmlIgnore]
        public int IdPartModel
        {
            get { return idPartModel; }
            set { idPartModel = value; }
        }

        [XmlIgnore]
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        [XmlIgnore]
        public string PartModelParent
        {
            get { return partModelParent; }
            set { partModelParent = value; }
        }

        [XmlIgnore]
        public string PartModel
        {
            get { return partModel; }
            set { partModel = value; }
        }

        [XmlIgnore]
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        [XmlIgnore]
        public DateTime? EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        [XmlIgnore]
        public decimal? RequiredQty
        {
            get { return requiredQty; }
            set { requiredQty = value; }
        }

        [XmlIgnore]
        public decimal? WasteQty
        {
            get { return wasteQty; }
            set { wasteQty = value; }
        }

        [XmlIgnore]
        public decimal? ScrapQty
        {
            get { return scrapQty; }
            set { scrapQty = value; }
        }

        [XmlIgnore]
        public string CompanyNumber
        {
            get { return companyNumber; }
            set { companyNumber = value; }
        }

        [XmlIgnore]
        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }

        [XmlIgnore]
        public string Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        [XmlIgnore]
        public int? Item
        {
            get { return item; }
            set { item = value; }
        }

        [XmlIgnore]
        public int? ItemDisplay
        {
            get { return itemDisplay; }
            set { itemDisplay = value; }
        }

    }   
}
