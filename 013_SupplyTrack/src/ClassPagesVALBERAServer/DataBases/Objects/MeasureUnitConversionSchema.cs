/*
 * Describes how one part's measure unit converts to another for a company and supplier, holding
 * both unit objects plus a numeric conversion factor. The class is marked for binary serialization
 * and shaped for XmlSerializer. The two numeric unit ids are kept out of XML, and the company
 * number and active flag are written as attributes. The other public properties become child
 * elements, with the nested MeasureUnitSchema objects written as elements too.
 */
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MeasureUnitConversionSchema
    {
        #region Atributtes

            private int idUnitMeasurePart;
            private int idUnitMeasureConversion;
            private string companyNumber;
            private bool active;
            private string companyPartNumber;
            private string supplierNumber;
            /// <summary>
            /// Both unit references start null and are not created here. XmlSerializer leaves a
            /// null one out of the output.
            /// </summary>
            private MeasureUnitSchema unitMeasurePart;
            private MeasureUnitSchema unitMeasureConversion;
            private double conversionFactor;

        #endregion Atributtes

        #region Properties

            /// <summary>
            /// Excluded from XML, so a round trip through XmlSerializer brings this back as zero;
            /// it must be set again after deserialization wherever it is needed.
            /// </summary>
            [XmlIgnore]
            public int IdUnitMeasurePart
            {
                get { return idUnitMeasurePart; }
                set { idUnitMeasurePart = value; }
            }

            [XmlIgnore]
            public int IdUnitMeasureConversion
            {
                get { return idUnitMeasureConversion; }
                set { idUnitMeasureConversion = value; }
            }

            /// <summary>
            /// Written as an attribute of the element rather than as a child; a null value produces
            /// no attribute.
            /// </summary>
            [XmlAttribute]
            public string CompanyNumber
            {
                get { return companyNumber; }
                set { companyNumber = value; }
            }

            /// <summary>
            /// As a bool attribute it is always written, as either true or false.
            /// </summary>
            [XmlAttribute]
            public bool Active
            {
                get { return active; }
                set { active = value; }
            }

            public string CompanyPartNumber
            {
                get { return companyPartNumber; }
                set { companyPartNumber = value; }
            }

            public string SupplierNumber
            {
                get { return supplierNumber; }
                set { supplierNumber = value; }
            }

            public MeasureUnitSchema UnitMeasurePart
            {
                get { return unitMeasurePart; }
                set { unitMeasurePart = value; }
            }

            public MeasureUnitSchema UnitMeasureConversion
            {
                get { return unitMeasureConversion; }
                set { unitMeasureConversion = value; }
            }

            public double ConversionFactor
            {
                get { return conversionFactor; }
                set { conversionFactor = value; }
            }

        #endregion Properties
    }
}
