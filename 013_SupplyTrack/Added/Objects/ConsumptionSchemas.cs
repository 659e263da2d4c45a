// Written for the build: the XML shapes that the consumption and unit-of-measure web services send out. No first-commit
// file holds them; members are the ones CatalogoDAL, ConsumptionOrderDAL, Consumption and TransferProofBLL use.
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    /// <summary>A unit of measure as sent out: its name, ISO code and type (empty type goes out as OTHERS).</summary>
    [Serializable]
    public class MeasureUnitSchema
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string ISOCode { get; set; }
        [XmlAttribute] public string Type { get; set; }
    }

    /// <summary>A pending consumption-order item, with the units of its model and part.</summary>
    [Serializable]
    public class ConsumptionOrderSchema
    {
        [XmlIgnore] public int IdModelUnitOfMeasure { get; set; }
        [XmlIgnore] public int IdPartUnitMeasure { get; set; }
        public MeasureUnitSchema ModelUnitOfMeasure { get; set; }
        public MeasureUnitSchema PartUnitOfMeasure { get; set; }
    }

    /// <summary>A part equivalent to the one a consumption used (an item of Consumption.PartsEquivalent).</summary>
    [Serializable]
    public class ConsumptionPartsEquivalent
    {
    }
}
