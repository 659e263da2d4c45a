/*
 * Holds one detail line of an EEI record as plain get/set properties with no validation. It links
 * to its parent through IdEEI and to a packing-list line through IdPackingListDetail. Every int
 * starts at -1 and every string at string.Empty, so a new instance returns no null text until a
 * caller assigns null. Quantities, weights and values are held as strings, so any numeric check or
 * conversion is left to the code that fills or reads them.
 */
using System.Web;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
    public class EEIDetail
    {
        #region Campos

        /// <summary>
        /// Stays -1 until the row has a key assigned.
        /// </summary>
        private int idEEIDetail = -1;
        /// <summary>
        /// Parent EEI key; stays -1 until a parent is assigned.
        /// </summary>
        private int idEEI = -1;
        /// <summary>
        /// Kept as text, so under ordinal string comparison "10" orders before "2".
        /// </summary>
        private string lineNumber = string.Empty;
        private string commodityDescription = string.Empty;
        private string lineItemFilingActionRequestIndicator = string.Empty;
        private string licenseCode = string.Empty;
        private string foreignDomesticOriginIndicator = string.Empty;
        private string scheduleBHTSNumber = string.Empty;
        /// <summary>
        /// First unit and quantity pair; UnitofMeasure2 and Quantity2 below form a second pair that
        /// is set independently.
        /// </summary>
        private string unitofMeasure1 = string.Empty;
        private string quantity1 = string.Empty;
        /// <summary>
        /// Value of goods as text; no decimal parsing happens in this class.
        /// </summary>
        private string valueofGoods2 = string.Empty;
        private string unitofMeasure2 = string.Empty;
        private string quantity2 = string.Empty;
        /// <summary>
        /// Shipping weight as text; the class records no unit for it.
        /// </summary>
        private string shippingWeight = string.Empty;
        /// <summary>
        /// The four vehicle fields are independent strings; VehicleIDQualifier is not checked
        /// against VehicleIdentificationNumber.
        /// </summary>
        private string vehicleIdentificationNumber = string.Empty;
        private string vehicleIDQualifier = string.Empty;
        private string vehicleTitleNumber = string.Empty;
        private string vehicleTitleStateCode = string.Empty;
        /// <summary>
        /// The seven DDTC-prefixed fields are independent strings; nothing here ties them to one
        /// another or requires them together.
        /// </summary>
        private string dDTCITARExemptionNumber = string.Empty;
        private string dDTCRegistrationNumber = string.Empty;
        private string dDTCSignificantMilitaryEquipmentIndicator = string.Empty;
        private string dDTCEligiblePartyCertificationIndicator = string.Empty;
        private string dDTCUSMLCategoryCode = string.Empty;
        /// <summary>
        /// Backing field for the property spelled DDTCUnitofMeasureCode, so code that binds by
        /// property name must use that spelling, not this one.
        /// </summary>
        private string dDTCUnitfMeasureCode = string.Empty;
        private string dDTCQuantity = string.Empty;
        /// <summary>
        /// Links the line to a packing-list detail row; stays -1 when none is set.
        /// </summary>
        private int idPackingListDetail = -1;

        /// <summary>
        /// Export classification and licensing fields, also plain strings that default to empty.
        /// </summary>
        private string exportInformationCode = string.Empty;
        private string exportControlClassificationNumber = string.Empty;
        private string exportLicenseNumber = string.Empty;
        /// <summary>
        /// Kept separate from ShippingWeight; the class neither relates nor converts the two.
        /// </summary>
        private string weight = string.Empty;
        private string uSStateofOriginCode = string.Empty;

        #endregion

        #region Propiedades

        public int IdEEIDetail
        {
            get { return idEEIDetail; }
            set { idEEIDetail = value; }
        }

        public int IdEEI
        {
            get { return idEEI; }
            set { idEEI = value; }
        }

        /// <summary>
        /// The getter returns the stored string as is, with no trimming or padding.
        /// </summary>
        public string LineNumber
        {
            get { return lineNumber; }
            set { lineNumber = value; }
        }

        public string CommodityDescription
        {
            get { return commodityDescription; }
            set { commodityDescription = value; }
        }

        public string LineItemFilingActionRequestIndicator
        {
            get { return lineItemFilingActionRequestIndicator; }
            set { lineItemFilingActionRequestIndicator = value; }
        }

        public string LicenseCode
        {
            get { return licenseCode; }
            set { licenseCode = value; }
        }

        public string ForeignDomesticOriginIndicator
        {
            get { return foreignDomesticOriginIndicator; }
            set { foreignDomesticOriginIndicator = value; }
        }

        public string ScheduleBHTSNumber
        {
            get { return scheduleBHTSNumber; }
            set { scheduleBHTSNumber = value; }
        }

        public string UnitofMeasure1
        {
            get { return unitofMeasure1; }
            set { unitofMeasure1 = value; }
        }

        public string Quantity1
        {
            get { return quantity1; }
            set { quantity1 = value; }
        }

        public string ValueofGoods2
        {
            get { return valueofGoods2; }
            set { valueofGoods2 = value; }
        }

        public string UnitofMeasure2
        {
            get { return unitofMeasure2; }
            set { unitofMeasure2 = value; }
        }

        public string Quantity2
        {
            get { return quantity2; }
            set { quantity2 = value; }
        }

        public string ShippingWeight
        {
            get { return shippingWeight; }
            set { shippingWeight = value; }
        }

        public string VehicleIdentificationNumber
        {
            get { return vehicleIdentificationNumber; }
            set { vehicleIdentificationNumber = value; }
        }

        public string VehicleIDQualifier
        {
            get { return vehicleIDQualifier; }
            set { vehicleIDQualifier = value; }
        }

        public string VehicleTitleNumber
        {
            get { return vehicleTitleNumber; }
            set { vehicleTitleNumber = value; }
        }

        public string VehicleTitleStateCode
        {
            get { return vehicleTitleStateCode; }
            set { vehicleTitleStateCode = value; }
        }

        public string DDTCITARExemptionNumber
        {
            get { return dDTCITARExemptionNumber; }
            set { dDTCITARExemptionNumber = value; }
        }

        public string DDTCRegistrationNumber
        {
            get { return dDTCRegistrationNumber; }
            set { dDTCRegistrationNumber = value; }
        }

        public string DDTCSignificantMilitaryEquipmentIndicator
        {
            get { return dDTCSignificantMilitaryEquipmentIndicator; }
            set { dDTCSignificantMilitaryEquipmentIndicator = value; }
        }

        public string DDTCEligiblePartyCertificationIndicator
        {
            get { return dDTCEligiblePartyCertificationIndicator; }
            set { dDTCEligiblePartyCertificationIndicator = value; }
        }

        public string DDTCUSMLCategoryCode
        {
            get { return dDTCUSMLCategoryCode; }
            set { dDTCUSMLCategoryCode = value; }
        }

        /// <summary>
        /// The property name differs in spelling from its backing field, but both hold the same
        /// value.
        /// </summary>
        public string DDTCUnitofMeasureCode
        {
            get { return dDTCUnitfMeasureCode; }
            set { dDTCUnitfMeasureCode = value; }
        }

        public string DDTCQuantity
        {
            get { return dDTCQuantity; }
            set { dDTCQuantity = value; }
        }

        /// <summary>
        /// One of three int fields, all of which default to -1.
        /// </summary>
        public int IdPackingListDetail
        {
            get { return idPackingListDetail; }
            set { idPackingListDetail = value; }
        }

        public string ExportInformationCode
        {
            get { return exportInformationCode; }
            set { exportInformationCode = value; }
        }

        public string ExportControlClassificationNumber
        {
            get { return exportControlClassificationNumber; }
            set { exportControlClassificationNumber = value; }
        }

        public string ExportLicenseNumber
        {
            get { return exportLicenseNumber; }
            set { exportLicenseNumber = value; }
        }

        public string Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public string USStateofOriginCode
        {
            get { return uSStateofOriginCode; }
            set { uSStateofOriginCode = value; }
        }
        #endregion
    }
}
