using System;
using System.Collections.Generic;
using InventoryEngine.Shared.Tools;

namespace InventoryEngine.Shared.Reconciliation
{
    /// <summary>
    /// A quantity of a material still to discharge (required, scrap and waste) in a unit, with what is needed
    /// to convert it: the engine's data access, its logger and the negative results a missing conversion goes to.
    /// </summary>
    public class EngineQuantity
    {
        private readonly EngineInterface iface;
        private readonly Logger logger;
        private readonly List<EngineResultNegative> negativeResults;
        private readonly EngineResultNegative result;

        public double Required { get; private set; }
        public double Scrap { get; private set; }
        public double Waste { get; private set; }
        public int IdUnit { get; private set; }
        /// <summary>Factor of the conversion that gave this quantity (1 if none).</summary>
        public double Factor { get; private set; } = 1;
        public double OtherTotal { get; private set; }
        /// <summary>False when the conversion this quantity comes from was not found.</summary>
        public bool FoundConversion { get; private set; } = true;

        public double Total
        {
            get { return Required + Scrap + Waste; }
        }

        public EngineQuantity()
        {
        }

        public EngineQuantity(double required, double scrap, double waste, int idUnit, EngineResultNegative result,
            EngineInterface iface, Logger logger, List<EngineResultNegative> negativeResults)
        {
            Required = required;
            Scrap = scrap;
            Waste = waste;
            IdUnit = idUnit;
            this.result = result;
            this.iface = iface;
            this.logger = logger;
            this.negativeResults = negativeResults;
        }

        /// <summary>
        /// This quantity in another unit of the material. Without a conversion it stays in its unit and
        /// FoundConversion is false (the data access records the missing conversion in result).
        /// </summary>
        public EngineQuantity ToUnit(int IdCompany, int IdMaterial, int IdUnit, EngineResultNegative result, int? IdSupplier, double OtherTotal)
        {
            EngineQuantity converted = new EngineQuantity(Required, Scrap, Waste, this.IdUnit, result ?? this.result, iface, logger, negativeResults);
            converted.OtherTotal = OtherTotal;
            if (IdUnit == this.IdUnit)
            {
                return converted;
            }

            string message = string.Empty;
            EngineMeasureUnitConversion conversion = iface.GetConversionFactor(IdCompany, IdMaterial, this.IdUnit, IdUnit,
                converted.result, logger, negativeResults, IdSupplier, ref message);
            if (conversion == null)
            {
                converted.FoundConversion = false;
                return converted;
            }

            converted.Required *= conversion.Factor;
            converted.Scrap *= conversion.Factor;
            converted.Waste *= conversion.Factor;
            converted.IdUnit = IdUnit;
            converted.Factor = conversion.Factor;
            return converted;
        }

        /// <summary>
        /// The component's quantity for this quantity of its parent: required, scrap and waste per unit, in the structure's unit.
        /// </summary>
        public static EngineQuantity operator *(EngineQuantity quantity, EngineMaterialStructureValidation structure)
        {
            double total = quantity.Total;
            EngineQuantity component = new EngineQuantity(total * structure.RequiredQuantity, total * structure.ScrapQuantity,
                total * structure.WasteQuantity, structure.IdUnit, quantity.result, quantity.iface, quantity.logger, quantity.negativeResults);
            component.FoundConversion = quantity.FoundConversion;
            return component;
        }
    }
}
