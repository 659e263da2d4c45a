using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace SupplyTrack.Objects.WSXSD
{
    [Serializable()]
    [XmlRoot("EEI")]
    public class XSDEEI
    {
        public string messageType { get; set; }
        public int batchID { get; set; }
        public string sender { get; set; }
        public string receiver { get; set; }

        public int BATCHCONTROLNUMBER { get; set; }
        public byte RELATEDCOMPANYINDICATOR { get; set; }
        public byte MODEOFTRANSPORTATION { get; set; }
        public string COUNTRYOFULTIMATEDESTIANTION { get; set; }
        public string USSTATEOFORIGINCODE { get; set; }
        public string CARRIERID { get; set; }
        public string SHIPMENTREFERENCENUMBER { get; set; }
        public string SHIPMENTFILINGACTIONREQUEST { get; set; }
        public string CARRIERNAME { get; set; }
        public string FILINGOPTIONINDICATOR { get; set; }
        public string PORTOFUNLADING { get; set; }
        public string PORTOFEXPORTATION { get; set; }
        public string ESTIMATEDDATEOFEXPORT { get; set; }
        public string HAZARDOUSMATERIALINDICATOR { get; set; }
        public string INBONDCODE { get; set; }
        public string ENTRYNUMBER { get; set; }
        public string FOREIGNTRADEZONEIDENTIFIER { get; set; }
        public string ROUTEDEXPORTTRANSACTION { get; set; }
        public string EQUIPMENTNUMBER { get; set; }
        public string SEALNUMBER { get; set; }
        public string TRANSPORTATIONREFERENCENUMBER { get; set; }
        public string VESSELNAME { get; set; }
        public string MARKSANDNUMBERS { get; set; }
        public string INTERNALTRANSACTIONNUMBER { get; set; }

        [XmlElement("PARTIES")]
        public List<PARTIES> lstPARTIES { get; set; }

        [XmlElement("EEILINE")]
        public List<EEILINE> lstEEILINE { get; set; }

        public XSDEEI()
        { }



        [Serializable()]
        [XmlRoot("PARTIES")]
        public class PARTIES
        {
            public string USPPIID { get; set; }
            public string USPPIIDType { get; set; }
            public string USPPIName { get; set; }
            public string PartyID { get; set; }
            public string PartyIDType { get; set; }
            public string PartyType { get; set; }
            public string PartyName { get; set; }
            public string ContactIdentification { get; set; }
            public string ToBeSoldEnRouteIndicator { get; set; }
            public string AddressforParty { get; set; }
            public string ContactPhoneNumberforParty { get; set; }
            public string City { get; set; }
            public string StateCode { get; set; }
            public string CountryCode { get; set; }
            public string PostalCode { get; set; }
            public string USPPIIRSNumber { get; set; }
            public string USPPIIRSIDType { get; set; }




            /*
             * USPPI ID
USPPI ID Type
USPPI Name
Party ID
Party ID Type
Party Type
Party Name
Contact Identification
To be Sold Enroute Indicator
Address for Party
Contact Phone Number for Party
City
State Code
Country Code
Postal Code
USPPI IRS Number
USPPI IRS ID Type
             * */
        }

        [Serializable()]
        [XmlRoot("EEILINE")]
        public class EEILINE
        {

            public string LineNumber { get; set; }
            public string CommodityDescription { get; set; }
            public string LineItemFilingActionRequestIndicator { get; set; }
            public string LicenseCode { get; set; }
            public string ForeignDomesticOriginIndicator { get; set; }
            public string ScheduleBHTSNumber { get; set; }
            [XmlElement("U.S.StateofOriginCode")]
            public string USStateofOriginCode { get; set; }
            public byte Quantity1 { get; set; }
            public int ValueofGoods2 { get; set; }
            public string Quantity2 { get; set; }
            public byte ShippingWeight { get; set; }
            public string VehicleIdentificationNumber { get; set; }
            public string VehicleIDQualifier { get; set; }
            public string VehichleTitleNumber { get; set; }
            public string VehicleTitleStateCode { get; set; }
            public string DDTCITARExemptionNumber { get; set; }
            public string DDTCRegistrationNumber { get; set; }
            public string DDTCSignificationMilitaryEquipmentIndicator { get; set; }
            public string DDTCEligiblePartyCertificationIndicator { get; set; }
            public string DDTCUSMLCategoryCode { get; set; }
            public string DDTCUnitofMeasureCode { get; set; }
            public string DDTCQuantity { get; set; }
            public string ExportInformationCode { get; set; }
            public string ExportControlClassificationNumber { get; set; }
            public string ExportLicenseNumber { get; set; }
            public byte Weight { get; set; }

              


            /*
             * Line Number
Commodity Description
Line item FAR Indicator
License Code
Foreign Domestic Origin Indicator
Schedule B HTS number
U.S. State of Origin Code
Quantity 1
Value of Goods 2
Quantity 2
Shipping Weight
Vehicle Identification Number 
Vehicle ID Qualifier 
Vehicle Title Number
Vehicle Title State Code
DDTC ITAR Exemption Number
DDTC Registration Number
DDTC Signification Military Equipment Indicator
DDTC Eligible Party Certification Indicator
DDTC USML Category Code
DDTC Unit of Measure Code
DDTC Quantity
Export Information Code
Export Control Classification Number
Export License Number
Weight
             * */



        }



    }



}
